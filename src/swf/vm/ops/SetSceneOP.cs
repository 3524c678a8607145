/*
 * Loads the level named levelName when run, ignoring the VM's state.
 */
using UnityEngine;

namespace pumpkin.swf.vm.ops
{
	public class SetSceneOP : SimpleActionOP
	{
		public string levelName;
		
		public SetSceneOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			Application.LoadLevel(levelName);
		}
	}
}
