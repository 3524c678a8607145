/*
 * Named marker op whose run does nothing; it only holds name.
 */
namespace pumpkin.swf.vm.ops
{
	public class LabelOP : SimpleActionOP
	{
		public string name;
		public LabelOP ()
		{
		} 	
		
		public override void run(SimpleActionVM vm)
		{
			// NOOP.
		}
	}
}
