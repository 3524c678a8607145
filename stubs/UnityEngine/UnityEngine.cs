// A plain stand-in for the Unity engine, which is not on these machines: only the members
// that the files under src/ call. It logs to the console and prints what the engine would do.
using System;

namespace UnityEngine
{
	public class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class Application
	{
		public static void OpenURL(string url)
		{
			Console.Out.WriteLine("Application.OpenURL: the engine would open " + url);
		}

		public static void LoadLevel(string name)
		{
			Console.Out.WriteLine("Application.LoadLevel: the engine would load the scene " + name);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color white
		{
			get { return new Color() { r = 1f, g = 1f, b = 1f, a = 1f }; }
		}
	}

	public class Texture2D
	{
	}

	public class TextAsset
	{
	}
}
