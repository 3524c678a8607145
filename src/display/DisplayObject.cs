using System.Collections.Generic;
using pumpkin.events;

namespace pumpkin.display
{
	public class DisplayObject
	{
		public string name;
		public DisplayObject parent;

		protected Dictionary<string, List<EventListener>> listeners = new Dictionary<string, List<EventListener>>();

		public void addEventListener(string type, EventListener listener)
		{
			if (!listeners.ContainsKey(type))
			{
				listeners[type] = new List<EventListener>();
			}
			listeners[type].Add(listener);
		}

		/// <summary>
		/// Calls this object's listeners at the target, then, when the event bubbles, each parent's in turn.
		/// </summary>
		public void dispatchEvent(CEvent e)
		{
			e.target = this;
			e.currentTarget = this;
			e.eventPhase = EventPhase.AT_TARGET;
			callListeners(e);
			if (e.bubbles)
			{
				e.eventPhase = EventPhase.BUBBLING_PHASE;
				for (DisplayObject p = parent; p != null; p = p.parent)
				{
					e.currentTarget = p;
					p.callListeners(e);
				}
			}
		}

		protected void callListeners(CEvent e)
		{
			List<EventListener> list;
			if (listeners.TryGetValue(e.type, out list))
			{
				// a copy, so a listener can register others while this runs.
				foreach (EventListener listener in list.ToArray())
				{
					listener(e);
				}
			}
		}
	}
}
