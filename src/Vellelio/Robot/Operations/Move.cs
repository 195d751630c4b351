/*
 * An operation that moves one graph vertex, found by index, to the stored coordinates; if the
 * lookup returns null, performing it changes nothing.
 */
using Vellelio.GraphObjects;
namespace Vellelio.Robot.Operations
{
    class Move : Operation
    {
        int vertexIndex;
        int newX;
        int newY;


        public Move(int vertexIndex, int newX, int newY)
        {
            this.vertexIndex = vertexIndex;
            this.newX = newX;
            this.newY = newY;

        }

        public void performAction(Graph mGraph)
        {

            GraphObjects.Vertex vertex = mGraph.getVerticeByIndex(this.vertexIndex);

            if (vertex != null)
            {
                vertex.pos[0] = this.newX;
                vertex.pos[1] = this.newY;
            }
        }

    }
}
