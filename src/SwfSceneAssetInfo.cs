/*
 * Serializable record pairing a resource URI with its texture, text asset and file stats.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;

[System.Serializable]
public class SwfSceneAssetInfo
{	
	public string resourceUri;
    public Texture2D texture;
	
	public int modDate;
	public int fileSize;
	
	public TextAsset textAsset;
	
}
