/*
 * Builds a Graph from an XML file in the "files" folder of the current working directory, reading
 * its nodes once from start to end. Each "vertice" element becomes a Vertex built from its first
 * four attributes, and each "edge" element adds an edge between the two numbers in its first two
 * attributes. All other node types pass through without effect, and the filled graph is returned.
 */
using System;
using System.Xml;
using System.IO;
using Vellelio.GraphObjects;
using Vellelio.Configs;
using Vellelio.Debug;
namespace Vellelio.Libs
{
    class XmlLoader
    {
        /// <summary>
        /// The name is given without an extension; ".xml" is appended, so the default reads
        /// files/XMLFile1.xml.
        /// </summary>
        public static Graph loadFromFile(string fileToRead = "XMLFile1")
        {
            Graph graph = new Graph();

            string docPath = Path.Combine(Directory.GetCurrentDirectory(), "files", fileToRead + ".xml");


            string xmlfile = File.ReadAllText(docPath);

            // reader
            XmlReader reader = XmlReader.Create(new StringReader(xmlfile));

            while (reader.Read())
            {
                

                //zistujete typ nodu
                switch (reader.NodeType)
                {
                    //pokial je element
                    case XmlNodeType.Element:

                        // rozliseni elementu
                        if (reader.Name.Equals("vertice"))
                        {
                            // Attributes are read by position rather than by name, so their order
                            // in the file decides which constructor argument each one fills;
                            // non-numeric text makes Convert throw.
                            Vertex newVertice = new Vertex(Convert.ToInt32(reader.GetAttribute(0)), Convert.ToInt32(reader.GetAttribute(1)),Convert.ToInt32(reader.GetAttribute(2)),Convert.ToInt32(reader.GetAttribute(3)));
                            graph.addVertex(newVertice);
                        }
                        if (reader.Name.Equals("edge"))
                        {
                            graph.addEdge(Convert.ToInt32(reader.GetAttribute(0)), Convert.ToInt32(reader.GetAttribute(1)));
                        }
                        break;
                    case XmlNodeType.Text:
                        break;
                    case XmlNodeType.ProcessingInstruction:
                        break;
                    case XmlNodeType.Comment:
                        break;
                    case XmlNodeType.XmlDeclaration:
                        break;
                    case XmlNodeType.EndElement:
                        break;
                    case XmlNodeType.Attribute:
                        break;
                    case XmlNodeType.EndEntity:
                        break;
                    default:
                        break;
                }




            }
            return graph;
        }
    }
}
