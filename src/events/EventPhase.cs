/*
 * Event phase codes; only at-target (2) and bubbling (3) exist here.
 */
namespace pumpkin.events
{
	/** from org.flash.events.EventPhase */
	public class EventPhase
	{    
	    public static int AT_TARGET = 2;
	    public static int BUBBLING_PHASE = 3; 
	}
}
