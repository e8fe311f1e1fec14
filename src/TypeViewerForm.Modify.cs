/*
 * Handles the Modify menu command of the palette. It cancels any running drawing command, then
 * picks the kind of entry to edit from PaletteType, or, for every other PaletteType, from the
 * index selected in listComponents. It opens the matching dialog, filled in by splitting the
 * selected row's column text. On OK it writes the edited values into the GblVal list entry whose
 * Id equals the Guid in the row's Tag, then reloads that view. On Retry it builds an entry string
 * from the same fields and passes it to an AddItems…Mod method. Numbers are stored as text, with
 * trailing zeros trimmed, and joined by 'x', ' - ' and ':'.
 */
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iutility;
using IxdeRoELCsBrxMgd;

#pragma warning disable IDE0090 // Use 'new(...)'

namespace DalbeLor
{
    /// <summary>
    /// Summary description for TypeViewerForm. UserControl
    /// </summary>
    public partial class TypeViewerForm : UserControl
    {
        /// <summary>
        /// Works on the first selected row only, even when several rows are selected. Each branch
        /// shows a message and returns early when its list view has no selection.
        /// </summary>
        private void toolStripMenuItemModify_Click(object sender, EventArgs e)
        {
            // Queues two escape characters to the active drawing's command line so that a command
            // in progress is cancelled. The string is queued for the editor rather than run
            // inline. An open drawing is required, because MdiActiveDocument is used without a
            // check.
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true, false, false);
            // The four values 'ränna', 'stege', 'trådstege' and 'fbk' share one dialog and one row
            // layout. PaletteType is lowercased before every comparison, so its casing does not
            // matter, but the spelling must match exactly.
            if (PaletteType.ToLower() == "ränna" || PaletteType.ToLower() == "stege" || PaletteType.ToLower() == "trådstege" || PaletteType.ToLower() == "fbk")
            {
                #region Ränna, stege, trådstege och fbk - ordinarie

                // Checked before the dialog is built, so that SelectedItems[0] below always has an
                // item to return.
                if (listSizes.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Välj objekt att redigera");
                    return;
                }

                // The using block disposes the dialog on every path, including Cancel. Its fields
                // are still read after ShowDialog returns, because disposal happens only when the
                // block ends.
                using (frmAddManual frmlm = new frmAddManual())
                {
                    // Only the caption and labels change with the type. For fbk the scale label
                    // and box are disabled, because fbk rows carry no scale part.
                    if (PaletteType.ToLower() == "stege")
                    {
                        frmlm.Text = "Ange Stege Parametrar";
                        frmlm.lblWidth.Text = "Stege Bredd";
                        frmlm.lblScale.Text = "Stege Skala";
                        frmlm.lblThickness.Text = "Stege Tjocklek";
                        frmlm.lblJustification.Text = "Stege Position";
                        frmlm.lblJustification3D.Text = "Stege Position 3D";
                        frmlm.txtLadderUserText.Text = "Stege Beskrivning";
                    }
                    else if (PaletteType.ToLower() == "ränna")
                    {
                        frmlm.Text = "Ange Ränna Parametrar";
                        frmlm.lblWidth.Text = "Ränna Bredd";
                        frmlm.lblScale.Text = "Ränna Skala";
                        frmlm.lblThickness.Text = "Ränna Tjocklek";
                        frmlm.lblJustification.Text = "Ränna Position";
                        frmlm.lblJustification3D.Text = "Ränna Position 3D";
                        frmlm.txtLadderUserText.Text = "Ränna Beskrivning";
                    }
                    else if (PaletteType.ToLower() == "trådstege")
                    {
                        frmlm.Text = "Ange Trådstege Parametrar";
                        frmlm.lblWidth.Text = "Trådstege Bredd";
                        frmlm.lblScale.Text = "Trådstege Skala";
                        frmlm.lblThickness.Text = "Trådstege Tjocklek";
                        frmlm.lblJustification.Text = "Trådstege Position";
                        frmlm.lblJustification3D.Text = "Trådstege Position 3D";
                        frmlm.txtLadderUserText.Text = "Trådstege Beskrivning";
                    }
                    else if (PaletteType.ToLower() == "fbk")
                    {
                        frmlm.Text = "Ange Fbk Parametrar";
                        frmlm.lblWidth.Text = "Fbk Bredd";
                        frmlm.lblScale.Text = "Fbk Skala";
                        frmlm.lblScale.Enabled = false;
                        frmlm.txtLadderScale.Enabled = false;
                        frmlm.lblThickness.Text = "Fbk Tjocklek";
                        frmlm.lblJustification.Text = "Fbk Position";
                        frmlm.lblJustification3D.Text = "Fbk Position 3D";
                        frmlm.txtLadderUserText.Text = "Fbk Beskrivning";
                    }

                    // The row is read according to this palette's own 2D/3D switch. The dialog's
                    // switch is set to the same mode further down.
                    ListViewItem itemm = listSizes.SelectedItems[0];

                    if (radioButton2D.Checked)
                    {
                        // A 2D row keeps 'width - scale' in column 1, so the text before the dash
                        // is the width: '300 - 50' gives '300', trimmed so that OK stores the size
                        // as it was. An fbk row has the width alone, which is copied whole.
                        frmlm.txtLadderWidth.Text = PaletteType.ToLower() == "fbk"
                            ? itemm.GetSubItemFirst()
                            : itemm.GetSubItemFirst().Split('-')[0].Trim();
                        // The text after the dash is the scale, so '300 - 50' gives '50'. fbk rows
                        // have no scale, so the box is left empty.
                        frmlm.txtLadderScale.Text = PaletteType.ToLower() == "fbk" ? "" : itemm.GetSubItemFirst().Split('-')[1].Trim();
                        // In 2D, column 2 holds the justification alone, so it is copied without
                        // splitting.
                        frmlm.cmbJustification.Text = itemm.SubItems[2].Text;
                    }
                    else
                    {
                        // A 3D row keeps 'widthxthickness - scale' in column 1, so '300x60 - 50'
                        // gives width '300' and scale '50'.
                        frmlm.txtLadderWidth.Text = itemm.GetSubItemFirst().Split('x')[0];
                        frmlm.txtLadderScale.Text = PaletteType.ToLower() == "fbk" ? "" : itemm.GetSubItemFirst().Split('-')[1].Trim();
                        // In 3D, column 2 holds 'justification-3D position'. Only the part before
                        // the dash goes to the 2D justification box.
                        frmlm.cmbJustification.Text = itemm.SubItems[2].Text.Split('-')[0];
                    }
                    // This is tested apart from the 2D switch. Thickness and the 3D position are
                    // filled, and the dialog is put into 3D mode, only when this palette's 3D
                    // option is on.
                    if (radioButton3D.Checked)
                    {
                        // Non-fbk rows go '300x60 - 50' → '300x60 ' → '60', dropping the scale
                        // before taking the part after the 'x'. fbk rows go straight from '300x60'
                        // to '60'.
                        frmlm.txtLadderThickness.Text = PaletteType.ToLower() == "fbk"
                            ? itemm.GetSubItemFirst().Split('x')[1]
                            : itemm.GetSubItemFirst().Split('-')[0].Split('x')[1].Trim();
                        frmlm.radioButton3D.Checked = true;
                        frmlm.txtLadderThickness.Enabled = true;
                        // The part of column 2 after the dash is the 3D position, so 'A-B' gives
                        // 'B'.
                        frmlm.cmbJustification3d.Text = itemm.SubItems[2].Text.Split('-')[1];
                    }
                    else
                    {
                        // Thickness is disabled in 2D because 2D rows have no thickness part to
                        // edit.
                        frmlm.radioButton2D.Checked = true;
                        frmlm.txtLadderThickness.Enabled = false;
                    }
                    // A fourth column exists only when the row has a description. Without one the
                    // box is cleared, which also replaces the caption text placed there earlier.
                    if (itemm.SubItems.Count == 4)
                        frmlm.txtLadderUserText.Text = itemm.SubItems[3].Text;
                    else
                        frmlm.txtLadderUserText.Text = string.Empty;

                    // groupBox2 of the dialog is disabled before it is shown, so its controls stay
                    // as set here for the whole edit.
                    frmlm.groupBox2.Enabled = false;

                    // OK changes the selected entry in place. Retry keeps it and adds the dialog's
                    // values as a new entry. Any other result, such as Cancel, leaves the lists
                    // and view as they were.
                    var dialog = frmlm.ShowDialog();
                    if (dialog == DialogResult.OK) //If user presses OK
                    {
                        #region
                        // All values stay raw text and are never parsed as numbers. Whatever was
                        // typed ends up in the stored strings after the trailing-zero trimming
                        // below.
                        string strModOne = frmlm.txtLadderWidth.Text;
                        string strModOneScale = frmlm.txtLadderScale.Text;
                        string strModOneThick = frmlm.txtLadderThickness.Text;
                        string strModOneJust = frmlm.cmbJustification.Text;
                        string strModOneUserText = frmlm.txtLadderUserText.Text;

                        string strModOneType = string.Empty;
                        string strModOneDisplay = string.Empty;

                        // Both start empty and are replaced by the GblVal pair for this type. The
                        // write-back further down repeats the same type and radioTyp1 test, so the
                        // pair returns to the members it came from.
                        List<ComponentItem> dd2d = new();
                        List<ComponentItem> dd3d = new();
                        if (PaletteType.ToLower() == "stege")
                        {
                            dd2d = GblVal.listsizes2d;
                            dd3d = GblVal.listsizes3d;
                        }
                        else if (PaletteType.ToLower() == "ränna")
                        {
                            dd2d = GblVal.listsizesranna2d;
                            dd3d = GblVal.listsizesranna3d;
                        }
                        else if (PaletteType.ToLower() == "trådstege")
                        {
                            dd2d = GblVal.listsizestrade2d;
                            dd3d = GblVal.listsizestrade3d;
                        }
                        else if (PaletteType.ToLower() == "fbk")
                        {
                            // fbk has two sets of lists, and this palette's radioTyp1 option
                            // chooses between them.
                            if (radioTyp1.Checked)
                            {
                                dd2d = GblVal.listsizesfbk2d;
                                dd3d = GblVal.listsizesfbk3d;
                            }
                            else
                            {
                                dd2d = GblVal.listsizesfbk2dtyp2;
                                dd3d = GblVal.listsizesfbk3dtyp2;
                            }
                        }

                        // The dialog's mode after it closes decides which list is edited. Each
                        // edit touches only the 2D list or only the 3D list.
                        if (frmlm.radioButton2D.Checked)
                        {
                            strModOneType = "2D";
                            if (PaletteType.ToLower() == "fbk")
                            {
                                // Trimming runs only when the text has a dot: '300.50' → '300.5'
                                // and '300.00' → '300.' → '300'. Without the dot check, '300'
                                // would lose its zeros and become '3'. The fbk 2D form is
                                // 'width:justification:2D'.
                                strModOneDisplay =
                                    (strModOne.Contains(".")
                                                ? strModOne.Trim()
                                                    .TrimEnd('0')
                                                    .TrimEnd('.')
                                                : strModOne) +
                                            ":" + strModOneJust + ":" + strModOneType;
                            }
                            else
                            {
                                // The form is 'width - scale:justification:2D'. For example, width
                                // '300.0', scale '50' and justification J give '300 - 50:J:2D'.
                                // This is the ' - ' layout that the 2D prefill above splits on.
                                strModOneDisplay =
                                    (strModOne.Contains(".")
                                        ? strModOne.Trim()
                                            .TrimEnd('0')
                                            .TrimEnd('.')
                                        : strModOne) + " - " +
                                    (strModOneScale.Contains(".")
                                        ? strModOneScale.Trim()
                                            .TrimEnd('0')
                                            .TrimEnd('.')
                                        : strModOneScale) + ":" + strModOneJust + ":" +
                                    strModOneType;
                            }

                            // Pairs each entry with its position and takes the one whose Id equals
                            // the Guid in the row's Tag. The Tag must be that Guid and must match
                            // an entry in this list, because both the cast and obj2d.index depend
                            // on it.
                            var obj2d = dd2d.Select((v, index) => new { v, index, v.Id }).Where(v1 => v1.Id == (System.Guid)itemm.Tag)
                                .FirstOrDefault();
                            // The description is appended as the last ':' field of ItemString.
                            // Alignment, DrawMode and Beskrivning are set to the same values, so
                            // they agree with the string. Width and scale are kept only inside
                            // ItemString.
                            dd2d[obj2d.index].ItemString = strModOneDisplay + ":" + strModOneUserText;
                            dd2d[obj2d.index].Alignment = strModOneJust;
                            dd2d[obj2d.index].DrawMode = strModOneType;
                            dd2d[obj2d.index].Beskrivning = strModOneUserText;
                        }
                        else
                        {
                            strModOneType = "3D";
                            string strModOneJust3d = frmlm.cmbJustification3d.Text;
                            // In 3D both justifications are read. The 3D position becomes a fourth
                            // ':' field, after the draw mode.
                            if (PaletteType.ToLower() == "fbk")
                            {
                                // The fbk 3D form is 'widthxthickness:justification:3D:position'.
                                // For example, '300' and '60.0' give '300x60:J:3D:P'.
                                strModOneDisplay = (strModOne.Contains(".") ? strModOne.Trim().TrimEnd('0').TrimEnd('.') : strModOne) +
                                            "x" +
                                            (strModOneThick.Contains(".")
                                                ? strModOneThick.Trim()
                                                    .TrimEnd('0')
                                                    .TrimEnd('.')
                                                : strModOneThick) + ":" + strModOneJust + ":" + strModOneType + ":" + strModOneJust3d;
                            }
                            else
                            {
                                // Other types add the scale after ' - ', so '300', '60' and '50'
                                // give '300x60 - 50:J:3D:P'. This matches the 'x' and '-' splits
                                // used by the 3D prefill.
                                strModOneDisplay = (strModOne.Contains(".") ? strModOne.Trim().TrimEnd('0').TrimEnd('.') : strModOne) +
                                            "x" +
                                            (strModOneThick.Contains(".")
                                                ? strModOneThick.Trim()
                                                    .TrimEnd('0')
                                                    .TrimEnd('.')
                                                : strModOneThick) + " - " +
                                            (strModOneScale.Contains(".")
                                                ? strModOneScale.Trim()
                                                    .TrimEnd('0')
                                                    .TrimEnd('.')
                                                : strModOneScale) + ":" + strModOneJust + ":" +
                                            strModOneType + ":" + strModOneJust3d;
                            }

                            // Same Guid lookup as the 2D case, but against the 3D list. Only 3D
                            // entries also get Position set.
                            var obj3d = dd3d.Select((v, index) => new { v, index, v.Id })
                                .Where(v1 => v1.Id == (System.Guid)itemm.Tag).FirstOrDefault();
                            dd3d[obj3d.index].ItemString = strModOneDisplay + ":" + strModOneUserText;
                            dd3d[obj3d.index].Alignment = strModOneJust;
                            dd3d[obj3d.index].DrawMode = strModOneType;
                            dd3d[obj3d.index].Position = strModOneJust3d;
                            dd3d[obj3d.index].Beskrivning = strModOneUserText;
                        }

                        // Puts the lists back into the GblVal members they were read from, chosen
                        // by the same tests as before. A pair is therefore never stored under
                        // another type's members.
                        if (PaletteType.ToLower() == "stege")
                        {
                            GblVal.listsizes2d = dd2d;
                            GblVal.listsizes3d = dd3d;
                        }
                        else if (PaletteType.ToLower() == "ränna")
                        {
                            GblVal.listsizesranna2d = dd2d;
                            GblVal.listsizesranna3d = dd3d;
                        }
                        else if (PaletteType.ToLower() == "trådstege")
                        {
                            GblVal.listsizestrade2d = dd2d;
                            GblVal.listsizestrade3d = dd3d;
                        }
                        else if (PaletteType.ToLower() == "fbk")
                        {
                            if (radioTyp1.Checked)
                            {
                                GblVal.listsizesfbk2d = dd2d;
                                GblVal.listsizesfbk3d = dd3d;
                            }
                            else
                            {
                                GblVal.listsizesfbk2dtyp2 = dd2d;
                                GblVal.listsizesfbk3dtyp2 = dd3d;
                            }
                        }
                        #endregion

                        // Rebuilds the view from the stored lists so the row shows the edit. On
                        // this path the view is reloaded only after OK.
                        LoadItems();
                    }
                    else if (dialog == DialogResult.Retry)
                    {
                        #region
                        // Retry builds a new entry from the dialog fields. The existing GblVal
                        // entries are not looked up or changed here.
                        string strModAdd = frmlm.txtLadderWidth.Text;
                        string strModAddScale = frmlm.txtLadderScale.Text;
                        string strModAddThick = frmlm.txtLadderThickness.Text;
                        string strModAddUserText = frmlm.txtLadderUserText.Text;

                        string strModAddDrawType = string.Empty;
                        string strModAddType = string.Empty;
                        string strModAddDisplay = string.Empty;

                        if (frmlm.radioButton2D.Checked)
                        {
                            strModAddDrawType = "2D";
                            // Holds the dialog's justification text, which becomes the second ':'
                            // field.
                            strModAddType = frmlm.cmbJustification.Text;
                            if (PaletteType.ToLower() == "fbk")
                            {
                                // Same fbk 2D form as on the OK path, 'width:justification:2D'.
                                strModAddDisplay =
                                    (strModAdd.Contains(".") ? strModAdd.Trim().TrimEnd('0').TrimEnd('.') : strModAdd) + ":" + strModAddType + ":" + strModAddDrawType;
                            }
                            else
                            {
                                // Same 'width - scale:justification:2D' form as on the OK path, so
                                // the copy can be split the same way when it is later edited.
                                strModAddDisplay =
                                    (strModAdd.Contains(".") ? strModAdd.Trim().TrimEnd('0').TrimEnd('.') : strModAdd) +
                                    " - " +
                                    (strModAddScale.Contains(".")
                                        ? strModAddScale.Trim().TrimEnd('0').TrimEnd('.')
                                        : strModAddScale) + ":" + strModAddType + ":" +
                                    strModAddDrawType;
                            }
                        }
                        else
                        {
                            strModAddDrawType = "3D";
                            strModAddType = frmlm.cmbJustification.Text;
                            // The 3D position is the fourth ':' field, as in the OK path's 3D
                            // strings.
                            string strModAddType3d = frmlm.cmbJustification3d.Text;
                            if (PaletteType.ToLower() == "fbk")
                            {
                                // fbk copies have no scale part:
                                // 'widthxthickness:justification:3D:position'.
                                strModAddDisplay = (strModAdd.Contains(".") ? strModAdd.Trim().TrimEnd('0').TrimEnd('.') : strModAdd) + "x" +
                                            (strModAddThick.Contains(".")
                                                ? strModAddThick.Trim().TrimEnd('0').TrimEnd('.')
                                                : strModAddThick) +
                                            ":" + strModAddType + ":" + strModAddDrawType + ":" + strModAddType3d;
                            }
                            else
                            {
                                // Non-fbk copies take the same 'widthxthickness - scale:…' layout
                                // the prefill reads in 3D mode.
                                strModAddDisplay = (strModAdd.Contains(".") ? strModAdd.Trim().TrimEnd('0').TrimEnd('.') : strModAdd) + "x" +
                                            (strModAddThick.Contains(".")
                                                ? strModAddThick.Trim().TrimEnd('0').TrimEnd('.')
                                                : strModAddThick) +
                                            " - " +
                                            (strModAddScale.Contains(".")
                                                ? strModAddScale.Trim().TrimEnd('0').TrimEnd('.')
                                                : strModAddScale) + ":" + strModAddType + ":" +
                                            strModAddDrawType + ":" + strModAddType3d;
                            }
                        }

                        // The entry is passed as a single-element list, in the same
                        // 'fields:description' form that ItemString uses on the OK path.
                        AddItemsLvMod(new List<string> {strModAddDisplay + ":" + strModAddUserText});
                        #endregion
                    }

                }
                #endregion
            }
            else if (PaletteType.ToLower() == "rör")
            {
                #region rör

                // Pipes use their own list view, listSizesC3DR, so the selection is checked there
                // rather than in listSizes.
                if (listSizesC3DR.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Välj objekt att redigera");
                    return;
                }

                using (frmAddPipe frmlm = new frmAddPipe())
                {
                    ListViewItem itemm = listSizesC3DR.SelectedItems[0];

                    // The radius is prefilled from GetSubItemFirst and the description from column
                    // 2. OK writes them back as 'radius:description'.
                    frmlm.txtCylRadius.Text = itemm.GetSubItemFirst();
                    frmlm.txtCylDescription.Text = itemm.SubItems[2].Text;

                    var dialog = frmlm.ShowDialog();
                    if (dialog == DialogResult.OK)
                    {
                        #region
                        string strModOneRadius = frmlm.txtCylRadius.Text;
                        string strModOneUserText = frmlm.txtCylDescription.Text;

                        string strModOneDisplay = string.Empty;

                        // Same trimming rule as above, so '25.50' becomes '25.5'. Dimension stores
                        // the trimmed radius alone.
                        strModOneDisplay = strModOneRadius.Contains(".")
                            ? strModOneRadius.Trim().TrimEnd('0').TrimEnd('.')
                            : strModOneRadius;

                        // Edits GblVal.listsizespipe3d directly through its indexer. The row's Tag
                        // must be the Guid of an entry in that list.
                        var obj3d = GblVal.listsizespipe3d.Select((v, index) => new { v, index, v.Id })
                            .Where(v => v.Id == (System.Guid)itemm.Tag).FirstOrDefault();
                        GblVal.listsizespipe3d[obj3d.index].ItemString = strModOneDisplay + ":" + strModOneUserText;
                        GblVal.listsizespipe3d[obj3d.index].Dimension = strModOneDisplay;
                        GblVal.listsizespipe3d[obj3d.index].Beskrivning = strModOneUserText;

                        #endregion

                        // Rebuilds the pipe view so the edited row shows its new values.
                        LoadItemsPipe();
                    }
                    else if (dialog == DialogResult.Retry)
                    {
                        #region
                        string strModAdd = frmlm.txtCylRadius.Text;
                        string strModAddUserText = frmlm.txtCylDescription.Text;

                        string strModAddDisplay = string.Empty;

                        // A copy uses the same trimming as an edit.
                        strModAddDisplay = strModAdd.Contains(".") ? strModAdd.Trim().TrimEnd('0').TrimEnd('.') : strModAdd;

                        // Handed over in the same 'radius:description' form that an edited pipe's
                        // ItemString uses.
                        AddItemsLvPipeMod(new List<string> {strModAddDisplay + ":" + strModAddUserText});

                        #endregion
                    }

                }
                #endregion
            }
            else
            {
                // Every other PaletteType value ends up here and branches on the listComponents
                // index: 2 is Box, 3 Cylinder, 0 Boxf and 1 Cylinderf. Any other index does
                // nothing. All four share listSizesC3D.
                if (listComponents.SelectedIndex == 2)
                {
                    #region Box

                    // The selection test comes before the dialog, so SelectedItems[0] below always
                    // exists.
                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj objekt att redigera");
                        return;
                    }

                    using (frmAdd3DComponent frmlm = new frmAdd3DComponent())
                    {
                        ListViewItem itemm = listSizesC3D.SelectedItems[0];

                        // The first sub-item must have three 'x'-separated parts, length, width
                        // and height; '600x400x200' gives '600', '400' and '200'. Column 2 is read
                        // as the 3D position and column 3 as the description.
                        frmlm.txtBoxLength.Text = itemm.GetSubItemFirst().Split('x')[0];
                        frmlm.txtBoxWidth.Text = itemm.GetSubItemFirst().Split('x')[1];
                        frmlm.txtBoxHeight.Text = itemm.GetSubItemFirst().Split('x')[2];
                        frmlm.cmbJustification3d.Text = itemm.SubItems[2].Text;
                        frmlm.txtBoxDescription.Text = itemm.SubItems[3].Text;

                        var dialog = frmlm.ShowDialog();
                        // OK edits the selected box in place. Retry adds the dialog's values as a
                        // new box and leaves the original unchanged.
                        if (dialog == DialogResult.OK) //If user presses OK
                        {
                            #region
                            string strModOneLength = frmlm.txtBoxLength.Text;
                            string strModOneWidth = frmlm.txtBoxWidth.Text;
                            string strModOneHeigth = frmlm.txtBoxHeight.Text;
                            string strModOneUserText = frmlm.txtBoxDescription.Text;
                            string strModOneJust3d = frmlm.cmbJustification3d.Text;

                            string strModOneDisplay = string.Empty;

                            // Each dimension is trimmed only if it has a dot: '600.0', '400' and
                            // '200.50' give '600x400x200.5'.
                            strModOneDisplay =
                                (strModOneLength.Contains(".")
                                    ? strModOneLength.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModOneLength) + "x" +
                                (strModOneWidth.Contains(".")
                                    ? strModOneWidth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModOneWidth) +
                                "x" +
                                (strModOneHeigth.Contains(".")
                                    ? strModOneHeigth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModOneHeigth);

                            // Box entries use 'LxWxH:position:description' as ItemString.
                            // Dimension, Position and Beskrivning are set to the matching parts,
                            // and the entry is found by the Guid in the row's Tag.
                            var obj3d = GblVal.listsizesbox3d.Select((v, index) => new { v, index, v.Id })
                                .Where(v => v.Id == (System.Guid)itemm.Tag).FirstOrDefault();
                            GblVal.listsizesbox3d[obj3d.index].ItemString = strModOneDisplay + ":" + strModOneJust3d + ":" + strModOneUserText;
                            GblVal.listsizesbox3d[obj3d.index].Dimension = strModOneDisplay;
                            GblVal.listsizesbox3d[obj3d.index].Position = strModOneJust3d;
                            GblVal.listsizesbox3d[obj3d.index].Beskrivning = strModOneUserText;

                            #endregion

                            // Rebuilds the box view so the row shows the edit.
                            LoadItemsBox();
                        }
                        else if (dialog == DialogResult.Retry)
                        {
                            #region
                            string strModAddLength = frmlm.txtBoxLength.Text;
                            string strModAddWidth = frmlm.txtBoxWidth.Text;
                            string strModAddHeight = frmlm.txtBoxHeight.Text;
                            string strModAddUserText = frmlm.txtBoxDescription.Text;
                            string strModAddJust3d = frmlm.cmbJustification3d.Text;

                            string strModAddDisplay = string.Empty;

                            // A copied box gets the same trimmed 'LxWxH' dimension string.
                            strModAddDisplay =
                                (strModAddLength.Contains(".")
                                    ? strModAddLength.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModAddLength) + "x" +
                                (strModAddWidth.Contains(".")
                                    ? strModAddWidth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModAddWidth) +
                                "x" +
                                (strModAddHeight.Contains(".")
                                    ? strModAddHeight.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModAddHeight);

                            // Handed over in the same 'LxWxH:position:description' form the OK
                            // path stores.
                            AddItemsLvBoxMod(new List<string> {strModAddDisplay + ":" + strModAddJust3d + ":" + strModAddUserText});
                            #endregion
                        }
                    }
                    #endregion
                }
                else if (listComponents.SelectedIndex == 3)
                {
                    #region Cylinder

                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj objekt att redigera");
                        return;
                    }

                    using (frmAddCylComponent frmlm = new frmAddCylComponent())
                    {
                        ListViewItem itemm = listSizesC3D.SelectedItems[0];

                        // Cylinder rows keep 'radiusxheight' in the first sub-item, so '50x300'
                        // gives radius '50' and height '300'. Columns 2 and 3 are read as for
                        // boxes.
                        frmlm.txtCylRadius.Text = itemm.GetSubItemFirst().Split('x')[0];
                        frmlm.txtCylHeight.Text = itemm.GetSubItemFirst().Split('x')[1];
                        frmlm.cmbJustification3d.Text = itemm.SubItems[2].Text;
                        frmlm.txtCylDescription.Text = itemm.SubItems[3].Text;

                        var dialog = frmlm.ShowDialog();
                        if (dialog == DialogResult.OK) //If user presses OK
                        {
                            #region
                            string strModOneRadius = frmlm.txtCylRadius.Text;
                            string strModOneHeigth = frmlm.txtCylHeight.Text;
                            string strModOneUserText = frmlm.txtCylDescription.Text;
                            string strModOneJust3d = frmlm.cmbJustification3d.Text;

                            string strModOneDisplay = string.Empty;

                            // For example, '50.0' and '300' give '50x300'.
                            strModOneDisplay =
                                (strModOneRadius.Contains(".")
                                    ? strModOneRadius.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModOneRadius) + "x" +
                                (strModOneHeigth.Contains(".")
                                    ? strModOneHeigth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModOneHeigth);

                            // ItemString becomes 'radiusxheight:position:description' for the
                            // entry of GblVal.listsizescyl3d whose Id matches the row's Guid.
                            var obj3d = GblVal.listsizescyl3d.Select((v, index) => new { v, index, v.Id })
                                .Where(v => v.Id == (System.Guid)itemm.Tag).FirstOrDefault();
                            GblVal.listsizescyl3d[obj3d.index].ItemString = strModOneDisplay + ":" + strModOneJust3d + ":" + strModOneUserText;
                            GblVal.listsizescyl3d[obj3d.index].Dimension = strModOneDisplay;
                            GblVal.listsizescyl3d[obj3d.index].Position = strModOneJust3d;
                            GblVal.listsizescyl3d[obj3d.index].Beskrivning = strModOneUserText;
                            #endregion

                            // Rebuilds the cylinder view after the edit.
                            LoadItemsCyl();
                        }
                        else if (dialog == DialogResult.Retry)
                        {
                            #region
                            string strModAddRadius = frmlm.txtCylRadius.Text;
                            string strModAddHeight = frmlm.txtCylHeight.Text;
                            string strModAddUserText = frmlm.txtCylDescription.Text;
                            string strModAddJust3d = frmlm.cmbJustification3d.Text;

                            string strModAddDisplay = string.Empty;

                            strModAddDisplay =
                                (strModAddRadius.Contains(".")
                                    ? strModAddRadius.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModAddRadius) + "x" +
                                (strModAddHeight.Contains(".")
                                    ? strModAddHeight.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModAddHeight);

                            // A copied cylinder uses the same 'radiusxheight:position:description'
                            // form.
                            AddItemsLvCylMod(new List<string> { strModAddDisplay + ":" + strModAddJust3d + ":" + strModAddUserText });
                            #endregion
                        }
                    }
                    #endregion
                }
                else if (listComponents.SelectedIndex == 0)
                {
                    #region Boxf

                    // Same steps as the Box branch, but with frmAdd3DComponentf,
                    // GblVal.listsizesbox3df, LoadItemsBoxf and AddItemsLvBoxModf. A change to one
                    // branch's string layout has to be made in the other as well.
                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj objekt att redigera");
                        return;
                    }

                    using (frmAdd3DComponentf frmlm = new frmAdd3DComponentf())
                    {
                        ListViewItem itemm = listSizesC3D.SelectedItems[0];

                        // Same three-part 'LxWxH' layout as the Box branch.
                        frmlm.txtBoxLength.Text = itemm.GetSubItemFirst().Split('x')[0];
                        frmlm.txtBoxWidth.Text = itemm.GetSubItemFirst().Split('x')[1];
                        frmlm.txtBoxHeight.Text = itemm.GetSubItemFirst().Split('x')[2];
                        frmlm.cmbJustification3d.Text = itemm.SubItems[2].Text;
                        frmlm.txtBoxDescription.Text = itemm.SubItems[3].Text;

                        var dialog = frmlm.ShowDialog();
                        if (dialog == DialogResult.OK) //If user presses OK
                        {
                            #region
                            string strModOneLength = frmlm.txtBoxLength.Text;
                            string strModOneWidth = frmlm.txtBoxWidth.Text;
                            string strModOneHeigth = frmlm.txtBoxHeight.Text;
                            string strModOneUserText = frmlm.txtBoxDescription.Text;
                            string strModOneJust3d = frmlm.cmbJustification3d.Text;

                            string strModOneDisplay = string.Empty;

                            // '600.0', '400' and '200' give '600x400x200', built the same way as
                            // for boxes.
                            strModOneDisplay =
                                (strModOneLength.Contains(".")
                                    ? strModOneLength.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModOneLength) + "x" +
                                (strModOneWidth.Contains(".")
                                    ? strModOneWidth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModOneWidth) +
                                "x" +
                                (strModOneHeigth.Contains(".")
                                    ? strModOneHeigth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModOneHeigth);

                            // The row's Tag must be the Guid of an entry in
                            // GblVal.listsizesbox3df, not in the Box list.
                            var obj3d = GblVal.listsizesbox3df.Select((v, index) => new { v, index, v.Id })
                                .Where(v => v.Id == (System.Guid)itemm.Tag).FirstOrDefault();
                            GblVal.listsizesbox3df[obj3d.index].ItemString = strModOneDisplay + ":" + strModOneJust3d + ":" + strModOneUserText;
                            GblVal.listsizesbox3df[obj3d.index].Dimension = strModOneDisplay;
                            GblVal.listsizesbox3df[obj3d.index].Position = strModOneJust3d;
                            GblVal.listsizesbox3df[obj3d.index].Beskrivning = strModOneUserText;

                            #endregion

                            // Rebuilds this variant's view after the edit.
                            LoadItemsBoxf();
                        }
                        else if (dialog == DialogResult.Retry)
                        {
                            #region
                            string strModAddLength = frmlm.txtBoxLength.Text;
                            string strModAddWidth = frmlm.txtBoxWidth.Text;
                            string strModAddHeight = frmlm.txtBoxHeight.Text;
                            string strModAddUserText = frmlm.txtBoxDescription.Text;
                            string strModAddJust3d = frmlm.cmbJustification3d.Text;

                            string strModAddDisplay = string.Empty;

                            strModAddDisplay =
                                (strModAddLength.Contains(".")
                                    ? strModAddLength.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModAddLength) + "x" +
                                (strModAddWidth.Contains(".")
                                    ? strModAddWidth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModAddWidth) +
                                "x" +
                                (strModAddHeight.Contains(".")
                                    ? strModAddHeight.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModAddHeight);

                            // The copy goes to this variant's add method, in
                            // 'LxWxH:position:description' form.
                            AddItemsLvBoxModf(new List<string> { strModAddDisplay + ":" + strModAddJust3d + ":" + strModAddUserText });
                            #endregion
                        }
                    }
                    #endregion
                }
                else if (listComponents.SelectedIndex == 1)
                {
                    #region Cylinderf

                    // Same steps as the Cylinder branch, but with frmAddCylComponentf,
                    // GblVal.listsizescyl3df, LoadItemsCylf and AddItemsLvCylModf.
                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj objekt att redigera");
                        return;
                    }

                    using (frmAddCylComponentf frmlm = new frmAddCylComponentf())
                    {
                        ListViewItem itemm = listSizesC3D.SelectedItems[0];

                        // The first sub-item must contain at least one 'x', since both parts are
                        // read; '50x300' gives '50' and '300'.
                        frmlm.txtCylRadius.Text = itemm.GetSubItemFirst().Split('x')[0];
                        frmlm.txtCylHeight.Text = itemm.GetSubItemFirst().Split('x')[1];
                        frmlm.cmbJustification3d.Text = itemm.SubItems[2].Text;
                        frmlm.txtCylDescription.Text = itemm.SubItems[3].Text;

                        var dialog = frmlm.ShowDialog();
                        if (dialog == DialogResult.OK) //If user presses OK
                        {
                            #region
                            string strModOneRadius = frmlm.txtCylRadius.Text;
                            string strModOneHeigth = frmlm.txtCylHeight.Text;
                            string strModOneUserText = frmlm.txtCylDescription.Text;
                            string strModOneJust3d = frmlm.cmbJustification3d.Text;

                            string strModOneDisplay = string.Empty;

                            // '50.50' and '300.0' give '50.5x300'.
                            strModOneDisplay =
                                (strModOneRadius.Contains(".")
                                    ? strModOneRadius.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModOneRadius) + "x" +
                                (strModOneHeigth.Contains(".")
                                    ? strModOneHeigth.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModOneHeigth);

                            // Matches by the row's Guid within GblVal.listsizescyl3df. An entry
                            // from the plain Cylinder list is not looked up here.
                            var obj3d = GblVal.listsizescyl3df.Select((v, index) => new { v, index, v.Id })
                                .Where(v => v.Id == (System.Guid)itemm.Tag).FirstOrDefault();
                            GblVal.listsizescyl3df[obj3d.index].ItemString = strModOneDisplay + ":" + strModOneJust3d + ":" + strModOneUserText;
                            GblVal.listsizescyl3df[obj3d.index].Dimension = strModOneDisplay;
                            GblVal.listsizescyl3df[obj3d.index].Position = strModOneJust3d;
                            GblVal.listsizescyl3df[obj3d.index].Beskrivning = strModOneUserText;
                            #endregion

                            // Rebuilds this variant's view after the edit.
                            LoadItemsCylf();
                        }
                        else if (dialog == DialogResult.Retry)
                        {
                            #region
                            string strModAddRadius = frmlm.txtCylRadius.Text;
                            string strModAddHeight = frmlm.txtCylHeight.Text;
                            string strModAddUserText = frmlm.txtCylDescription.Text;
                            string strModAddJust3d = frmlm.cmbJustification3d.Text;

                            string strModAddDisplay = string.Empty;

                            strModAddDisplay =
                                (strModAddRadius.Contains(".")
                                    ? strModAddRadius.Trim()
                                        .TrimEnd('0')
                                        .TrimEnd('.')
                                    : strModAddRadius) + "x" +
                                (strModAddHeight.Contains(".")
                                    ? strModAddHeight.Trim().TrimEnd('0').TrimEnd('.')
                                    : strModAddHeight);

                            // The copy goes to this variant's add method, in
                            // 'radiusxheight:position:description' form.
                            AddItemsLvCylModf(new List<string> { strModAddDisplay + ":" + strModAddJust3d + ":" + strModAddUserText }); 
                            #endregion
                        }
                    }
                    #endregion
                }
            }
        }
    }
}
