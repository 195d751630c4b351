/*
 * Loads the graph file the application also uses and checks the counts, vertex 4's corner and
 * size, and one edge. The assembly attribute turns off parallel runs for every test class, because
 * they share static state.
 */
using System.IO;
using System.Linq;
using Vellelio.GraphObjects;
using Vellelio.Libs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vellelio.Tests
{
    public class XmlLoaderTests
    {
        [Fact]
        public void LoadsTheShippedGraph()
        {
            Graph graph = XmlLoader.loadFromFile("XMLFile1");

            Assert.Equal(7, graph.vertices.Count);
            Assert.Equal(7, graph.edges.Count);
            Vertex vertex = graph.getVerticeByIndex(4);
            Assert.Equal(new double[] { 180, 420 }, vertex.pos.Take(2));
            Assert.Equal(30, vertex.size);
            Assert.Contains(graph.edges, e => e.node1Index == 5 && e.node2Index == 6);
        }
    }
}
