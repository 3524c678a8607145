namespace pumpkin.swf.vm
{
	public class SimpleActionOP
	{
		public int opcode = -1;

		public SimpleActionOP ()
		{
		} 	
		
		public virtual void run(SimpleActionVM vm){}
	
		
		/// <summary>
		/// Fills this op's fields from the binary stream through the shared field mapper.
		/// </summary>
		internal virtual void unserialise(displayInternal.SwfBinaryReader b) {
			// bit sloppy, but takes advantage of the c# 'dynamic' nature.
			SimpleActionVMBinaryReader.mapPropsToOP(this, b);
		}
	}
}
