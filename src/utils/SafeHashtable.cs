using System.Collections;

namespace pumpkin.utils
{
	/// <summary>
	/// The action VM's globals.
	/// </summary>
	public class SafeHashtable : Hashtable
	{
	}
}
