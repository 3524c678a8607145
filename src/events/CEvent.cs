/*
 * Carries an event's type and flags through dispatch on the display tree; the one-argument
 * constructor makes an event that neither bubbles nor can be cancelled.
 */
using pumpkin.display;

namespace pumpkin.events
{
	public delegate void EventListener(CEvent e);

	/** from org.flash.events.Event */
	public class CEvent
	{
		public string type;
		public bool bubbles;
		public bool cancelable;

		/// <summary>
		/// Set by DisplayObject.dispatchEvent while the event travels.
		/// </summary>
		public DisplayObject target;
		public DisplayObject currentTarget;
		/// <summary>
		/// Holds an EventPhase value; the tests see 2 at the target and 3 while bubbling.
		/// </summary>
		public int eventPhase;

		public CEvent(string type) : this(type, false, false) {}

		public CEvent(string type, bool bubbles, bool cancelable)
		{
			this.type = type;
			this.bubbles = bubbles;
			this.cancelable = cancelable;
		}
	}
}
