/*
 * Parameter dialog for the four tray kinds (stege, ränna, trådstege and fbk). The caller sets the
 * caption and label texts per kind and puts the dialog in the palette's 2D or 3D mode. Thickness
 * and the 3D position only take part in 3D, so they are enabled only while radioButton3D is
 * checked, whether the user or the caller changes the mode. The modify path disables groupBox2,
 * which locks the mode for that edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxdeRoELCsBrxMgd
{
    public class frmAddManual : ParameterDialogBase
    {
        public GroupBox groupBox2;
        public RadioButton radioButton2D;
        public RadioButton radioButton3D;

        public Label lblWidth;
        public Label lblScale;
        public Label lblThickness;
        public Label lblJustification;
        public Label lblJustification3D;
        private Label lblUserText;

        public TextBox txtLadderWidth;
        public TextBox txtLadderScale;
        public TextBox txtLadderThickness;
        public TextBox txtLadderUserText;

        // The 2D positions the insert commands are named after (EL_<typ>_center/vanster/hoger).
        public ComboBox cmbJustification;
        public ComboBox cmbJustification3d;

        public frmAddManual() : base("Ange Parametrar")
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            radioButton2D = new RadioButton { Name = "radioButton2D", Text = "2D", Location = new Point(12, 18), Size = new Size(60, 20), Checked = true, TabIndex = 0 };
            radioButton3D = new RadioButton { Name = "radioButton3D", Text = "3D", Location = new Point(80, 18), Size = new Size(60, 20), TabIndex = 1 };
            groupBox2 = new GroupBox { Name = "groupBox2", Text = "Läge" };
            groupBox2.Controls.Add(radioButton2D);
            groupBox2.Controls.Add(radioButton3D);
            AddWideRow(groupBox2, 46);

            AddRow(lblWidth = NewLabel("lblWidth", "Bredd"), txtLadderWidth = NewTextBox("txtLadderWidth"));
            AddRow(lblScale = NewLabel("lblScale", "Skala"), txtLadderScale = NewTextBox("txtLadderScale"));
            AddRow(lblThickness = NewLabel("lblThickness", "Tjocklek"), txtLadderThickness = NewTextBox("txtLadderThickness"));
            AddRow(lblJustification = NewLabel("lblJustification", "Position"),
                cmbJustification = NewComboBox("cmbJustification", new[] { "Center", "Vänster", "Höger" }));
            AddRow(lblJustification3D = NewLabel("lblJustification3D", "Position 3D"),
                cmbJustification3d = NewComboBox("cmbJustification3d", Justifications3D));
            AddRow(lblUserText = NewLabel("lblUserText", "Beskrivning"), txtLadderUserText = NewTextBox("txtLadderUserText"));

            radioButton2D.CheckedChanged += radioButton_CheckedChanged;
            radioButton3D.CheckedChanged += radioButton_CheckedChanged;
            Update3DFields();

            FinishLayout();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            Update3DFields();
        }

        private void Update3DFields()
        {
            bool is3D = radioButton3D.Checked;
            lblThickness.Enabled = is3D;
            txtLadderThickness.Enabled = is3D;
            lblJustification3D.Enabled = is3D;
            cmbJustification3d.Enabled = is3D;
        }
    }
}
