using System.Drawing;

namespace Vellelio.Libs.Drawing
{
    class ColorTransformer
    {
        public static Color Color2Transparent(Color c, int opacity = 20)
        {
            int _opacity = opacity;
            return Color.FromArgb(_opacity, (int)c.R, (int)c.G, (int)c.B);
              
        }
    }
}
