/*
 * Parameter dialog for pipes (rör): radius and description.
 */
using System.Windows.Forms;

namespace IxdeRoELCsBrxMgd
{
    public class frmAddPipe : ParameterDialogBase
    {
        public TextBox txtCylRadius;
        public TextBox txtCylDescription;

        public frmAddPipe() : base("Rör")
        {
            InitializeComponent();
        }

        /// <summary>
        /// FinishLayout sizes the form to end just below the buttons under these two rows, and this
        /// dialog has no 3D position field.
        /// </summary>
        private void InitializeComponent()
        {
            AddRow(NewLabel("lblCylRadius", "Radie"), txtCylRadius = NewTextBox("txtCylRadius"));
            AddRow(NewLabel("lblCylDescription", "Beskrivning"), txtCylDescription = NewTextBox("txtCylDescription"));
            FinishLayout();
        }
    }
}
