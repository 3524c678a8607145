/*
 * Loads an action script from XML, builds a root clip with one child and runs one labelled block
 * of ops on the root. Any further arguments are dispatched from the child as bubbling events, and
 * then each clip's frame and playing state are printed. Both clips share the same label table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using pumpkin.display;
using pumpkin.events;
using pumpkin.swf.vm;
using pumpkin.utils;

// A game script's part, in short: it creates the clips, decodes their action script and runs it.
// Usage: dotnet run --project example -- [FILE [LABEL [EVENT...]]]
public class Program
{
	public static void Main(string[] args)
	{
		string file = args.Length > 0 ? args[0] : "example/actions.swf.xml";
		string label = args.Length > 1 ? args[1] : "frame1";

		// Maps each op class's short name to its type, which is how an element name becomes an op;
		// ToDictionary throws if two op classes share a name.
		Dictionary<string, Type> registry = typeof(SimpleActionOP).Assembly.GetTypes()
			.Where(t => t.IsSubclassOf(typeof(SimpleActionOP)))
			.ToDictionary(t => t.Name);
		List<SimpleActionOP> ops = SimpleActionVMXmlReader.decodeString(registry, File.ReadAllText(file));

		MovieClip root = new MovieClip() { name = "root" };
		MovieClip button = new MovieClip() { name = "button" };
		root.addChild(button);
		MovieClip[] clips = new MovieClip[] { root, button };
		foreach (MovieClip clip in clips)
		{
			// Both clips get the same labels, so a label-based goto on either clip lands on frame
			// 1 or 10.
			clip.labels["start"] = 1;
			clip.labels["end"] = 10;
		}

		new SimpleActionVM().runFrame(root, ops, label, new SafeHashtable());
		for (int i = 2; i < args.Length; i++)
		{
			// These events bubble and cannot be cancelled, so listeners on button run first, then
			// those on root.
			button.dispatchEvent(new CEvent(args[i], true, false));
		}

		foreach (MovieClip clip in clips)
		{
			Console.WriteLine(clip.name + ": currentFrame " + clip.currentFrame + ", isPlaying " + clip.isPlaying);
		}
	}
}
