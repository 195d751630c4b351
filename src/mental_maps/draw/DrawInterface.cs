/*
 * Declares drawing a path between two points on a graph, sized by a field or bounded by a polygon.
 */
using mental_maps.vertex;
using System.Collections.Generic;
using System.Drawing;

namespace mental_maps.draw
{
    interface DrawInterface
    {
        Stack<Point> draw(Graphics g, Graph graf, Point start, Point end, int fieldSize);
        Stack<Point> drawIntoPolygon(Graphics g, Graph graf, Point start, Point end, Stack<Point> Polygon);
    }
}
