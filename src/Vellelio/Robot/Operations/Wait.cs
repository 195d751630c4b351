/*
 * Step that ignores the graph and only flags Form1 for redraw, then invalidates it to trigger a
 * repaint.
 */
using Vellelio.GraphObjects;
namespace Vellelio.Robot.Operations
{
    class Wait : Operation
    {
        Form1 form1;

        public Wait(Form1 form1)
        {
            this.form1 = form1;
        }
        public void performAction(Graph mGraph)
        {

            form1.needToRedraw = true;
            form1.Invalidate();

        }

    }
}
