/*
 * Key event whose modifier flags, key code and character fields are public and left at defaults by
 * the constructor, so whoever raises the event must set them after creating it.
 */
using System.Linq;

namespace pumpkin.events
{
	/** from org.flash.events.KeyboardEvent */ 
	public class KeyboardEvent: CEvent
	{
		public bool altKey;
	    public string charString;
	    public uint charCode;
	    public bool commandKey;
	    public bool controlKey;
	    public bool ctrlKey;
	    public uint keyCode;
	    public bool shiftKey;
	    
	    public KeyboardEvent(string type, bool bubbles,bool cancelable) : base(type,bubbles,cancelable) {}
	    
	    
	    public static string KEY_DOWN = "KEY_DOWN";
	    public static string KEY_UP = "KEY_UP";
	}

}
