using Vellelio.GraphObjects;
using Vellelio.Libs.Geometry;
using Vellelio.Libs.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Vellelio.Libs;
using Vellelio.DrawAlgorithms;

namespace Vellelio.MentalMap.CoridorObjects
{
    static class CoridorExtender 
    {


        static bool drawColiding = false;


        /// <summary>
        /// Rozsiruje kordidory medzi uzlami do strany, v ktorej sa nachadza vrchol, ktory je najblizsie od tretieho bodu v koridore. 
        /// (prvy je uzol, druhy je vrchol a treti je bod v koridore, ktory je najdalej od kolmice v smere cesty)
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="graf">Graf</param>
        /// <param name="algo">Vypocitaný algo</param>
        /// <param name="edge">Hrana</param>
        /// <param name="edgeBoxes">Úseky</param>
        internal static void extendCoridors(Graphics g, CoridorMap CoridorMap, Graph graf, DrawInterface algo, Edge edge, Stack<Coridor> edgeBoxes)
        {
            //ktory su kolizne stvorce
            int[,] checkedEdgeboxVertices = initialiseEdgeboxVerticeArray(graf.vertices.Count, edgeBoxes.Count);

            int[] found = CoridorExtenderSteps.findOneColidingVertex(g, graf, algo, edge, edgeBoxes, checkedEdgeboxVertices);
            while (found[0] != -1 && found[1] != -1)
            {
                CoridorExtenderSteps.extendEdgeboxByVertice(g, graf, algo, edge, edgeBoxes, found);
                found = CoridorExtenderSteps.findOneColidingVertex(g, graf, algo, edge, edgeBoxes, checkedEdgeboxVertices);
            }
        }

        /// <summary>
        /// Pouziva sa na urcenie, ktore vrcholy a hrany boli uz skontrolovane.
        /// </summary>
        /// <param name="verticesCount"></param>
        /// <param name="edgeboxCount"></param>
        /// <returns></returns>
        private static int[,] initialiseEdgeboxVerticeArray(int verticesCount, int edgeboxCount)
        {
            int[,] checkedVerticeEdgeDif = new int[verticesCount, edgeboxCount];
            for (int i = 0; i < verticesCount; i++)
            {
                for (int j = 0; j < edgeboxCount; j++)
                {
                    checkedVerticeEdgeDif[i, j] = 0;
                }
            }
            return checkedVerticeEdgeDif;
        }

        /// <summary>
        /// Najde vsetky vrcholy, ktore koliduju s danym koridorom.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="algo"></param>
        /// <param name="graf"></param>
        /// <param name="edge"></param>
        /// <param name="edgeBoxes"></param>
        /// <param name="currentEdgeBoxIndex"></param>
        /// <returns></returns>
        internal static List<int> computeWhichVertexAreColiding(Graphics g, DrawInterface algo, Graph graf, Edge edge, Stack<Coridor> edgeBoxes, int currentEdgeBoxIndex)
        {
            List<int> coliding = new List<int>();

            for (int j = 0; j < graf.vertices.Count; j++)
            {
                if (graf.vertices.ElementAt(j).index != edge.node1Index && graf.vertices.ElementAt(j).index != edge.node2Index)
                {
                    Stack<Point> verticeBox = EdgeBoxHelper.getBoxForVertice(graf.vertices.ElementAt(j));

                    int returnType = EdgeBoxHelper.checkEdgeBox(verticeBox, edgeBoxes.ElementAt(currentEdgeBoxIndex).points);
                    if (returnType != 0 && !edgeBoxes.ElementAt(currentEdgeBoxIndex).isResised)
                    {
                        if (drawColiding)
                        {
                            EdgeBoxHelper.drawVertexColiding(g, verticeBox, edgeBoxes.ElementAt(currentEdgeBoxIndex).points);
                        }
                        coliding.Add(j);
                    }
                }
            }
            return coliding;
        }


        /// <summary>
        /// skontroluje, ci jeden vrchol lezi cely v koridore/koridoroch.
        /// </summary>
        /// <param name="verticeBox">obal vrcholu</param>
        /// <param name="edgeBoxes">Koridory</param>
        /// <returns></returns>
        internal static bool isVerticeFullInEdgeBox(Stack<Point> verticeBox, Stack<Coridor> edgeBoxes)
        {
            for (int i = 0; i < verticeBox.Count; i++)
            {
                bool isIn = false;
                for (int j = 0; j < edgeBoxes.Count; j++)
                {
                    if (CoridorExtenderHelper.isPointInEdgeBox(verticeBox.ElementAt(i), edgeBoxes.ElementAt(j).points))
                    {
                        isIn = true;
                        break;
                    }
                }

                if (isIn)
                    continue;
                else
                    return false;
            }

            return true;
        }
    }
}
