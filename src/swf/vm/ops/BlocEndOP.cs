namespace pumpkin.swf.vm.ops
{ 
	// this will be inserted by the compiler. It's only job is to let us know when to stop!
	public class BlocEndOP : SimpleActionOP
	{
		public BlocEndOP()
		{
		}
			
		public override void run(SimpleActionVM vm)
		{
			vm.pc = -1;
		}
	}
}
