using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

using pumpkin.displayInternal;

namespace pumpkin.swf.vm
{
	/// <summary>
	/// The binary twin of SimpleActionVMXmlReader. Counts are Int32, strings are BinaryReader strings.
	///   ops:   op count, then per op: its name, a field count, then per field: its name and a typed value.
	///   typed: a type name as the .swf.xml files write it, then the value:
	///          int Int32, float Single, string string, bool Boolean,
	///          array a count and typed values, dict a count and per entry a key string and a typed value.
	/// </summary>
	public class SimpleActionVMBinaryReader
	{
		public static List<SimpleActionOP> decode(Dictionary<string, Type> registry, SwfBinaryReader reader)
		{
			List<SimpleActionOP> ops = new List<SimpleActionOP>();

			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				string name = reader.ReadString();
				if (registry.ContainsKey(name))
				{
					SimpleActionOP newOp = (SimpleActionOP)Activator.CreateInstance(registry[name]);
					newOp.unserialise(reader);
					ops.Add(newOp);
				} else {
					// Unknown names are logged and their fields read past, so later ops still load.
					Debug.LogError("Failed to find a VM OP named '"+name+"'");
					mapPropsToOP(new SimpleActionOP(), reader);
				}
			}

			return ops;
		}

		internal static void mapPropsToOP(SimpleActionOP op, SwfBinaryReader reader)
		{
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				string name = reader.ReadString();
				object decoded = decodeParam(reader);
				// Fields are matched by exact name; unmatched ones are ignored.
				FieldInfo fi = op.GetType().GetField(name);
				if (fi != null && decoded != null)
				{
					// A type mismatch is logged, not thrown.
					try {
						fi.SetValue(op, decoded);
					} catch (Exception e)
					{
						Debug.LogError("Failed to apply vm prop '"+name+"', reason: "+e);
					}
				}
			}
		}

		public static System.Object decodeParam(SwfBinaryReader reader)
		{
			string type = reader.ReadString();

			if (type == "int")
			{
				return reader.ReadInt32();
			} else if (type == "float")
			{
				return reader.ReadSingle();
			} else if (type == "string")
			{
				return reader.ReadString();
			} else if (type == "bool")
			{
				return reader.ReadBoolean();
			} else if (type == "array")
			{
				ArrayList p = new ArrayList();
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					p.Add(decodeParam(reader));
				}
				return p;
			} else if (type == "dict")
			{
				Hashtable table = new Hashtable();
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					string key = reader.ReadString();
					table[key] = decodeParam(reader);
				}
				return table;
			}

			// unlike a .swf.xml node, a value of unknown type can't be skipped.
			throw new InvalidDataException("Unknown vm param type '"+type+"'");
		}
	}
}
