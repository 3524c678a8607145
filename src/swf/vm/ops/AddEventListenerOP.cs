/*
 * Registers a listener on the VM's clip, or on a named child clip if target is set; a missing
 * child makes run do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using pumpkin.display;
using pumpkin.events;
using pumpkin.utils;

namespace pumpkin.swf.vm.ops
{
	public class AddEventListenerOP : SimpleActionOP
	{
		public string target;
		public string eventName;
		public string gotoLabel;
		
		public AddEventListenerOP () 
		{
			
		}
		
		public override void run(SimpleActionVM vm)
		{
			MovieClip targetRef = vm.movieClip;
			
			if (!String.IsNullOrEmpty(this.target)) {
				targetRef = vm.movieClip.getChildByName<MovieClip>(this.target);
			}
			
			// Captured now, so each later event runs from gotoLabel with these references even if
			// the VM's fields change.
			List<SimpleActionOP> opsRef = vm.ops ; 
			SafeHashtable globalsRef = vm.globals; 
         	 
			if (targetRef == null) {
				return;
			}

			targetRef.addEventListener(eventName, delegate(CEvent e) {
				vm.runFrame(targetRef, opsRef, gotoLabel, globalsRef);
			});
		}
	}
}
