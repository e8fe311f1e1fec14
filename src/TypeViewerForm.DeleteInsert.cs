/*
 * Handles two palette actions on the stored component sizes. One deletes the checked rows after a
 * confirmation dialog. The other inserts the first selected row by queueing an AutoLISP call in
 * the active AutoCAD document. Both actions branch on PaletteType: the four tray kinds share
 * listSizes and pick their GblVal lists by the 2D/3D buttons and, for fbk, by radioTyp1. "rör"
 * uses listSizesC3DR and the pipe list, and any other value uses listSizesC3D, where
 * listComponents.SelectedIndex chooses a box or cylinder list. Deletion edits the shared GblVal
 * lists and then calls the matching load method, while insertion only reads row texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Markup;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

using iutility;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using HandleRef = System.Runtime.InteropServices.HandleRef;


namespace DalbeLor
{
    public partial class TypeViewerForm : UserControl
    {
        /// <summary>
        /// Deletes the rows checked in the list view that the current PaletteType shows. Rows are
        /// matched to stored items by the Guid in each ListViewItem's Tag, so every checked row's
        /// Tag must hold a boxed Guid or the cast throws. Nothing changes when no row is checked or
        /// when the confirmation dialog returns No.
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            // Two Escape characters (code 27) are queued to the active document to cancel any
            // command in progress. The PaletteType.ToLower calls below also require PaletteType to
            // be non-null.
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true, false, false);

            // The four tray kinds share the listSizes view and a per-kind pair of 2D and 3D lists.
            if (PaletteType.ToLower() == "stege" || PaletteType.ToLower() == "ränna" || PaletteType.ToLower() == "trådstege" || PaletteType.ToLower() == "fbk")
            {
                if (listSizes.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Välj detalj att radera");
                    return;
                }

                else
                {

                    // Only a DialogResult of No aborts; any other result goes on to delete.
                    Systeminstallningen s = new Systeminstallningen();

                    DialogResult result = s.ShowDialog();
                    s.Dispose();

                    if (result == DialogResult.No)
                    {
                        s.Close();
                        return;
                    }



                    // Chooses the 2D list for this kind. For fbk the radioTyp1 button picks
                    // between the type-1 and type-2 lists, so the same row text can map to
                    // different stores.
                    List<ComponentItem> sizes2d = new List<ComponentItem>();

                    if (PaletteType.ToLower() == "stege")
                    {
                        sizes2d = GblVal.listsizes2d;
                    }
                    else if (PaletteType.ToLower() == "ränna")
                    {
                        sizes2d = GblVal.listsizesranna2d;
                    }
                    else if (PaletteType.ToLower() == "trådstege")
                    {
                        sizes2d = GblVal.listsizestrade2d;
                    }
                    else if (PaletteType.ToLower() == "fbk")
                    if (radioTyp1.Checked)
                        sizes2d = GblVal.listsizesfbk2d;
                    else
                        sizes2d = GblVal.listsizesfbk2dtyp2;

                    // Mirrors the 2D choice for the 3D list. Both lists are chosen even though
                    // only one is edited, because both are written back afterwards.
                    List<ComponentItem> sizes3d = new List<ComponentItem>();

                    if (PaletteType.ToLower() == "stege")
                    {
                        sizes3d = GblVal.listsizes3d;
                    }
                    else if (PaletteType.ToLower() == "ränna")
                    {
                        sizes3d = GblVal.listsizesranna3d;

                    }
                    else if (PaletteType.ToLower() == "trådstege")
                    {
                        sizes3d = GblVal.listsizestrade3d;

                    }
                    else if (PaletteType.ToLower() == "fbk")
                    if (radioTyp1.Checked) 
                        sizes3d = GblVal.listsizesfbk3d;
                        else
                        sizes3d = GblVal.listsizesfbk3dtyp2;
                    // The 2D/3D radio buttons decide which of the two lists a checked row is
                    // removed from; the other list passes through unchanged.
                    foreach (ListViewItem item in listSizes.CheckedItems)
                    {
                        if (radioButton2D.Checked)
                        {
                            string key = item.GetSubItemFirst().ToLower() + ':' + item.SubItems[2].Text.ToLower() + ':' + "2d" + ':' + item.SubItems[3].Text.ToLower();



                            // FirstOrDefault yields the default value when no stored item has this
                            // Id, and Remove with that value removes nothing unless the list holds
                            // an equal entry.
                            var val = sizes2d.Where(v => v.Id == (Guid)item.Tag).FirstOrDefault();
                            sizes2d.Remove(val);


                        }

                        else
                        {
                            if (radioButton3D.Checked)
                            {
                                // In 3D mode SubItems[2] must hold two parts joined by '-', since
                                // index 1 of the split is read. Text without '-' throws
                                // IndexOutOfRangeException before anything is removed.
                                string key = item.GetSubItemFirst().ToLower() + ':' + item.SubItems[2].Text.ToLower().Split('-')[0] + ':' + "3d" + ':' + item.SubItems[2].Text.ToLower().Split('-')[1] + ':' + item.SubItems[3].Text.ToLower();
                                var val = sizes3d.Where(v => v.Id == (Guid)item.Tag).FirstOrDefault();
                                sizes3d.Remove(val);
                            }

                        }
                    }

                    // Writes both lists back to the GblVal slots they came from, again using
                    // radioTyp1 for fbk, so those slots end up holding exactly the edited lists.
                    if (PaletteType.ToLower() == "stege")
                    {
                        GblVal.listsizes2d = sizes2d;
                        GblVal.listsizes3d = sizes3d;

                    }
                    else if (PaletteType.ToLower() == "ränna")
                    {
                        GblVal.listsizesranna2d = sizes2d;
                        GblVal.listsizesranna3d = sizes3d;

                    }
                    else if (PaletteType.ToLower() == "trådstege")
                    {
                        GblVal.listsizestrade2d = sizes2d;
                        GblVal.listsizestrade3d = sizes3d;


                    }
                    else if (PaletteType.ToLower() == "fbk")
                    {
                        if (radioTyp1.Checked)
                        {
                            GblVal.listsizesfbk2d = sizes2d;
                            GblVal.listsizesfbk3d = sizes3d;
                        }
                        else
                        {
                            GblVal.listsizesfbk2dtyp2 = sizes2d;
                            GblVal.listsizesfbk3dtyp2 = sizes3d;
                        }

                    }

                    // Runs once, after all removals and write-backs, so it sees the final lists.
                    LoadItems();
                }


            }
            else
                  if (PaletteType.ToLower() == "rör")
            {

                // Pipes use their own list view, listSizesC3DR, and a single 3D list in GblVal.
                if (listSizesC3DR.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Välj detalj att radera");
                    return;
                }

                else
                {
                    Systeminstallningen s = new Systeminstallningen();

                    DialogResult result = s.ShowDialog();
                    s.Dispose();

                    if (result == DialogResult.No)
                    {
                        s.Close();
                        return;
                    }


                    foreach (ListViewItem item in listSizesC3DR.CheckedItems)
                    {
                        string key = item.GetSubItemFirst().ToLower() + ':' + item.SubItems[2].Text.ToLower();



                        // Pipe rows are removed straight from GblVal.listsizespipe3d by their Tag
                        // Guid, with no separate write-back step.
                        var val = GblVal.listsizespipe3d.Where(v => v.Id == (Guid)item.Tag).FirstOrDefault();
                        GblVal.listsizespipe3d.Remove(val);
                    }



                    LoadItemsPipe();
                }
            }

            else

            {

                // Index 3 and every other index make the same empty check on listSizesC3D, so the
                // confirmation appears only once at least one row is checked.
                if (listComponents.SelectedIndex == 3)
                {
                    if (listSizesC3D.CheckedItems.Count == 0)
                    {
                        MessageBox.Show("Välj detalj att radera");
                        return;
                    }
                }

                else
                {
                    if (listSizesC3D.CheckedItems.Count == 0)
                    {
                        MessageBox.Show("Välj detalj att radera");
                        return;
                    }

                }

                Systeminstallningen s = new Systeminstallningen();

                DialogResult result = s.ShowDialog();
                s.Dispose();

                if (result == DialogResult.No)
                {
                    s.Close();
                    return;
                }

                // SelectedIndex 0 maps to listsizesbox3df, 1 to listsizescyl3df, 2 to
                // listsizesbox3d and 3 to listsizescyl3d, each followed by its own load method.
                // With any other index, such as -1, the dialog is still shown but no list changes.
                if (listComponents.SelectedIndex == 2)
                {
                    foreach (ListViewItem item in listSizesC3D.CheckedItems)
                    {
                        string key = item.GetSubItemFirst().ToLower() + ':' + item.SubItems[2].Text.ToLower() + ':' + item.SubItems[3].Text.ToLower();
                        var val = GblVal.listsizesbox3d.Where(v => v.Id == (Guid)item.Tag).FirstOrDefault();
                        GblVal.listsizesbox3d.Remove(val);
                    }
                    LoadItemsBox();
                }

                else if (listComponents.SelectedIndex == 3)
                {
                    foreach (ListViewItem item in listSizesC3D.CheckedItems)
                    {
                        string key = item.GetSubItemFirst().ToLower() + ':' + item.SubItems[2].Text.ToLower();


                        var val = GblVal.listsizescyl3d.Where(v => v.Id == (Guid)item.Tag).FirstOrDefault();

                        GblVal.listsizescyl3d.Remove(val);
                    }
                    LoadItemsCyl();
                }


                else if (listComponents.SelectedIndex == 0)
                {
                    foreach (ListViewItem item in listSizesC3D.CheckedItems)
                    {
                        string key = item.GetSubItemFirst().ToLower() + ':' + item.SubItems[2].Text.ToLower() + ':' + item.SubItems[3].Text.ToLower();

                        var val = GblVal.listsizesbox3df.Where(v => v.Id == (Guid)item.Tag).FirstOrDefault();
                        GblVal.listsizesbox3df.Remove(val);
                    }
                    LoadItemsBoxf();
                }
                else if (listComponents.SelectedIndex == 1)
                {
                    foreach (ListViewItem item in listSizesC3D.CheckedItems)
                    {
                        string key = item.GetSubItemFirst().ToLower() + ':' + item.SubItems[2].Text.ToLower() + ':' + item.SubItems[3].Text.ToLower();

                        var val = GblVal.listsizescyl3df.Where(v => v.Id == (Guid)item.Tag).FirstOrDefault();
                        GblVal.listsizescyl3df.Remove(val);
                    }
                    LoadItemsCylf();
                }
            }
        }
        /// <summary>
        /// Menu handler for insertion. It cancels running commands and, when sender is non-null,
        /// hands off to execute, which sends the Escapes again before queueing the insert call.
        /// </summary>
        private void executeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true, false, false);


            if (sender == null) return;

            execute();


        }
        /// <summary>
        /// Builds one AutoLISP expression from the first selected row and queues it with
        /// SendStringToExecute (activate, no wrap-up of an inactive document, no echo). The
        /// trailing space after the closing parenthesis submits the expression at the command line.
        /// Dimension texts are spliced in unquoted, so they must read as LISP numbers, while type
        /// texts are wrapped in double quotes.
        /// </summary>
        private void execute()
        {
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("\x1B\x1B", true, false, false);


            if (PaletteType.ToLower() == "stege" ||
                PaletteType.ToLower() == "ränna" ||
                PaletteType.ToLower() == "trådstege" ||
               PaletteType.ToLower() == "fbk")
            {
                // Only SelectedItems[0] is used, even when several rows are selected; deletion
                // works from the checkboxes instead.
                if (listSizes.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Välj detalj att utföra");
                    return;
                }
                if ((listSizes.SelectedItems.Count == 0)) return;
               
                // SubItems[1] holds the size as '<dims>-<count>' (GetSubItemFirst leaves out the
                // " (n)" of a repeat), where dims is the width in 2D
                // and '<width>x<height>' in 3D. For example, 2D "300-2" gives width 300 and count
                // 2, and 3D "300x60-2" gives width 300, height 60 and count 2.
                string[] dimensions = listSizes.SelectedItems[0].GetSubItemFirst().Split('-');
                
                string type = listSizes.SelectedItems[0].SubItems[2].Text;

                 string userText = listSizes.SelectedItems[0].SubItems[3].Text;

                string type3d = radioButton2D.Checked ? "2D" : "3D";

                string type3dvar = string.Empty;

                if (type3d == "3D")
                {
                    // In 3D, SubItems[2] is '<type>-<variant>': the variant becomes a quoted
                    // string argument and the part before '-' names the function. With "T-X" the
                    // name segment is "t" and the argument is "X" in quotes.
                    type3dvar = listSizes.SelectedItems[0].SubItems[2].Text.Split('-')[1];
                }

                string width = type3d == "2D" ? dimensions[0].Trim() : dimensions[0].Trim().Split('x')[0].Trim();

                // fbk rows always insert a count of 1, so their size text needs no '-<count>'
                // part. Other kinds require it, or dimensions[1] throws.
                string count = PaletteType.ToLower() == "fbk" ? "1" : dimensions[1].Trim();

                string heights = string.Empty;

                string type3dvarstring = string.Empty;

                if (radioButton3D.Checked)
                {
                    heights = dimensions[0].Trim().Split('x')[1].Trim();
                    type3dvarstring = "\"" + type3dvar + "\"";
                }
                else
                {
                    // 2D calls pass height 0 and the LISP symbol nil in place of the variant
                    // string.
                    heights = "0";
                    type3dvarstring = "nil";
                }
                // Maps the palette kind to the name segment of the LISP function. The two kinds
                // spelled with non-ASCII letters become "Ranna" and "trade".
                string lispTypeName = string.Empty;

                if (PaletteType.ToLower() == "stege")
                {
                    lispTypeName = "Stege";
                }
                else if (PaletteType.ToLower() == "ränna")
                {
                    lispTypeName = "Ranna";
                }
                else if (PaletteType.ToLower() == "trådstege")
                {
                    lispTypeName = "trade";
                }
                else if (PaletteType.ToLower() == "fbk")
                {
                    lispTypeName = "FBK";
                }

                // fbk type 2 (radioTyp2) calls the _arg4 variant of the function and every other
                // case calls _arg, with the same argument list.
                if (lispTypeName.ToLower() == "fbk")
                {
                    if (radioButton2D.Checked)
                    {
                        if (radioTyp2.Checked)
                        {
                            // The type is lowercased before "höger" and "vänster" are replaced, so
                            // the function names stay ASCII. For example, fbk, 2D, type 2, type
                            // "Höger", size "400" and SubItems[3] "A" send (c:EL_FBK_Hoger_arg4
                            // "2D" 400 1 0 nil "A").
                            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:EL_" + lispTypeName + "_" + type.ToLower().Replace("höger", "Hoger").Replace("vänster", "Vanster") + "_arg4 \"" + type3d + "\" " + width + " " + count + " " + heights + " " + type3dvarstring + " \"" + userText + "\") ", true, false, false);

                        }
                        else
                        {
                            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:EL_" + lispTypeName + "_" + type.ToLower().Replace("höger", "Hoger").Replace("vänster", "Vanster") + "_arg \"" + type3d + "\" " + width + " " + count + " " + heights + " " + type3dvarstring + " \"" + userText + "\") ", true, false, false);

                        }
                    }
                    else
                    {
                        if (radioTyp2.Checked)
                        {
                            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:EL_" + lispTypeName + "_" + type.Split('-')[0].ToLower().Replace("höger", "Hoger").Replace("vänster", "Vanster") + "_arg4 \"" + type3d + "\" " + width + " " + count + " " + heights + " " + type3dvarstring + " \"" + userText + "\") ", true, false, false);
                        
                        }
                        else
                            Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:EL_" + lispTypeName + "_" + type.Split('-')[0].ToLower().Replace("höger", "Hoger").Replace("vänster", "Vanster") + "_arg \"" + type3d + "\" " + width + " " + count + " " + heights + " " + type3dvarstring + " \"" + userText + "\") ", true, false, false);
                        }
                }
                else
                {
                    // For non-fbk kinds, 2D uses the whole lowercased type text as the name
                    // segment and 3D uses only the part before '-'.
                    if (radioButton2D.Checked)
                    {
                        // For example, stege in 2D with type "Vänster", size "300-2" and
                        // SubItems[3] "B" sends (c:EL_Stege_Vanster_arg "2D" 300 2 0 nil "B").
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:EL_" + lispTypeName + "_" + type.ToLower().Replace("höger", "Hoger").Replace("vänster", "Vanster") + "_arg \"" + type3d + "\" " + width + " " + count + " " + heights + " " + type3dvarstring + " \"" + userText + "\") ", true, false, false);

                    }
                    else
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:EL_" + lispTypeName + "_" + type.Split('-')[0].ToLower().Replace("höger", "Hoger").Replace("vänster", "Vanster") + "_arg \"" + type3d + "\" " + width + " " + count + " " + heights + " " + type3dvarstring + " \"" + userText + "\") ", true, false, false);

                }

            }
            else if (PaletteType.ToLower() == "rör")
            {
                if (listSizesC3DR.SelectedItems.Count == 0)
                {
                    MessageBox.Show("Välj detalj att utföra");
                    return;
                }

                string type = listSizesC3DR.SelectedItems[0].SubItems[2].Text;
                string dia = listSizesC3DR.SelectedItems[0].GetSubItemFirst();
                // The diameter comes from SubItems[1] and the type from SubItems[2], so "110" and
                // "X" send (c:c3dpipearg 110 "X").
                Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:c3dpipearg  " + dia + " \"" + type + "\") ", true, false, false);
            }
            else
            {
              // Box and cylinder rows share listSizesC3D: indexes 2 and 0 are boxes (c3dboxarg,
              // c3dboxargf) and 3 and 1 are cylinders (c3dcylinderarg, c3dcylinderargf). Any other
              // index sends nothing.
              if (listComponents.SelectedIndex == 2)
                {


                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj detalj att utföra");
                        return;
                    }
                    if ((listSizesC3D.SelectedItems.Count == 0)) return;
                    // Box sizes are '<length>x<width>x<height>', so "600x400x200" sends 600 400
                    // 200 followed by the two quoted type texts. Fewer than three parts throws,
                    // and the parts are not trimmed.
                    string[] dimensions = listSizesC3D.SelectedItems[0].GetSubItemFirst().Split('x');
                    string type = listSizesC3D.SelectedItems[0].SubItems[2].Text;

                    string userText = listSizesC3D.SelectedItems[0].SubItems[3].Text;

                    string length = dimensions[0];
                    string width = dimensions[1];
                    string heights = dimensions[2];
               


                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:c3dboxarg  " + length + " " + width + " " + heights + " \"" + type + "\" \"" + userText + "\") ", true, false, false);
                    
                }
                else if (listComponents.SelectedIndex == 3)
                {
                  

                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj detalj att utföra");
                        return;
                    }
                    if ((listSizesC3D.SelectedItems.Count == 0)) return;
                    // Cylinder sizes are '<diameter>x<height>', so "150x300" sends diameter 150
                    // and height 300 to c3dcylinderarg.
                    string[] dimensions = listSizesC3D.SelectedItems[0].GetSubItemFirst().Split('x');
                    string type = listSizesC3D.SelectedItems[0].SubItems[2].Text;
                    string userText = listSizesC3D.SelectedItems[0].SubItems[3].Text;

                    string diameter = dimensions[0];
                    string heights = dimensions[1];
                    Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:c3dcylinderarg  " + diameter + " " + heights + " \"" + type + "\" \"" + userText + "\") ", true, false, false);

                }
               else if (listComponents.SelectedIndex == 0)
                {
                   
                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj detalj att utföra");
                        return;
                    }
                    if ((listSizesC3D.SelectedItems.Count == 0)) return;
                    // Uses the same box size layout as index 2 but calls c3dboxargf.
                    string[] dimensions = listSizesC3D.SelectedItems[0].GetSubItemFirst().Split('x');
                    string type = listSizesC3D.SelectedItems[0].SubItems[2].Text;
                    string userText = listSizesC3D.SelectedItems[0].SubItems[3].Text;

                    string length = dimensions[0];
                    string width = dimensions[1];
                    string heights = dimensions[2];
                 
                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:c3dboxargf  " + length + " " + width + " " + heights + " \"" + type + "\" \"" + userText + "\") ", true, false, false);
                    
                }


                else if (listComponents.SelectedIndex == 1)
                {
                   
                    if (listSizesC3D.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Välj detalj att utföra");
                        return;
                    }
                    if ((listSizesC3D.SelectedItems.Count == 0)) return;
                    // Uses the same cylinder size layout as index 3 but calls c3dcylinderargf.
                    string[] dimensions = listSizesC3D.SelectedItems[0].GetSubItemFirst().Split('x');
                    string type = listSizesC3D.SelectedItems[0].SubItems[2].Text;

                    string userText = listSizesC3D.SelectedItems[0].SubItems[3].Text;

                    string diameter = dimensions[0];
                    string heights = dimensions[1];

                        Application.DocumentManager.MdiActiveDocument.SendStringToExecute("(c:c3dcylinderargf  " + diameter + " " + heights + " \"" + type + "\" \"" + userText + "\") ", true, false, false);

                }
          
            }
        }

        private void pictureBox2D_Click(object sender, EventArgs e)
        {

        }
    }
}
