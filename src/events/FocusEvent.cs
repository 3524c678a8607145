/*
 * Focus change event type named FOCUS_IN or FOCUS_OUT that carries no extra data.
 */
using System.Linq;

namespace pumpkin.events
{
	/** from org.flash.events.FocusEvent */
	public class FocusEvent : CEvent
	{
		
	    public FocusEvent(string type, bool bubbles,bool cancelable) : base(type,bubbles,cancelable) {}
	    
	    public static string FOCUS_OUT = "FOCUS_OUT";
	    public static string FOCUS_IN = "FOCUS_IN";
	    
	}

}
