/*
 * Jumps the VM's clip to label, else to frame, and plays; with no label and frame -1, run does
 * nothing.
 */
using System;

namespace pumpkin.swf.vm.ops
{
	public class GotoAndPlayActionOP : SimpleActionOP
	{
		// use -1 for undefined.
		public string label;
		public int frame = -1;
		
		public GotoAndPlayActionOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			if (!String.IsNullOrEmpty(label))
			{
				vm.movieClip.gotoAndPlay(label);
			}
			else if (frame != -1)
			{
				vm.movieClip.gotoAndPlay(frame);
			}
		}
	}
}
