/*
 * Named block marker op; running it has no effect.
 */
namespace pumpkin.swf.vm.ops
{
	public class LabelBlockOP : SimpleActionOP
	{
		public string name;
		public LabelBlockOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			// NOOP.
		}
	}
}
