/*
 * Confirmation shown before the palette deletes the checked entries. Ja returns Yes and Nej
 * returns No.
 */
using System.Drawing;
using System.Windows.Forms;

namespace iutility
{
    public class Systeminstallningen : Form
    {
        private Label lblQuestion;
        private Button btnYes;
        private Button btnNo;

        public Systeminstallningen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter picks Ja and Esc picks Nej through AcceptButton and CancelButton, and the fixed
        /// 256 by 36 label does not grow with its text.
        /// </summary>
        private void InitializeComponent()
        {
            lblQuestion = new Label
            {
                Name = "lblQuestion",
                Text = "Vill du radera markerade detaljer?",
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(12, 12),
                Size = new Size(256, 36),
                TabIndex = 0
            };
            btnYes = new Button
            {
                Name = "btnYes",
                Text = "Ja",
                DialogResult = DialogResult.Yes,
                Location = new Point(102, 60),
                Size = new Size(80, 23),
                TabIndex = 1,
                UseVisualStyleBackColor = true
            };
            btnNo = new Button
            {
                Name = "btnNo",
                Text = "Nej",
                DialogResult = DialogResult.No,
                Location = new Point(188, 60),
                Size = new Size(80, 23),
                TabIndex = 2,
                UseVisualStyleBackColor = true
            };

            SuspendLayout();
            Controls.Add(lblQuestion);
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            AcceptButton = btnYes;
            CancelButton = btnNo;
            Name = "Systeminstallningen";
            Text = "Radera";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 95);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ResumeLayout(false);
        }
    }
}
