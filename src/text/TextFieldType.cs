/*
 * Integer text field kinds: static 0, dynamic 1, input 2.
 */
namespace pumpkin.text
{
	public class TextFieldType
	{
		public TextFieldType()
		{
		}

		public static int STATIC = 0;
	    public static int DYNAMIC = 1;
	    public static int INPUT = 2; 
	}
}
