/*
 * Computes the point reached by continuing segment A→B past B by a given distance, rounded to
 * whole pixels.
 */
using System;
using System.Drawing;

namespace Vellelio.Libs.Geometry
{
    class LineExtender
    {
        public static Point extendLineSegment(Graphics g, Point A, Point B, int distance)
        {
            // Because slope is |dy|/|dx|, Atan gives an angle in [0, π/2] and Cos and Sin give
            // non-negative unit components; the branches below restore the signs from B's position
            // relative to A. For example, A (0,0), B (3,4) and distance 5 give cos 0.6, sin 0.8
            // and R (6,8).
            double slope = Math.Abs(Convert.ToDouble(A.Y) - Convert.ToDouble(B.Y)) / (Math.Abs(Convert.ToDouble(A.X) - Convert.ToDouble(B.X)));
            Point R = new Point();
            if(B.X>A.X){
               R.X= Convert.ToInt32(Math.Round((B.X + distance * Math.Cos(Math.Atan(slope)))));
                if (B.Y > A.Y)
                {
                    R.Y = Convert.ToInt32(Math.Round((B.Y + distance * Math.Sin(Math.Atan(slope)))));
                }
                else
                {
                    R.Y = Convert.ToInt32(Math.Round((B.Y - distance * Math.Sin(Math.Atan(slope)))));
                }

            }
            else
            {
                // This branch also handles A.X == B.X: the slope is infinite, Atan gives π/2, and
                // the X offset rounds to zero. If A equals B the slope is NaN and Convert.ToInt32
                // throws.
                R.X = Convert.ToInt32(Math.Round((B.X - distance * Math.Cos(Math.Atan(slope)))));
                if (B.Y > A.Y)
                {
                    R.Y = Convert.ToInt32(Math.Round((B.Y + distance * Math.Sin(Math.Atan(slope)))));
                }
                else
                {
                    R.Y = Convert.ToInt32(Math.Round((B.Y - distance * Math.Sin(Math.Atan(slope)))));
                }

            }
            return R;
        }
    }
}
