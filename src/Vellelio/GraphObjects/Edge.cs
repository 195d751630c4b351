/*
 * Graph edge joining two vertices by their indices. It holds point stacks for the current path,
 * the algorithm path, the previous path, the difference polygon and the corridors, and none of
 * them is filled here.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Vellelio.GraphObjects
{
    class Edge
    {
        public int node1Index;
        public int node2Index;
        public Stack<Point> path = new Stack<Point>();
        public Stack<Point> algoPath = new Stack<Point>();
        public Stack<Point> oldPath = new Stack<Point>();
        public Stack<Point> diferencePolygon = new Stack<Point>();
        public Stack<Point> coridor = new Stack<Point>();
        public Stack<Point> oldCoridor = new Stack<Point>();
        public Edge() { }
        public Edge(int node1Index, int node2Index)
        {
            this.node1Index = node1Index;
            this.node2Index = node2Index;
        }
    }
}
