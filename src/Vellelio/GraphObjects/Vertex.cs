/*
 * Holds a graph node's index, size and position, built at random or from given coordinates; each
 * constructor also stores x and y combined in a third slot.
 */
using System;

namespace Vellelio.GraphObjects
{
    class Vertex
    {
        public int index=0;
        public double disp = 0;
        public int size =0;
        public double [] pos = new double[3];
        public bool isUnderMouse = false;
        public Vertex() {  }
        public Vertex(int index, Random r)
        {
            this.index = index;
            // Random sizes fall between 5 and 49, since Next excludes its upper bound.
            this.size = r.Next(5, 50);
            this.pos[0] = r.Next(500);
            this.pos[1] = r.Next(400);
            // Third slot is x*1000+y, so x=12, y=345 gives 12345; with y below 400 here, distinct
            // points get distinct values.
            this.pos[2] = (this.pos[0] * 1000) + this.pos[1];
        }

        public Vertex(int index, int x,int y, Random r)
        {
            this.index = index;
            this.size = r.Next(5, 50);
            this.pos[0] = x;
            this.pos[1] = y;
            this.pos[2] = (this.pos[0] * 1000) + this.pos[1];
        }
        public Vertex(int index, int x, int y, int size)
        {
            this.index = index;
            this.size = size;
            this.pos[0] = x;
            this.pos[1] = y;
            this.pos[2] = (this.pos[0] * 1000) + this.pos[1];
        }
    }
}
