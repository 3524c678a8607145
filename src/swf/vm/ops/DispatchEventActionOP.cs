/*
 * Dispatches a plain CEvent named eventName from the VM's clip; eventName takes priority, and an
 * eventClass set without a name only logs an error.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using pumpkin.display;
using pumpkin.events;

namespace pumpkin.swf.vm.ops
{
	public class DispatchEventActionOP : SimpleActionOP
	{
		// eventClass was used for standard swf dispatching.
		// we we will use eventNames for js interaction.
		public string eventClass = null;
		public IList eventClassArgs;
		public string eventName = null;
		
		public DispatchEventActionOP()
		{
		}
		
		public DispatchEventActionOP(string eventName)
		{
			this.eventName = eventName;
		}
		
		public override void run(SimpleActionVM vm)
		{
			// An empty string counts as unset, so eventName "" falls through to the eventClass
			// branch.
			if (!String.IsNullOrEmpty(this.eventName))
			{
				
				vm.movieClip.dispatchEvent(new CEvent(this.eventName));
				
			} else if (this.eventClass != null)
			{
				Debug.LogError("DispatchEventActionOP.eventClass not implemented!");	
			}
		}
	}
}
