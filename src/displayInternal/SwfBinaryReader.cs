/*
 * Adds nothing to BinaryReader; the VM's binary decoding reads through this type.
 */
using System.IO;

namespace pumpkin.displayInternal
{
	public class SwfBinaryReader : BinaryReader
	{
		public SwfBinaryReader(Stream input) : base(input)
		{
		}
	}
}
