/*
 * Keeps a color's RGB channels but sets alpha to 20 of 255.
 */
using System.Drawing;

namespace mental_maps.libs
{
    static class ColorTransformer
    {
        public static Color Color2Transparent(Color c)
        {
            return Color.FromArgb(20, c.R, c.G, c.B);
        }
    }
}
