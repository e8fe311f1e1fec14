/*
 * Parameter dialog for round 3D components: radius, height, 3D position and description.
 * frmAddCylComponentf reuses it for circular holes with another caption.
 */
using System.Windows.Forms;

namespace IxdeRoELCsBrxMgd
{
    public class frmAddCylComponent : ParameterDialogBase
    {
        public TextBox txtCylRadius;
        public TextBox txtCylHeight;
        public ComboBox cmbJustification3d;
        public TextBox txtCylDescription;

        public frmAddCylComponent() : this("Rund armatur")
        {
        }

        protected frmAddCylComponent(string title) : base(title)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows stack in call order, which also sets the tab order, and cmbJustification3d opens on
        /// index 0, Center. FinishLayout comes last, adding the buttons below these four rows and
        /// resuming the suspended layout.
        /// </summary>
        private void InitializeComponent()
        {
            AddRow(NewLabel("lblCylRadius", "Radie"), txtCylRadius = NewTextBox("txtCylRadius"));
            AddRow(NewLabel("lblCylHeight", "Höjd"), txtCylHeight = NewTextBox("txtCylHeight"));
            AddRow(NewLabel("lblJustification3d", "Position 3D"), cmbJustification3d = NewComboBox("cmbJustification3d", Justifications3D));
            AddRow(NewLabel("lblCylDescription", "Beskrivning"), txtCylDescription = NewTextBox("txtCylDescription"));
            FinishLayout();
        }
    }
}
