/*
 * Error code strings; being const, their values compile into callers.
 */
namespace pumpkin.swf
{
	public class SwfConstants
	{ 
	    public const string TRIAL_ERROR = "trialError";
	    public const string AUTH_ERROR = "authError"; 
	}
}
