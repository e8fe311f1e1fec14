/*
 * Export chooser: a checklist of the fifteen kinds the palette can export. The labels must match
 * the ones export() compares against (after ToLower), and their order is the order the kinds are
 * exported in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace iutility
{
    public class Form1 : Form
    {
        /// <summary>
        /// CheckOnClick makes one click toggle a box, and IntegralHeight off keeps the list at its
        /// fixed 270-pixel height.
        /// </summary>
        public CheckedListBox listToExport;

        private Label lblExport;
        private Button btnOK;
        private Button btnCancel;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK and Avbryt close the form through their DialogResult, and Enter and Esc press them.
        /// </summary>
        private void InitializeComponent()
        {
            lblExport = new Label
            {
                Name = "lblExport",
                Text = "Välj detaljer att exportera:",
                AutoSize = true,
                Location = new Point(12, 12),
                TabIndex = 0
            };
            listToExport = new CheckedListBox
            {
                Name = "listToExport",
                CheckOnClick = true,
                IntegralHeight = false,
                Location = new Point(12, 34),
                Size = new Size(236, 270),
                TabIndex = 1
            };
            listToExport.Items.AddRange(new object[]
            {
                "Stege 2D", "Stege 3D",
                "Ränna 2D", "Ränna 3D",
                "Trådstege 2D", "Trådstege 3D",
                "Fbk 2D typ1", "Fbk 3D typ1",
                "Fbk 2D typ2", "Fbk 3D typ2",
                "Rektangulär armatur", "Rund armatur",
                "Rektangulärt hål", "Cirkulärt hål",
                "Rör"
            });
            btnOK = new Button
            {
                Name = "btnOK",
                Text = "OK",
                DialogResult = DialogResult.OK,
                Location = new Point(82, 316),
                Size = new Size(80, 23),
                TabIndex = 2,
                UseVisualStyleBackColor = true
            };
            btnCancel = new Button
            {
                Name = "btnCancel",
                Text = "Avbryt",
                DialogResult = DialogResult.Cancel,
                Location = new Point(168, 316),
                Size = new Size(80, 23),
                TabIndex = 3,
                UseVisualStyleBackColor = true
            };

            SuspendLayout();
            Controls.Add(lblExport);
            Controls.Add(listToExport);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Name = "Form1";
            Text = "Exportera";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 351);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ResumeLayout(false);
        }
    }
}
