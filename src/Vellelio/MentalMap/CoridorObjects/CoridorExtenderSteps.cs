/*
 * Runs one step of corridor growth: findOneColidingVertex returns the first colliding vertex, with
 * its corridor index, that is not fully covered and not yet tried, and extendEdgeboxByVertice
 * widens that corridor toward it. The caller's extendCheck matrix, indexed [vertex, corridor],
 * remembers tried pairs so repeated calls move on until {-1, -1} comes back.
 */
using Vellelio.GraphObjects;
using Vellelio.Libs.Geometry;
using Vellelio.MentalMap.CoridorObjects.CoridorExtenders;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;


namespace Vellelio.MentalMap.CoridorObjects
{
    class CoridorExtenderSteps
    {
        //vyhladanie jedneho kolidujuceho uzla ktory do sa do koridoru nezmesti a ak ma koridor extendCheck je zakazany vertex, tak sa posukusi o dalsi
        internal static int[] findOneColidingVertex(Graphics g, Graph graf, Vellelio.DrawAlgorithms.DrawInterface algo, Edge edge, Stack<Coridor> edgeBoxes ,int [,] extendCheck) 
        {
            int[] resultPair = new int[2];
            resultPair[0] = -1;
            resultPair[1] = -1;
            for (int k = 0; k < edgeBoxes.Count; k++)
            {
                List<int> getColidingVertex = CoridorExtender.computeWhichVertexAreColiding(g, algo, graf, edge, edgeBoxes, k);
          
                foreach (int vertexIndex in getColidingVertex)
                {
                    Stack<Point> edgeBox = EdgeBoxHelper.getBoxForVertice(graf.vertices.ElementAt(vertexIndex));
                    if (!CoridorExtender.isVerticeFullInEdgeBox(edgeBox, edgeBoxes) && extendCheck[vertexIndex, k] == 0)
                    {
                        // Marked before returning, so this pair is never offered again even if the
                        // extension fails to make room.
                        extendCheck[vertexIndex, k] = 1;
                        resultPair[0] = vertexIndex;
                        resultPair[1] = k;
                        return resultPair;
                    }
                }     
            }
            return resultPair ;
        }
        
        //volanie extendra, nasledne sa vypocitaju nove body koridora tak aby sa do neho zmestil dany colidujuci vertex
        internal static void extendEdgeboxByVertice(Graphics g, Graph graf, Vellelio.DrawAlgorithms.DrawInterface algo, Edge edge, Stack<Coridor> edgeBoxes, int[] colidingVertexEdgeBoxPair) 
        {
            int nearestOneIndex = CoridorExtenderHelper.findClosesPointFromEdgeBoxToVertice(g, graf, edgeBoxes, colidingVertexEdgeBoxPair[0], colidingVertexEdgeBoxPair[1]);
            // Example: vertex size 10 and Config.vertexArea 10 give 20 + 20 + 10 = 50 units of
            // movement.
            int distance = graf.vertices.ElementAt(colidingVertexEdgeBoxPair[0]).size * 2 + Vellelio.Configs.Config.vertexArea * 2 + 10;
            CoridorExtenderSideMover.extend(g, edgeBoxes.ElementAt(colidingVertexEdgeBoxPair[1]), distance, nearestOneIndex);

        }


    }
}
