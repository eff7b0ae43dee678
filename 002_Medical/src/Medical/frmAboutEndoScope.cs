/*
 * A Windows Forms window whose constructor only builds its designer-defined controls.
 */
using System.Windows.Forms;

namespace Medical
{
    public partial class frmAboutEndoScope : Form
    {
        public frmAboutEndoScope()
        {
            InitializeComponent();
        }
    }
}
