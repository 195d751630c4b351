/*
 * Declares an empty class whose constructor does nothing.
 */
using System.Windows.Forms;
using Vellelio.GraphObjects;

namespace Vellelio
{
    class EadesAdvanced
    {
        public EadesAdvanced()
        {
            
        }

    }
}
