using System;
using mental_maps.coridor_map;
using System.Drawing;
using mental_maps.geometry;

namespace mental_maps.libs
{
    static class DrawPoint
    {
        internal static void drawPoint(Graphics g, Point p, string clr = "red")
        {
            SolidBrush myBrush = new SolidBrush(System.Drawing.Color.Red);
            if (clr.Equals("Blue"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Black);
            }
            g.FillEllipse(myBrush, p.X - 3, p.Y - 3, 6, 6);
        }
        internal static void drawPoint(Graphics g, CoridorPoint p, string clr = "red")
        {
            SolidBrush myBrush = new SolidBrush(System.Drawing.Color.Red);
            if (clr.Equals("Blue"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Black);
            }
            g.FillEllipse(myBrush, p.X - 3, p.Y - 3, 6, 6);
        }

        internal static void drawHighligthedPoint(Graphics g, Point p, string clr = "red")
        {
            SolidBrush myBrush = new SolidBrush(System.Drawing.Color.Red);
            if (clr.Equals("Blue"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Black);
            }
            g.FillEllipse(myBrush, p.X - 6, p.Y - 6, 12, 12);
        }
        internal static void drawHighligthedPoint(Graphics g, CoridorPoint p, string clr = "red")
        {
            SolidBrush myBrush = new SolidBrush(System.Drawing.Color.Red);
            if (clr.Equals("Blue"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                myBrush = new SolidBrush(System.Drawing.Color.Black);
            }
            g.FillEllipse(myBrush, p.X - 6, p.Y - 6, 12, 12);
        }
    }
}
