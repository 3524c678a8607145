/*
 * Halts the VM's clip, or a named child clip when target is set; a name with no matching child is
 * silently ignored.
 */
using System;

namespace pumpkin.swf.vm.ops
{
	public class StopActionOP : SimpleActionOP
	{
		public string target; // or MovieClip ref.
		
		public StopActionOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			
			if (!String.IsNullOrEmpty(target))
			{	
				pumpkin.display.MovieClip mc = vm.movieClip.getChildByName<pumpkin.display.MovieClip>(target);
				if (mc != null)
					mc.stop();
			} else {
				vm.movieClip.stop();	
			}
		}
	}
}
