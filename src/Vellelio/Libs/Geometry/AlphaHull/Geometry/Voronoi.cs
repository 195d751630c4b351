/*
 * Finds the circle through the three vertices of a triangle. It does this by intersecting the
 * perpendicular bisectors of edges p1–p3 and p1–p2. The radius is the distance from that centre to
 * p3. Two static flags decide whether the centre and the circle are also painted onto the supplied
 * Graphics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Vellelio.Libs.Geometry.AlphaHull.Geometry
{
    class Voronoi
    {
        /// <summary>
        /// Both flags are false, so by default nothing is drawn and g is never touched.
        /// </summary>
        static bool drawCenter = false;
        static bool drawCircle = false;

        /// <summary>
        /// Tria's p1, p2 and p3 are indices into Vertex, not coordinates; the returned circle
        /// carries the same indices.
        /// </summary>
        internal static CircumCircle findCircumscribe(Graphics g, Triangle tria, List<Point> Vertex)
        {
            Point p3 = Vertex.ElementAt(tria.p3);
            Point p1 = Vertex.ElementAt(tria.p1);
            Point p2 = Vertex.ElementAt(tria.p2);

            // Midpoints of edges p1–p3 and p1–p2; each perpendicular bisector passes through its
            // edge's midpoint.
            Point s13 = new Point((p3.X + p1.X) / 2d, (p3.Y + p1.Y) / 2d);
            Point s12 = new Point((p1.X + p2.X) / 2d, (p1.Y + p2.Y) / 2d);

            double slope13 = (p1.Y - p3.Y) / (p1.X - p3.X);

            // A perpendicular slope is the negative reciprocal; for a horizontal edge it is left
            // at 0, and that case is handled below by taking x from the midpoint instead.
            double per_slope13 = 0;
            if (slope13 != 0)
                per_slope13 = -1 / (slope13);

            // Y-intercept of the p1–p3 bisector, from y = m·x + b through s13.
            double b_13 = s13.Y-(s13.X * per_slope13);

            double slope12 = (p1.Y - p2.Y) / (p1.X - p2.X);
            double per_slope12 = 0;
            if(slope12!=0)
                per_slope12 = -1/(slope12);
            double b_12 = s12.Y-(s12.X * per_slope12);
            
            double xCenter= 0;
            double yCenter= 0;
            // Example: p1=(0,0), p2=(4,0), p3=(2,2) gives slope12=0, so x=s12.X=2; then
            // per_slope13=-1 and b_13=2 give y=0, which makes a centre (2,0) and a radius of 2.
            if (slope12 == 0)
            {
                xCenter = s12.X;
                yCenter = per_slope13 * xCenter + b_13;
            }
            else if (slope13 == 0)
            {
                xCenter = s13.X;
                yCenter = (per_slope12 * xCenter) + b_12;
            }
            else
            {
                // Both bisectors are sloped, so their intersection x comes from solving
                // per13·x+b13 = per12·x+b12.
                double b =(b_12-b_13);
                double tm = (per_slope13 - per_slope12);
                if (tm != 0)
                {
                    xCenter = b / tm;
                    yCenter = per_slope13 * xCenter + b_13;
                }
                else
                {
                    // When the two bisector slopes are equal, x is fixed at 0 and y is read off
                    // the p1–p3 bisector.
                    xCenter = 0;
                    yCenter = per_slope13 * xCenter + b_13;
                }
            }

            if (drawCenter)
            {
                g.FillEllipse(Brushes.Orange, Convert.ToInt32(Math.Round(xCenter)) - 3, Convert.ToInt32(Math.Round(yCenter)) - 3, 6, 6);
            }
            //Get radius
            double radius_x = Math.Abs(p3.X-xCenter);
            double radius_y = Math.Abs(p3.Y-yCenter);
            // The centre is equidistant from all three vertices, so measuring to p3 alone gives
            // the radius.
            double radius = Math.Sqrt(radius_x*radius_x+radius_y*radius_y);
            if (drawCircle)
            {
                g.DrawEllipse(Pens.Orange, Convert.ToInt32(Math.Round(xCenter)) - Convert.ToInt32(Math.Round(radius)), Convert.ToInt32(Math.Round(yCenter)) - Convert.ToInt32(Math.Round(radius)), Convert.ToInt32(Math.Round(radius * 2)), Convert.ToInt32(Math.Round(radius * 2)));
            }

            return new CircumCircle(xCenter, yCenter, radius, tria.p1, tria.p2, tria.p3);
            
        }
        
    }
}
