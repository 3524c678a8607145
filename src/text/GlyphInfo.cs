/*
 * Plain record of one character's layout metrics; every field is public and starts at zero.
 */
namespace pumpkin.text
{
    public class GlyphInfo
    {
        public char c;
        public float topLine;
        public float charWidth;
        public float charHeight;
        public float charStartX;
        public float charStartY;
        public float minX;
        public GlyphInfo()
        {
        }
    }
}
