/*
 * Parameter dialog for rectangular 3D components: length, width, height, 3D position and
 * description. frmAdd3DComponentf reuses it for rectangular holes with another caption.
 */
using System.Windows.Forms;

namespace IxdeRoELCsBrxMgd
{
    public class frmAdd3DComponent : ParameterDialogBase
    {
        public TextBox txtBoxLength;
        public TextBox txtBoxWidth;
        public TextBox txtBoxHeight;
        public ComboBox cmbJustification3d;
        public TextBox txtBoxDescription;

        public frmAdd3DComponent() : this("Rektangulär armatur")
        {
        }

        protected frmAdd3DComponent(string title) : base(title)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows stack in call order, which also sets the tab order. FinishLayout must come last,
        /// since it places the buttons below the last row and resumes the layout the base
        /// constructor suspended.
        /// </summary>
        private void InitializeComponent()
        {
            AddRow(NewLabel("lblBoxLength", "Längd"), txtBoxLength = NewTextBox("txtBoxLength"));
            AddRow(NewLabel("lblBoxWidth", "Bredd"), txtBoxWidth = NewTextBox("txtBoxWidth"));
            AddRow(NewLabel("lblBoxHeight", "Höjd"), txtBoxHeight = NewTextBox("txtBoxHeight"));
            AddRow(NewLabel("lblJustification3d", "Position 3D"), cmbJustification3d = NewComboBox("cmbJustification3d", Justifications3D));
            AddRow(NewLabel("lblBoxDescription", "Beskrivning"), txtBoxDescription = NewTextBox("txtBoxDescription"));
            FinishLayout();
        }
    }
}
