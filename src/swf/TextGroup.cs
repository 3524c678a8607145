/*
 * Text group drawing settings; clone makes a shallow copy, so original and copy share one cached
 * clip object while colour and width stay independent.
 */
using pumpkin.display;
using UnityEngine;

namespace pumpkin.swf
{
	class TextGroup
	{
		public string movieClipUri;
		public DisplayObject clipCache;
	    public Color color = Color.white;
		    
	    public float width = 0.0f; // set by the creator depending on configuration.
	    
	    public bool drawMovieClip = true;
	    
	    public TextGroup clone()
	    {
	    	return new TextGroup(){ 
	    		color = this.color,
	    		movieClipUri = movieClipUri,
	     		width = width,
	    		clipCache = clipCache,
	    		drawMovieClip = drawMovieClip
	    	};
	    }
        
	}
}
