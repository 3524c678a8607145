/*
 * Writes str to the Unity console as a log message.
 */
using UnityEngine;

namespace pumpkin.swf.vm.ops
{
	public class TraceOP : SimpleActionOP
	{
		public string str;
		public TraceOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			Debug.Log(str);
		}
	}
}
