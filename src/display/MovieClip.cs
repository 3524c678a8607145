using System.Collections.Generic;

namespace pumpkin.display
{
	public class MovieClip : DisplayObject
	{
		public int currentFrame = 1;
		public bool isPlaying = true;

		/// <summary>
		/// Label to frame number; whoever creates the clip fills it.
		/// </summary>
		public Dictionary<string, int> labels = new Dictionary<string, int>();

		protected List<DisplayObject> children = new List<DisplayObject>();

		public void addChild(DisplayObject child)
		{
			child.parent = this;
			children.Add(child);
		}

		/// <summary>
		/// Looks at direct children only; null where none has that name or it is not a T.
		/// </summary>
		public T getChildByName<T>(string name) where T : DisplayObject
		{
			foreach (DisplayObject child in children)
			{
				if (child.name == name)
				{
					return child as T;
				}
			}
			return null;
		}

		public void play()
		{
			isPlaying = true;
		}

		public void stop()
		{
			isPlaying = false;
		}

		public void gotoAndPlay(int frame)
		{
			currentFrame = frame;
			play();
		}

		public void gotoAndStop(int frame)
		{
			currentFrame = frame;
			stop();
		}

		// a label not in the table changes nothing.
		public void gotoAndPlay(string label)
		{
			if (labels.ContainsKey(label))
			{
				gotoAndPlay(labels[label]);
			}
		}

		public void gotoAndStop(string label)
		{
			if (labels.ContainsKey(label))
			{
				gotoAndStop(labels[label]);
			}
		}
	}
}
