/*
 * Holds an undirected graph as vertex and edge lists, where each edge names its vertices by index.
 * The random constructor numbers vertices from 1 and adds edges between random pairs, redrawing
 * while edgeExist reports a self-loop or an existing edge; the other methods change the public
 * lists directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellelio.GraphObjects
{
    class Graph
    {
        public List<Vertex> vertices = new List<Vertex>();
        public List<Edge> edges = new List<Edge>();
        public Graph() { }
        
        /// <summary>
        /// The retry loop ends only if an unused distinct pair remains, so edgesNum may not exceed
        /// nodesNum*(nodesNum-1)/2, for example three edges for three vertices.
        /// </summary>
        public Graph(int nodesNum, int edgesNum)
        {
            Random r = new Random();
            for (int i = 1; i <= nodesNum; i++)
            {
                this.addVertex(new Vertex(i,r));
            }
            
            for (int i = 0; i < edgesNum; i++)
            {
                Vertex v = this.vertices.ElementAt(r.Next(this.vertices.Count()));
                Vertex u = this.vertices.ElementAt(r.Next(this.vertices.Count()));
                bool exist = this.edgeExist(v, u);
                while (exist)
                {
                    v = this.vertices.ElementAt(r.Next(this.vertices.Count()));
                    u = this.vertices.ElementAt(r.Next(this.vertices.Count()));
                    exist = this.edgeExist(v, u);
                }
                this.edges.Add(new Edge(v.index,u.index));
            }

        }

        public void addVertex(Vertex vrchol)
        {
            vertices.Add(vrchol);
        }
        /// <summary>
        /// Returns the first vertex with this index, or null when none matches.
        /// </summary>
        public Vertex getVerticeByIndex(int index)
        {
            foreach(Vertex v in vertices)
            {
                if (v.index == index)
                {
                    return v;
                }
                
            }
            return null;
        }
        public List<Vertex> getVertices()
        {
            return vertices;
        }
        /// <summary>
        /// Edges naming the removed index stay in the edge list.
        /// </summary>
        public void removeVertex(int index)
        {
            vertices.RemoveAll(x => x.index == index);
        }
        /// <summary>
        /// No duplicate or self-loop check is made here.
        /// </summary>
        public void addEdge(int index1, int index2)
        {
            edges.Add(new Edge(index1, index2));
        }
        public List<Edge> getEdges()
        {
            return edges;
        }
        private bool edgeExist(Vertex v, Vertex u)
        {
            if (v.index != u.index)
            {
                foreach (Edge e in edges)
                {
                    // Both terms hold only when v and u share an index, which the outer test
                    // excludes, so this XOR works as OR.
                    if (
                        (v.index == e.node1Index && u.index == e.node2Index) ^
                        (u.index == e.node1Index && v.index == e.node2Index)
                        )
                    {
                        return true;
                    }
                }
            }
            // Equal indices return true, so the constructor redraws self-loops.
            return v.index == u.index;
        }
    }
}
