/*
 * Draws filled circular markers on a Graphics surface. The brush is chosen by a case-sensitive
 * colour name, and any other name, including the default "red", falls back to red. The overloads
 * take either a Point or a CoridorPoint. The plain drawPoint variants draw a fixed 6-pixel dot,
 * while the highlighted variants scale the dot by a radius.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace Vellelio.Libs.Drawing
{
    class DrawPoint
    {
        /// <summary>
        /// Centres a 6x6 ellipse on p by offsetting it 3 pixels left and up, so a dot at (10,10)
        /// fills the box from (7,7) to (13,13). A null clr throws when Equals is called on it.
        /// </summary>
        public static void drawPoint(Graphics g, Point p, string clr = "red")
        {
            Brush brush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                brush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                brush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                brush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                brush = Brushes.Black;
            }
            g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
        }
        /// <summary>
        /// Draws the same dot as the Point overload, reading X and Y from the CoridorPoint.
        /// </summary>
        public static void drawPoint(Graphics g, MentalMap.CoridorObjects.CoridorPoint p, string clr = "red")
        {
            Brush brush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                brush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                brush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                brush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                brush = Brushes.Black;
            }

            g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
        }
        /// <summary>
        /// size is a radius: the box starts size pixels left of and above p and spans size*2, so
        /// the size 8 used by the crossing check gives a 16-pixel marker. Unlike drawPoint, this
        /// also recognises "Gray".
        /// </summary>
        public static void drawHighligthedPoint(Graphics g, Point p, string clr = "red" , int size = 6)
        {
            Brush brush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                brush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                brush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                brush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                brush = Brushes.Black;
            }
            if (clr.Equals("Gray"))
            {
                brush = Brushes.Gray;
            }
            g.FillEllipse(brush, p.X - size, p.Y - size, size * 2, size * 2);
            
        }
        public static void drawHighligthedPoint(Graphics g, MentalMap.CoridorObjects.CoridorPoint p, string clr = "red" , int size = 6)
        {
            Brush brush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                brush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                brush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                brush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                brush = Brushes.Black;
            }
            if (clr.Equals("Gray"))
            {
                brush = Brushes.Gray;
            }
            g.FillEllipse(brush, p.X - size, p.Y - size, size * 2, size * 2);
        }

    }
}
