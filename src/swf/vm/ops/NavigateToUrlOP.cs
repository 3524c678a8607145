/*
 * Opens url through Application.OpenURL when run; the VM itself is not consulted.
 */
using UnityEngine;

namespace pumpkin.swf.vm.ops
{
	public class NavigateToUrlOP : SimpleActionOP
	{
		public string url;
        		
		public NavigateToUrlOP()
		{
		}
		
        public override void run(SimpleActionVM vm) {
			Application.OpenURL(url);
		}
	}
}
