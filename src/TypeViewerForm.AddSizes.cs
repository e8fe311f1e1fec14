/*
 * Adds a size entry to the palette's current type list in one of two ways: by typing it into a
 * dialog, or by starting a drawing command that picks it from the drawing. Both handlers first
 * cancel any running command, then branch on PaletteType (compared in lower case) and, for
 * component palettes, on the index selected in listComponents. The manual path reads the dialog
 * fields, strips trailing decimal zeros, joins the values into a colon-separated entry and passes
 * it as a one-item list to an AddItemsLv method. That method is chosen by type, component index
 * and whether the dialog closed with OK or Retry. The drawing path only queues an AutoLISP call
 * and returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using IxdeRoELCsBrxMgd;
using iutility;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

namespace DalbeLor
{
    public partial class TypeViewerForm : UserControl
    {
        // Click EventHandler for Adding Items to Ladder or Pipe Listview Manually
        private void toolStripMenuItemAddManual_Click(object sender, EventArgs e)
        {
            // Two escape characters are queued to the active document's command line to cancel any
            // command or prompt still running there; the flags activate the document and keep the
            // keys from being echoed.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true, false, false);
            // These four palette types share one dialog and one entry format; any other type falls
            // through to the pipe branch and then to the component branches. Lower-casing
            // PaletteType makes the match case-insensitive.
            if ((PaletteType.ToLower() == "stege") || (PaletteType.ToLower() == "ränna") || (PaletteType.ToLower() == "trådstege") || (PaletteType.ToLower() == "fbk"))
            {
                // The dialog's controls are read inside the using block, before the form is
                // disposed at its closing brace.
                using (frmAddManual form_manual = new frmAddManual())
                {
                    form_manual.button1.Visible = false;

                    // Only the title, label texts and description text change per type; the fields
                    // read afterwards and the entry format are the same for all four.
                    if (PaletteType.ToLower() == "stege")
                    {
                        form_manual.Text = "Ange Stege Parametrar";
                        form_manual.lblWidth.Text = "Stege Bredd";
                        form_manual.lblScale.Text = "Stege Skala";
                        form_manual.lblThickness.Text = "Stege Tjocklek";
                        form_manual.lblJustification.Text = "Stege Position";
                        form_manual.lblJustification3D.Text = "Stege Position 3D";
                        form_manual.txtLadderUserText.Text = "Stege Beskrivning";
                    }
                    else if (PaletteType.ToLower() == "ränna")
                    {
                        form_manual.Text = "Ange Ränna Parametrar";
                        form_manual.lblWidth.Text = "Ränna Bredd";
                        form_manual.lblScale.Text = "Ränna Skala";
                        form_manual.lblThickness.Text = "Ränna Tjocklek";
                        form_manual.lblJustification.Text = "Ränna Position";
                        form_manual.lblJustification3D.Text = "Ränna Position 3D";
                        form_manual.txtLadderUserText.Text = "Ränna Beskrivning";
                    }
                    else if (PaletteType.ToLower() == "trådstege")
                    {
                        form_manual.Text = "Ange Trådstege Parametrar";
                        form_manual.lblWidth.Text = "Trådstege Bredd";
                        form_manual.lblScale.Text = "Trådstege Skala";
                        form_manual.lblThickness.Text = "Trådstege Tjocklek";
                        form_manual.lblJustification.Text = "Trådstege Position";
                        form_manual.lblJustification3D.Text = "Trådstege Position 3D";
                        form_manual.txtLadderUserText.Text = "Trådstege Beskrivning";
                    }
                    else if (PaletteType.ToLower() == "fbk")
                    {
                        form_manual.Text = "Ange Fbk Parametrar";
                        form_manual.lblWidth.Text = "Fbk Bredd";
                        form_manual.lblScale.Text = "Fbk Skala";
                        // The scale field is disabled for this type, which matches the entry
                        // builders below leaving out the " - scale" part for it.
                        form_manual.lblScale.Enabled = false;
                        form_manual.txtLadderScale.Enabled = false;
                        form_manual.lblThickness.Text = "Fbk Tjocklek";
                        form_manual.lblJustification.Text = "Fbk Position";
                        form_manual.lblJustification3D.Text = "Fbk Position 3D";
                        form_manual.txtLadderUserText.Text = "Fbk Beskrivning";
                    }
                    
                    // The dialog starts in the palette's own 2D/3D mode. Thickness and 3D position
                    // are enabled only in 3D, the only format that includes them.
                    if (radioButton3D.Checked) { form_manual.radioButton3D.Checked = true; form_manual.txtLadderThickness.Enabled = true; form_manual.cmbJustification3d.Enabled = true; }
                    else { form_manual.radioButton2D.Checked = true; form_manual.txtLadderThickness.Enabled = false; form_manual.cmbJustification3d.Enabled = false; }

                    // The description box always opens empty, and the group box is enabled before
                    // the dialog is shown.
                    form_manual.txtLadderUserText.Text = String.Empty;
                    form_manual.groupBox2.Enabled = true;

                    // The dialog is modal. OK and Retry build the same entry but pass it to
                    // different add methods; any other result, such as Cancel, adds nothing.
                    DialogResult dresult = form_manual.ShowDialog();
                    if (dresult == DialogResult.OK)
                    {

                        // Values are taken as raw text with no numeric check here, so an empty box
                        // just yields an empty segment in the entry.
                        string width = form_manual.txtLadderWidth.Text;
                        string scale = form_manual.txtLadderScale.Text;
                        string thickness = form_manual.txtLadderThickness.Text;
                        string description = form_manual.txtLadderUserText.Text;

                        string justification = String.Empty;
                        string _3d = String.Empty;
                        string result_lv = String.Empty;

                        // The format follows the dialog's own radio button, not the palette's, so
                        // a mode the user changes inside the dialog decides the result.
                        if (form_manual.radioButton2D.Checked)
                        {
                            _3d = "2D";
                            justification = form_manual.cmbJustification.Text;
                            // Zeros are stripped only when the text contains a dot; otherwise
                            // "200" would become "2". The text is trimmed first so trailing spaces
                            // don't block the zeros. Example: width "300.50" with scale "1.00"
                            // becomes "300.5 - 1", and "300.00" becomes "300.", then "300". The 2D
                            // form is "width - scale:position:2D", with no scale part for fbk.
                            result_lv = ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width)
                                + ((PaletteType.ToLower() == "fbk") ? String.Empty : " - " + ((scale.Contains(".")) ? scale.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : scale))
                                + ":" + justification + ":" + _3d;

                        }
                        else
                        {
                            _3d = "3D";
                            justification = form_manual.cmbJustification.Text;
                            string _3d_justification = form_manual.cmbJustification3d.Text;
                            // The 3D form adds thickness after an "x" and the 3D position as a
                            // fourth field. Example: width "400.0", thickness "60", scale "1.5"
                            // with position P and 3D position Q give "400x60 - 1.5:P:3D:Q".
                            result_lv = ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width)
                                + "x" + ((thickness.Contains(".")) ? thickness.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : thickness)
                                + ((PaletteType.ToLower() == "fbk") ? String.Empty : " - " + ((scale.Contains(".")) ? scale.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : scale))
                                + ":" + justification + ":" + _3d + ":" + _3d_justification;
                        }

                        // The description is appended as the last colon-separated field, and the
                        // entry goes in as a one-item list. A colon typed into any field becomes
                        // an extra separator in the stored string.
                        AddItemsLv(new List<string> { result_lv + ":" + description });

                    }
                    else
                        if (dresult == DialogResult.Retry)
                        {
                            // The Retry branch repeats the OK branch step for step and differs
                            // only in the add method it calls, so any change to the entry format
                            // must be made in both.
                            string width = form_manual.txtLadderWidth.Text;
                            string scale = form_manual.txtLadderScale.Text;
                            string thickness = form_manual.txtLadderThickness.Text;
                            string description = form_manual.txtLadderUserText.Text;
                            string justification = String.Empty;
                            string _3d = String.Empty;
                            string result_lv = String.Empty;

                            if (form_manual.radioButton2D.Checked)
                            {
                                _3d = "2D";
                                justification = form_manual.cmbJustification.Text;
                                result_lv = ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width)
                                    + ((PaletteType.ToLower() == "fbk") ? String.Empty : " - " + ((scale.Contains(".")) ? scale.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : scale))
                                    + ":" + justification + ":" + _3d;
                            }
                            else
                            {
                                _3d = "3D";
                                justification = form_manual.cmbJustification.Text;
                                string _3d_justification = form_manual.cmbJustification3d.Text;
                                result_lv = ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width)
                                    + "x" + ((thickness.Contains(".")) ? thickness.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : thickness)
                                    + ((PaletteType.ToLower() == "fbk") ? String.Empty : " - " + ((scale.Contains(".")) ? scale.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : scale))
                                    + ":" + justification + ":" + _3d + ":" + _3d_justification;
                            }

                            // The same entry string as on OK is passed to the Mod variant of the
                            // add method.
                            AddItemsLvMod(new List<string> { result_lv + ":" + description });
                        }
                }
            }
            else
                if (PaletteType.ToLower() == "rör")
                {
                    // The pipe dialog is shown without clearing or presetting its fields.
                    using (frmAddPipe form_pipe_manual = new frmAddPipe())
                    {
                        form_pipe_manual.button1.Visible = false;
                        DialogResult dresult = form_pipe_manual.ShowDialog();

                        if (dresult == DialogResult.OK)
                        {
                            // Unlike the other sizes, the radius goes in untrimmed. Radius "25.0"
                            // with description D gives "25.0:D".
                            string radius = form_pipe_manual.txtCylRadius.Text;
                            string description = form_pipe_manual.txtCylDescription.Text;

                            AddItemsLvPipe(new List<string> { radius + ":" + description });
                        }
                        else if
                            (dresult == DialogResult.Retry)
                        {
                            string radius = form_pipe_manual.txtCylRadius.Text;
                            string description = form_pipe_manual.txtCylDescription.Text;

                            // Retry sends the same "radius:description" string to the Mod variant
                            // of the pipe add method.
                            AddItemsLvPipeMod(new List<string> { radius + ":" + description });
                        }
                    }
                }
                else
                {
                    // For the remaining palette types, the selected component index picks the
                    // dialog: 2 and 3 use the box and cylinder forms, 0 and 1 use the forms whose
                    // names end in f. Any other index, including -1 when nothing is selected,
                    // opens no dialog and adds nothing.
                    if (listComponents.SelectedIndex == 2) //Box Komponent
                    {
                        using (frmAdd3DComponent form_box_manual = new frmAdd3DComponent())
                        {
                            form_box_manual.button1.Visible = false;
                            // Every field is cleared before the dialog is shown, so no value from
                            // a previous entry is carried over.
                            form_box_manual.txtBoxLength.Text = String.Empty;
                            form_box_manual.txtBoxWidth.Text = String.Empty;
                            form_box_manual.txtBoxHeight.Text = String.Empty;
                            form_box_manual.txtBoxDescription.Text = String.Empty;
                            // The first 3D position is preselected. Setting index 0 needs the
                            // combo box to hold at least one item; on an empty list WinForms
                            // throws ArgumentOutOfRangeException.
                            form_box_manual.cmbJustification3d.SelectedIndex = 0;

                            DialogResult dresult = form_box_manual.ShowDialog();
                            if (dresult == DialogResult.OK)
                            {
                                string length = form_box_manual.txtBoxLength.Text;
                                string width = form_box_manual.txtBoxWidth.Text;
                                string height = form_box_manual.txtBoxHeight.Text;
                                string desc_user_text = form_box_manual.txtBoxDescription.Text;
                                string justification3d = form_box_manual.cmbJustification3d.Text;

                                string result_lv = String.Empty;
                                // Each dimension is trimmed the same way as the ladder sizes and
                                // joined with "x". Length "1200.0", width "600" and height
                                // "400.50" give "1200x600x400.5".
                                result_lv =((length.Contains(".")) ? length.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : length) + "x" + ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                // For components, the 3D position comes before the description,
                                // giving "LxWxH:position:description", a different field order
                                // from the ladder entries.
                                AddItemsLvBox(new List<string> { result_lv + ":" + justification3d + ":" + desc_user_text});
                            }
                            else if (dresult == DialogResult.Retry)
                            {
                                string length = form_box_manual.txtBoxLength.Text;
                                string width = form_box_manual.txtBoxWidth.Text;
                                string height = form_box_manual.txtBoxHeight.Text;
                                string desc_user_text = form_box_manual.txtBoxDescription.Text;
                                string justification3d = form_box_manual.cmbJustification3d.Text;
                                string result_lv = String.Empty;
                                // The box size is rebuilt exactly as in the OK branch; only the
                                // target add method differs.
                                result_lv = ((length.Contains(".")) ? length.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : length) + "x" + ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                // Retry sends the box entry to the Mod variant.
                                AddItemsLvBoxMod(new List<string> { result_lv + ":" + justification3d + ":" + desc_user_text });
                            }
                        }
                    }
                    else
                        if (listComponents.SelectedIndex == 3) //Cylinder Komponent
                        {
                            // The cylinder dialog is reset the same way as the box dialog, then
                            // shown modally.
                            using (frmAddCylComponent form_cyl_manual = new frmAddCylComponent())
                            {
                                form_cyl_manual.button1.Visible = false;
                                form_cyl_manual.txtCylRadius.Text = String.Empty;
                                form_cyl_manual.txtCylHeight.Text = String.Empty;
                                form_cyl_manual.txtCylDescription.Text = String.Empty;

                                form_cyl_manual.cmbJustification3d.SelectedIndex = 0;

                                DialogResult dresult = form_cyl_manual.ShowDialog();
                                if (dresult == DialogResult.OK)
                                {
                                    string radius = form_cyl_manual.txtCylRadius.Text;
                                    string height = form_cyl_manual.txtCylHeight.Text;
                                    string description = form_cyl_manual.txtCylDescription.Text;
                                    string justification3d = form_cyl_manual.cmbJustification3d.Text;
                                    string result_lv = String.Empty;

                                    // The cylinder size is radius and height joined with "x".
                                    // Radius "150.0" with height "300.00" gives "150x300".
                                    result_lv = ((radius.Contains(".")) ? radius.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : radius) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                    // The entry takes the form
                                    // "radiusxheight:position:description".
                                    AddItemsLvCyl(new List<string> { result_lv + ":" + justification3d + ":" + description });
                                }
                                else if (dresult == DialogResult.Retry)
                                {
                                    string radius = form_cyl_manual.txtCylRadius.Text;
                                    string height = form_cyl_manual.txtCylHeight.Text;
                                    string description = form_cyl_manual.txtCylDescription.Text;
                                    string justification3d = form_cyl_manual.cmbJustification3d.Text;
                                    string result_lv = String.Empty;
                                    result_lv = ((radius.Contains(".")) ? radius.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : radius) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                    // Retry sends the cylinder entry to the Mod variant.
                                    AddItemsLvCylMod(new List<string> { result_lv + ":" + justification3d + ":" + description });
                                }
                            }
                        }
                        else 
                            if (listComponents.SelectedIndex == 0) //Box Komponent
                            {
                                // Index 0 uses the f variant of the box dialog, with the same
                                // fields, reset and entry format as index 2. Only the form class
                                // and the add methods differ.
                                using (frmAdd3DComponentf form_box_manual = new frmAdd3DComponentf())
                                {
                                    form_box_manual.button1.Visible = false;
                                    form_box_manual.txtBoxLength.Text = String.Empty;
                                    form_box_manual.txtBoxWidth.Text = String.Empty;
                                    form_box_manual.txtBoxHeight.Text = String.Empty;
                                    form_box_manual.txtBoxDescription.Text = String.Empty;
                                    form_box_manual.cmbJustification3d.SelectedIndex = 0;

                                    DialogResult dresult = form_box_manual.ShowDialog();
                                    if (dresult == DialogResult.OK)
                                    {
                                        string length = form_box_manual.txtBoxLength.Text;
                                        string width = form_box_manual.txtBoxWidth.Text;
                                        string height = form_box_manual.txtBoxHeight.Text;
                                        string desc_user_text = form_box_manual.txtBoxDescription.Text;
                                        string justification3d = form_box_manual.cmbJustification3d.Text;

                                        string result_lv = String.Empty;
                                        // Box size built as in the index 2 branch: "LxWxH" with
                                        // trailing decimal zeros removed.
                                        result_lv = ((length.Contains(".")) ? length.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : length) + "x" + ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                        // OK adds through the f variant of the box add method.
                                        AddItemsLvBoxf(new List<string> { result_lv + ":" + justification3d + ":" + desc_user_text});
                                    }
                                    else if (dresult == DialogResult.Retry)
                                    {
                                        string length = form_box_manual.txtBoxLength.Text;
                                        string width = form_box_manual.txtBoxWidth.Text;
                                        string height = form_box_manual.txtBoxHeight.Text;
                                        string desc_user_text = form_box_manual.txtBoxDescription.Text;
                                        string justification3d = form_box_manual.cmbJustification3d.Text;
                                        string result_lv = String.Empty;
                                        result_lv = ((length.Contains(".")) ? length.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : length) + "x" + ((width.Contains(".")) ? width.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : width) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                        // Retry adds through the Mod f variant of the box add
                                        // method.
                                        AddItemsLvBoxModf(new List<string> { result_lv + ":" + justification3d + ":" + desc_user_text });
                                    }
                                }
                            }
                            else
                                if (listComponents.SelectedIndex == 1) //Cylinder Komponent
                                {
                                    // Index 1 uses the f variant of the cylinder dialog, mirroring
                                    // the index 3 branch.
                                    using (frmAddCylComponentf form_cyl_manual = new frmAddCylComponentf())
                                    {
                                        form_cyl_manual.button1.Visible = false;
                                        form_cyl_manual.txtCylRadius.Text = String.Empty;
                                        form_cyl_manual.txtCylHeight.Text = String.Empty;
                                        form_cyl_manual.txtCylDescription.Text = String.Empty;

                                        form_cyl_manual.cmbJustification3d.SelectedIndex = 0;

                                        DialogResult dresult = form_cyl_manual.ShowDialog();
                                        if (dresult == DialogResult.OK)
                                        {
                                            string radius = form_cyl_manual.txtCylRadius.Text;
                                            string height = form_cyl_manual.txtCylHeight.Text;
                                            string description = form_cyl_manual.txtCylDescription.Text;
                                            string justification3d = form_cyl_manual.cmbJustification3d.Text;
                                            string result_lv = String.Empty;

                                            // Cylinder size built as in the index 3 branch:
                                            // "radiusxheight".
                                            result_lv = ((radius.Contains(".")) ? radius.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : radius) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                            // OK adds through the f variant of the cylinder add
                                            // method.
                                            AddItemsLvCylf(new List<string> { result_lv + ":" + justification3d + ":" + description });
                                        }
                                        else if (dresult == DialogResult.Retry)
                                        {
                                            string radius = form_cyl_manual.txtCylRadius.Text;
                                            string height = form_cyl_manual.txtCylHeight.Text;
                                            string description = form_cyl_manual.txtCylDescription.Text;
                                            string justification3d = form_cyl_manual.cmbJustification3d.Text;
                                            string result_lv = String.Empty;
                                            result_lv = ((radius.Contains(".")) ? radius.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : radius) + "x" + ((height.Contains(".")) ? height.Trim().TrimEnd("0".ToCharArray()).TrimEnd(".".ToCharArray()) : height);

                                            // Retry adds through the Mod f variant of the cylinder
                                            // add method.
                                            AddItemsLvCylModf(new List<string> { result_lv + ":" + justification3d + ":" + description });
                                        }
                                    }
                                }
                }
        }
        // Click EventHandler for Adding Items to Ladder, Pipe, or 3D Component Listview from Drawing
        private void toolStripMenuItemAddFromDrawing_Click(object sender, EventArgs e)
        {
            // The cancel keys are queued before the AutoLISP call below, so any running command is
            // ended before that call runs.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true, false, false);
            // The palette types are grouped the same way as in the manual handler; each type sends
            // its own AutoLISP function call.
            if ((PaletteType.ToLower() == "stege") || (PaletteType.ToLower() == "ränna") || (PaletteType.ToLower() == "trådstege") || (PaletteType.ToLower() == "fbk"))
            {
                // The text is an AutoLISP expression, and the trailing space submits it.
                // SendStringToExecute only queues the string, so the handler returns before any
                // picking happens, and nothing is added to a list inside this method.
                if (PaletteType.ToLower() == "stege") Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addsizefromdrawing) ", true, false, false);
                else
                    if (PaletteType.ToLower() == "ränna") Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addsizefromdrawingranna) ", true, false, false);
                    else
                        if (PaletteType.ToLower() == "trådstege") Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addsizefromdrawingtrade) ", true, false, false);
                        else
                            if (PaletteType.ToLower() == "fbk")
                            {
                                // For fbk, radioTyp1 chooses between two pick functions. When it
                                // is not checked, the second function is always used.
                                if (radioTyp1.Checked) Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addsizefromdrawingfbk) ", true, false, false);
                                else    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addsizefromdrawingfbk2) ", true, false, false);
                            }
            }
            else
            if (PaletteType.ToLower() == "rör")
            {
                // Pipes use a single pick function, whatever mode or selection is set.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addpipesizefromdrawing) ", true, false, false);
            }
            else
            {
                // The component indices map as in the manual handler: 2 is box, 3 is cylinder, and
                // 0 and 1 use the f-suffixed functions. The two mappings must stay in step. No
                // index match means nothing is sent.
                if (listComponents.SelectedIndex == 2)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addboxsizefromdrawing) ", true, false, false);
                }
                else
                    if (listComponents.SelectedIndex == 3)
                    {
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addCylsizefromdrawing) ", true, false, false);
                    }
                    else
                        if (listComponents.SelectedIndex == 0)
                        {
                            // Index 0 queues the f variant of the box pick function, matching the
                            // f box dialog used for manual entry.
                            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addboxsizefromdrawingf) ", true, false, false);
                        }
                        else
                            if (listComponents.SelectedIndex == 1)
                            {
                                // Index 1 queues the f variant of the cylinder pick function,
                                // matching the f cylinder dialog.
                                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(addCylsizefromdrawingf) ", true, false, false);
                            }
            }
        }
    }
}
