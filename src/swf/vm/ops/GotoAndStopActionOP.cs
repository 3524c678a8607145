/*
 * Moves the VM's clip to label, else to frame, and stops there; with neither set, run does
 * nothing.
 */
using System;

namespace pumpkin.swf.vm.ops
{
	public class GotoAndStopActionOP : SimpleActionOP
	{
		// use -1 for undefined.
		public string label;
		public int frame = -1;
		
		public GotoAndStopActionOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			if (!String.IsNullOrEmpty(label))
			{
				vm.movieClip.gotoAndStop(label);
			}
			else if (frame != -1)
			{
				vm.movieClip.gotoAndStop(frame);
			}
		}
	}
}
