using System.Collections.Generic;

using pumpkin.display;
using pumpkin.swf.vm.ops;
using pumpkin.utils;

namespace pumpkin.swf.vm
{
	public class SimpleActionVM
	{
		public MovieClip movieClip;
		public List<SimpleActionOP> ops;
		public SafeHashtable globals;
		public int pc;

		public SimpleActionVM()
		{
		}

		/// <summary>
		/// Runs the ops after the label block of that name (from the first op when label is null or empty)
		/// until the list ends or an op sets pc to -1. A run started by a listener in the middle of
		/// another hands the VM back to the outer run when it ends.
		/// </summary>
		public void runFrame(MovieClip movieClip, List<SimpleActionOP> ops, string label, SafeHashtable globals)
		{
			MovieClip outerMovieClip = this.movieClip;
			List<SimpleActionOP> outerOps = this.ops;
			SafeHashtable outerGlobals = this.globals;
			int outerPc = this.pc;

			this.movieClip = movieClip;
			this.ops = ops;
			this.globals = globals;
			this.pc = string.IsNullOrEmpty(label) ? 0 : findLabel(ops, label);

			while (pc >= 0 && pc < ops.Count)
			{
				ops[pc++].run(this);
			}

			this.movieClip = outerMovieClip;
			this.ops = outerOps;
			this.globals = outerGlobals;
			this.pc = outerPc;
		}

		// the index after the label's op, or -1 where no op carries it.
		protected static int findLabel(List<SimpleActionOP> ops, string label)
		{
			for (int i = 0; i < ops.Count; i++)
			{
				LabelBlockOP block = ops[i] as LabelBlockOP;
				LabelOP plain = ops[i] as LabelOP;
				if ((block != null && block.name == label) || (plain != null && plain.name == label))
				{
					return i + 1;
				}
			}
			return -1;
		}
	}
}
