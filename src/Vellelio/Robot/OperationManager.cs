/*
 * Replays a queued list of graph operations one by one. It pauses before each operation, updates a
 * progress label, and forces the form to repaint after every step so each change is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellelio.Robot.Operations;
using Vellelio.Debug;
namespace Vellelio.Robot
{
    class OperationManager
    {

        public List<Operation> operations = new List<Operation>();
        public GraphObjects.Graph mGraph;
        Form1 mForm1;
        private System.Windows.Forms.Label info;
        public OperationManager(GraphObjects.Graph Graph, Form1 mForm1, System.Windows.Forms.Label info)
        {
            mGraph = Graph;
            this.mForm1 = mForm1;
            this.info = info;
        }
        /// <summary>
        /// Runs on the calling thread, so the sleeps and synchronous Refresh calls block that
        /// thread until the list is done. The counter starts at 1, so the label reads from 1 / N to
        /// N / N.
        /// </summary>
        public void performAll()
        {
            int operationNumber = 1;
            foreach(Operation operation in operations)
            {
                System.Threading.Thread.Sleep(Configs.Config.robotFrequene);
                MyDebug.print("číslo operácie : " + operationNumber + " / " + operations.Count);
                info.Text = "číslo operácie : " + operationNumber + " / " + operations.Count;

                operation.performAction(mGraph);

                mForm1.needToRedraw = true;
                mForm1.Refresh();

                operationNumber++;
            }
        }
    }
}
