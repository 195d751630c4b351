/*
 * Debug form whose constructor only builds its designer-generated controls.
 */
using System.Windows.Forms;

namespace Vellelio.Debug
{
    partial class DebugWindow : Form
    {
        public DebugWindow()
        {
            InitializeComponent();
        }
    }
}
