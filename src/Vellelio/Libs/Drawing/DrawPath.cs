/*
 * Draws point paths onto a Graphics surface as coloured polylines with a filled dot on the points.
 * Each method walks its collection in enumeration order, which for a Stack is top (last pushed)
 * first, and keeps the previous point in lastPoint so each later point is joined to the one before
 * it. The green and blue variants use 10-pixel dots and also join the first and last points,
 * closing the path into a loop. The other variants leave the path open and use 6- or 10-pixel
 * dots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vellelio.MentalMap;
using Vellelio.MentalMap.CoridorObjects;
namespace Vellelio.Libs.Drawing
{
    class DrawPath
    {
        /// <summary>
        /// Every point, the first included, gets a 6-pixel green dot centred on it; e.g. a point at
        /// (40, 20) fills the square from (37, 17) to (43, 23). An empty stack draws nothing.
        /// </summary>
        internal static void simple(Graphics g, Stack<Point> path)
        {
            // Placeholder only; the first point replaces it before any line is drawn.
            Point lastPoint = new Point(0, 0);
            int i = 0;
            foreach (Point p in path)
            {

                // The first enumerated point is not joined to anything; it seeds lastPoint so no
                // line runs from the placeholder origin.
                if (i == 0 || i - 1 == path.Count)
                {
                    lastPoint = new Point(p.X, p.Y);
                    g.FillEllipse(Brushes.Green, p.X - 3,
                    p.Y - 3,
                    6,
                    6);
                }
                else
                {
                    g.DrawLine(Pens.Green, lastPoint.X, lastPoint.Y, p.X, p.Y);
                    lastPoint = new Point(p.X, p.Y);

                    g.FillEllipse(Brushes.Green, p.X - 3,
                    p.Y - 3,
                    6,
                    6);
                }
                i++;
            }
        }
        /// <summary>
        /// Same walk over a list in index order, except that the first point gets no dot, so a
        /// one-point list draws nothing.
        /// </summary>
        internal static void simple(Graphics g, List<CoridorPoint> path)
        {
            CoridorPoint lastPoint = new CoridorPoint(0, 0);
            int i = 0;
            foreach (CoridorPoint p in path)
            {

                if (i == 0 || i - 1 == path.Count)
                {
                    lastPoint = new CoridorPoint(p.X, p.Y);
                }
                else
                {
                    g.DrawLine(Pens.Green, lastPoint.X, lastPoint.Y, p.X, p.Y);
                    lastPoint = new CoridorPoint(p.X, p.Y);

                    g.FillEllipse(Brushes.Green, p.X - 3,
                    p.Y - 3,
                    6,
                    6);
                }
                i++;
            }
        }

        /// <summary>
        /// Violet open path with 6-pixel dots; the starting point is neither dotted nor joined to
        /// the last point.
        /// </summary>
        internal static void pink(Graphics g, Stack<Point> path)
        {
            Point lastPoint = new Point(0, 0);
            int i = 0;
            foreach (Point p in path)
            {

                if (i == 0 || i - 1 == path.Count)
                {
                    lastPoint = new Point(p.X, p.Y);
                }
                else
                {
                    g.DrawLine(Pens.Violet, lastPoint.X, lastPoint.Y, p.X, p.Y);
                    lastPoint = new Point(p.X, p.Y);

                    g.FillEllipse(Brushes.Violet, p.X - 3,
                    p.Y - 3,
                    6,
                    6);
                }
                i++;
            }
        }
        /// <summary>
        /// Red open path with 10-pixel dots, offset by 5 so each dot is centred on its point.
        /// </summary>
        internal static void red(Graphics g, Stack<Point> path)
        {
            Point lastPoint = new Point(0, 0);
            int i = 0;
            foreach (Point p in path)
            {

                if (i == 0 || i - 1 == path.Count)
                {
                    lastPoint = new Point(p.X, p.Y);
                }
                else
                {
                    g.DrawLine(Pens.Red, lastPoint.X, lastPoint.Y, p.X, p.Y);
                    lastPoint = new Point(p.X, p.Y);

                    g.FillEllipse(Brushes.Red, p.X - 5,
                    p.Y - 5,
                    10,
                    10);
                }
                i++;
            }
        }
        internal static void blue(Graphics g, Stack<Point> path)
        {
            Point lastPoint = new Point(0, 0);
            int i = 0;
            foreach (Point p in path)
            {

                if (i == 0 || i - 1 == path.Count)
                {
                    lastPoint = new Point(p.X, p.Y);
                }
                else
                {
                    g.DrawLine(Pens.Blue, lastPoint.X, lastPoint.Y, p.X, p.Y);
                    lastPoint = new Point(p.X, p.Y);

                    g.FillEllipse(Brushes.Blue, p.X - 5,
                    p.Y - 5,
                    10,
                    10);
                }
                i++;
            }
            // With fewer than two points there is no separate last point to join, so the closing
            // step is skipped.
            if (path.Count < 2) return;
            // First() is the stack top and Last() the bottom, so this edge joins the two ends; the
            // extra dot marks the first point, which the walk left undotted.
            g.DrawLine(Pens.Blue, path.First().X, path.First().Y, path.Last().X, path.Last().Y);
            g.FillEllipse(Brushes.Blue, path.First().X - 5,
                    path.First().Y - 5,
                    10,
                    10);
        }
        /// <summary>
        /// Green counterpart of blue, with the same 10-pixel dots and the same closing edge between
        /// the top and bottom points.
        /// </summary>
        internal static void green(Graphics g, Stack<Point> path)
        {
            Point lastPoint = new Point(0, 0);
            int i = 0;
            foreach (Point p in path)
            {

                if (i == 0 || i - 1 == path.Count)
                {
                    lastPoint = new Point(p.X, p.Y);
                }
                else
                {
                    g.DrawLine(Pens.Green, lastPoint.X, lastPoint.Y, p.X, p.Y);
                    lastPoint = new Point(p.X, p.Y);

                    g.FillEllipse(Brushes.Green, p.X - 5,
                    p.Y - 5,
                    10,
                    10);
                }
                i++;
            }
            if (path.Count < 2) return;
            g.DrawLine(Pens.Green, path.First().X, path.First().Y, path.Last().X, path.Last().Y);
            g.FillEllipse(Brushes.Green, path.First().X - 5,
                    path.First().Y - 5,
                    10,
                    10);
        }
    }
}
