using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace Vellelio.Libs.Drawing
{
    class DrawPoint
    {
        public static void drawPoint(Graphics g, Point p, string clr = "red")
        {
            SolidBrush brush = new SolidBrush(Color.Red);
            if (clr.Equals("Blue"))
            {
                brush = new SolidBrush(Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                brush = new SolidBrush(Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                brush = new SolidBrush(Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                brush = new SolidBrush(Color.Black);
            }
            g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
        }
        public static void drawPoint(Graphics g, MentalMap.CoridorObjects.CoridorPoint p, string clr = "red")
        {
            SolidBrush brush = new SolidBrush(Color.Red);
            if (clr.Equals("Blue"))
            {
                brush = new SolidBrush(Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                brush = new SolidBrush(Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                brush = new SolidBrush(Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                brush = new SolidBrush(Color.Black);
            }

            g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
        }
        public static void drawHighligthedPoint(Graphics g, Point p, string clr = "red" , int size = 6)
        {
            SolidBrush brush = new SolidBrush(Color.Red);
            if (clr.Equals("Blue"))
            {
                brush = new SolidBrush(Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                brush = new SolidBrush(Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                brush = new SolidBrush(Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                brush = new SolidBrush(Color.Black);
            }
            if (clr.Equals("Gray"))
            {
                brush = new SolidBrush(Color.Gray);
            }
            g.FillEllipse(brush, p.X - size, p.Y - size, size * 2, size * 2);
            
        }
        public static void drawHighligthedPoint(Graphics g, MentalMap.CoridorObjects.CoridorPoint p, string clr = "red" , int size = 6)
        {
            SolidBrush brush = new SolidBrush(Color.Red);
            if (clr.Equals("Blue"))
            {
                brush = new SolidBrush(Color.Blue);
            }
            if (clr.Equals("Green"))
            {
                brush = new SolidBrush(Color.Green);
            }
            if (clr.Equals("Pink"))
            {
                brush = new SolidBrush(Color.Pink);
            }
            if (clr.Equals("Black"))
            {
                brush = new SolidBrush(Color.Black);
            }
            g.FillEllipse(brush, p.X - size, p.Y - size, size * 2, size * 2);
        }

    }
}
