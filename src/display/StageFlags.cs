/*
 * Stage bit flags; each uses its own bit, so they combine with OR.
 */
namespace pumpkin.display
{
	public class StageFlags
	{
		public static uint BROADCAST_ENTERFRAME = 0x1;
        public static uint PROCESS_KEYEVENTS = 0x2;
	}

}
