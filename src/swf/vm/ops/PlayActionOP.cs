/*
 * Resumes playback of the VM's clip, or of a named child when target is set; a name with no
 * matching child is silently ignored.
 */
using System;

namespace pumpkin.swf.vm.ops
{
	public class PlayActionOP : SimpleActionOP
	{
		public string target; // or MovieClip ref.
		
		public PlayActionOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			
			if (!String.IsNullOrEmpty(target))
			{	
				pumpkin.display.MovieClip mc = vm.movieClip.getChildByName<pumpkin.display.MovieClip>(target);
				if (mc!= null)
					mc.play();
			} else {
				vm.movieClip.play();	
			}
		}
	}
}
