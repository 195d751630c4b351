/*
 * Fills small colored dots centered on a point, in a normal 6-pixel size and a highlighted
 * 12-pixel size, with one overload per point type. The color name picks one of five stock brushes
 * and falls back to red.
 */
using System;
using mental_maps.coridor_map;
using System.Drawing;
using mental_maps.geometry;

namespace mental_maps.libs
{
    static class DrawPoint
    {
        /// <summary>
        /// Matching is exact and case-sensitive: "Blue" gives blue, but "blue" or any unknown name
        /// gives red; a null name throws at the first Equals call.
        /// </summary>
        internal static void drawPoint(Graphics g, Point p, string clr = "red")
        {
            Brush myBrush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                myBrush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                myBrush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                myBrush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                myBrush = Brushes.Black;
            }
            // Offsetting by half the 6-pixel size centers the dot, so p=(10,10) fills the box from
            // (7,7) to (13,13).
            g.FillEllipse(myBrush, p.X - 3, p.Y - 3, 6, 6);
        }
        /// <summary>
        /// Same color and size rules as the Point overload, reading X and Y from the CoridorPoint.
        /// </summary>
        internal static void drawPoint(Graphics g, CoridorPoint p, string clr = "red")
        {
            Brush myBrush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                myBrush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                myBrush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                myBrush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                myBrush = Brushes.Black;
            }
            g.FillEllipse(myBrush, p.X - 3, p.Y - 3, 6, 6);
        }

        /// <summary>
        /// Same color rules as drawPoint, with a dot twice as wide.
        /// </summary>
        internal static void drawHighligthedPoint(Graphics g, Point p, string clr = "red")
        {
            Brush myBrush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                myBrush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                myBrush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                myBrush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                myBrush = Brushes.Black;
            }
            // The offset of 6 centers the 12-pixel dot on p.
            g.FillEllipse(myBrush, p.X - 6, p.Y - 6, 12, 12);
        }
        /// <summary>
        /// CoridorPoint counterpart of the highlighted dot.
        /// </summary>
        internal static void drawHighligthedPoint(Graphics g, CoridorPoint p, string clr = "red")
        {
            Brush myBrush = Brushes.Red;
            if (clr.Equals("Blue"))
            {
                myBrush = Brushes.Blue;
            }
            if (clr.Equals("Green"))
            {
                myBrush = Brushes.Green;
            }
            if (clr.Equals("Pink"))
            {
                myBrush = Brushes.Pink;
            }
            if (clr.Equals("Black"))
            {
                myBrush = Brushes.Black;
            }
            g.FillEllipse(myBrush, p.X - 6, p.Y - 6, 12, 12);
        }
    }
}
