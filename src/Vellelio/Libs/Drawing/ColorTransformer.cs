/*
 * Returns a copy of a color with its red, green and blue kept and alpha set to the opacity
 * argument.
 */
using System.Drawing;

namespace Vellelio.Libs.Drawing
{
    class ColorTransformer
    {
        public static Color Color2Transparent(Color c, int opacity = 20)
        {
            return Color.FromArgb(opacity, c.R, c.G, c.B);
              
        }
    }
}
