/*
 * Shared frame for the palette's parameter dialogs (frmAddManual, frmAddPipe, frmAdd3DComponent,
 * frmAddCylComponent and their hole variants). Each dialog stacks label/field rows from the top
 * and then calls FinishLayout, which adds the button row and sizes the form. All buttons close
 * the dialog through their DialogResult: OK changes or adds the entry, button1 ("Spara som ny")
 * returns Retry so the caller adds the values as a new entry, and Avbryt returns Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxdeRoELCsBrxMgd
{
    public class ParameterDialogBase : Form
    {
        // The 3D positions offered by every dialog with a 3D justification box.
        protected static readonly string[] Justifications3D = { "Center", "Överkant", "Underkant" };

        private const int LabelLeft = 12;
        private const int LabelWidth = 130;
        private const int FieldLeft = LabelLeft + LabelWidth + 8;
        private const int FieldWidth = 200;
        private const int RowHeight = 27;
        private const int ButtonWidth = 80;
        private const int ButtonHeight = 23;

        // "Spara som ny": closes with Retry. The add paths hide it.
        public Button button1;

        private Button btnOK;
        private Button btnCancel;

        private int nextTop = 12;
        private int nextTabIndex;

        protected ParameterDialogBase(string title)
        {
            SuspendLayout();
            Name = GetType().Name;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected static Label NewLabel(string name, string text)
        {
            return new Label { Name = name, Text = text, AutoSize = false, Size = new Size(LabelWidth, 20) };
        }

        protected static TextBox NewTextBox(string name)
        {
            return new TextBox { Name = name };
        }

        // DropDown style, so callers can put any text in the box as well as pick an item.
        protected static ComboBox NewComboBox(string name, string[] items)
        {
            ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDown };
            combo.Items.AddRange(items);
            combo.SelectedIndex = 0;
            return combo;
        }

        // Adds a label to the left and its field to the right on the next row.
        protected void AddRow(Label label, Control field)
        {
            label.Location = new Point(LabelLeft, nextTop + 3);
            label.TabIndex = nextTabIndex++;
            field.Location = new Point(FieldLeft, nextTop);
            field.Width = FieldWidth;
            field.TabIndex = nextTabIndex++;
            Controls.Add(label);
            Controls.Add(field);
            nextTop += RowHeight;
        }

        // Adds a control that spans both columns, such as a group box.
        protected void AddWideRow(Control control, int height)
        {
            control.Location = new Point(LabelLeft, nextTop);
            control.Size = new Size(FieldLeft + FieldWidth - LabelLeft, height);
            control.TabIndex = nextTabIndex++;
            Controls.Add(control);
            nextTop += height + 6;
        }

        // Adds the button row below the last row and sizes the form around it.
        protected void FinishLayout()
        {
            int width = FieldLeft + FieldWidth + 12;
            int top = nextTop + 8;

            button1 = NewButton("button1", "Spara som ny", DialogResult.Retry, LabelLeft, top, 100);
            btnCancel = NewButton("btnCancel", "Avbryt", DialogResult.Cancel, width - 12 - ButtonWidth, top, ButtonWidth);
            btnOK = NewButton("btnOK", "OK", DialogResult.OK, btnCancel.Left - 6 - ButtonWidth, top, ButtonWidth);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            ClientSize = new Size(width, top + ButtonHeight + 12);
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ResumeLayout(false);
            PerformLayout();
        }

        private Button NewButton(string name, string text, DialogResult result, int left, int top, int width)
        {
            Button button = new Button
            {
                Name = name,
                Text = text,
                DialogResult = result,
                Location = new Point(left, top),
                Size = new Size(width, ButtonHeight),
                TabIndex = nextTabIndex++,
                UseVisualStyleBackColor = true
            };
            Controls.Add(button);
            return button;
        }
    }
}
