/*
 * Inclusive edges of a bitmap's black-pixel box; top and left start at int.MaxValue so Math.Min
 * merging works.
 */
namespace NorleRio
{
    public class BitmapBorder
    {        
        public int topY = int.MaxValue;
        public int leftX = int.MaxValue;
        public int bottomY;
        public int rightX;
        
       
    }
}
