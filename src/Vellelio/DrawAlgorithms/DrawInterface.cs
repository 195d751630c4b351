/*
 * Contract for algorithms that draw a start-to-end route over a Graph and return its points as a
 * stack.
 */
using System.Collections.Generic;
using Vellelio.GraphObjects;
using System.Drawing;
using Vellelio.Debug;
namespace Vellelio.DrawAlgorithms
{
    interface DrawInterface
    {
        Stack<Point> draw(Graphics g, Graph graf, Point start, Point end,int fieldSize);
        Stack<Point> drawIntoPolygon(Graphics g,Graph graf,Point start,Point end,Stack<Point> Polygon);

    }
}
