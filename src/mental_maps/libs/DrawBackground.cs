/*
 * Draws a pale grid of lines every 10 pixels across a picture box.
 */
using System.Windows.Forms;
using System.Drawing;

namespace mental_maps.libs
{
    static class DrawBackground
    {
        internal static void hex(Graphics g, PictureBox pictureBox1)
        {
            using (Pen linePen = new Pen(ColorTranslator.FromHtml("#EDE6E9")))
            for (int i = 0; i < System.Math.Max(pictureBox1.Width, pictureBox1.Height); i++)
            {
                // Looping to the larger side covers both axes; on a 300x200 box, horizontal lines
                // past y=200 fall outside it.
                if (i % 10 == 0)
                {
                    g.DrawLine(linePen, i, 0, i, pictureBox1.Height);
                    g.DrawLine(linePen, 0, i, pictureBox1.Width, i);
                }
            }
        }
    }
}
