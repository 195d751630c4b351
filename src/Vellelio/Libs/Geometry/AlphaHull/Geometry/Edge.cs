/*
 * Undirected edge between two point indices, where Equals matches both orientations, so (2,5)
 * equals (5,2).
 */
using System;

namespace Vellelio.Libs.Geometry.AlphaHull.Geometry
{
	public class Edge: IEquatable<Edge>
	{
		public int p1;
		public int p2;

		public Edge (int point1, int point2)
		{
			this.p1 = point1;
			this.p2 = point2;
		}

        public Edge() : this(0, 0) { }

        public bool Equals(Edge other)
		{
            return (this.p1 == other.p2 && this.p2 == other.p1) || (p1 == other.p1 && p2 == other.p2);
		}

	}
}
