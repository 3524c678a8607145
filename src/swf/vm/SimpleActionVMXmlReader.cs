/*
 * Builds VM ops from XML: each child of the first node whose element name is in the registry
 * becomes an instance of the mapped type, and each of its child elements named like a public field
 * is decoded by its type attribute and assigned. Arrays and dicts recurse, yielding nested
 * ArrayList and Hashtable values.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using System.Collections;

namespace pumpkin.swf.vm
{
	public class SimpleActionVMXmlReader
	{
		// for reading .swf.xml files.
		public static List<SimpleActionOP> decodeString(Dictionary<string, Type> registry, string xmlString)
		{
			XmlDocument doc = new XmlDocument();
			// A null resolver keeps the parser from fetching external entities or DTDs.
			doc.XmlResolver = null;
			doc.LoadXml(xmlString);
			return decode(registry, doc);	
		}
		
		public static List<SimpleActionOP> decode(Dictionary<string, Type> registry, XmlDocument xmlDoc)
		{
			List<SimpleActionOP> ops = new List<SimpleActionOP>();
			
			// FirstChild is taken as the root, so the markup must start with the root element, not
			// a declaration or comment.
			XmlNode root = xmlDoc.FirstChild;
			foreach(XmlNode node in root)
			{
				
				if (registry.ContainsKey(node.Name))
				{
					SimpleActionOP newOp = (SimpleActionOP)Activator.CreateInstance(registry[node.Name]);
					mapPropsToOP(newOp, node);
					ops.Add(newOp);
				} else {
					Debug.LogError("Failed to find a VM OP named '"+node.Name+"'");
				}
			}	
			
			return ops;
		}
		

		protected static void mapPropsToOP(SimpleActionOP op, XmlNode parent) {
			// look for all children.
			foreach(XmlNode child in parent)
			{
				// look for the a field with child's name.
				FieldInfo fi = op.GetType().GetField(child.Name);
				if (fi != null)
				{
					object decoded = decodeParam(child); 
					if (decoded != null)
					{
						try {
							// A mismatched value, such as an int for a string field, throws here
							// and is only logged.
							fi.SetValue(op, decoded);
						} catch (Exception e)
						{
							Debug.LogError("Failed to apply vm prop '"+child.Name+"', reason: "+e);
						}
					}
				}
			}
		}
		
		// send a specific message
		public static System.Object decodeMessage(XmlDocument xmlDoc) {
			  
			XmlNode root = xmlDoc.FirstChild;
			foreach(XmlNode node in root)
			{
				if (node.Name == "params")
				{
					return decodeParam(node);
				}
			}
			
			return null;
		}
		
		public static Hashtable decodeParamsHashtable(XmlNode parent) {
			Hashtable table = new Hashtable();
			
			foreach(XmlNode node in parent)
			{
				table[node.Name] = decodeParam(node);
			}
			
			return table;
			
		}

		public static System.Object decodeParam(XmlNode parent) {
			// Each element needs a type attribute; without one the indexer yields null and
			// InnerText throws.
			string type = parent.Attributes["type"].InnerText;
			
			if (type == "int")
			{
				return int.Parse(parent.InnerText);
			} else if (type == "float")
			{
				return float.Parse(parent.InnerText);
			} else if (type == "string")
			{
				return parent.InnerText;
			} else if (type == "bool")
			{
				// Only the exact text "1" is true.
				return parent.InnerText == "1";
			} else if (type == "array")
			{
				return decodeParamsArray(parent);
			}else if (type == "dict")
			{
				return decodeParamsHashtable(parent);
			}
			
			// Unknown type names give null, which mapPropsToOP skips, leaving the field at its
			// default.
			return null; // ignore.
		}
		
		public static ArrayList decodeParamsArray(XmlNode parent) {
			ArrayList p = new ArrayList();
			foreach(XmlNode node in parent)
			{		
				p.Add(decodeParam(node));
			}
			
			return p;
		}
	}
}
