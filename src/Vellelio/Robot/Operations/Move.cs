using Vellelio.GraphObjects;
namespace Vellelio.Robot.Operations
{
    class Move : Operation
    {
        int vertexPosition;
        int newX;
        int newY;


        public Move(int vertexPosition, int newX, int newY)
        {
            this.vertexPosition = vertexPosition;
            this.newX = newX;
            this.newY = newY;

        }

        public void performAction(Graph mGraph)
        {

            GraphObjects.Vertex vertex = mGraph.getVerticeByIndex(this.vertexPosition);

            if (vertex != null)
            {
                vertex.pos[0] = this.newX;
                vertex.pos[1] = this.newY;
            }
        }

    }
}
