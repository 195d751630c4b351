/*
 * Contract for a robot step that acts on the given Graph.
 */
using Vellelio.GraphObjects;
namespace Vellelio.Robot.Operations
{
    interface Operation
    {
        void performAction(Graph mGraph);
    }

    
}
