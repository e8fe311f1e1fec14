/*
 * Manages the palette's size lists: it switches the component family and preview picture, sets up
 * the right-click menu from the checked and selected rows, and handles bulk checking, a pop-up
 * delete chooser, column sorting and drag reordering. Each list view row holds a Guid in its Tag
 * that links it to a ComponentItem in one of the GblVal lists. The list is picked from PaletteType
 * (compared in lower case), the 2D/3D radio buttons, the typ radio buttons and the listComponents
 * index. After every sort or drop, reorderList writes the visible row order back into
 * SequenceNumber, so the global lists keep the order the user sees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using iutility;

namespace DalbeLor
{
    public partial class TypeViewerForm : UserControl
    {
        /// <summary>
        /// Double-clicking a row runs the same action as the Execute menu item.
        /// </summary>
        private void listSizesC3D_DoubleClick(object sender, EventArgs e)
        {
            execute();
        }
       
        private void listSizesC3D_SelectedIndexChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Indexes 0 and 2 show box parts with three dimensions (AxBxC), and 1 and 3 show cylinder
        /// parts with two (DxH). Indexes 0 and 1 load the "f" lists and 2 and 3 load the plain
        /// ones. The drag and sort handlers use the same index-to-list mapping, so the two must be
        /// changed together. With no selection (-1) nothing changes.
        /// </summary>
        private void listComponents_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (listComponents.SelectedIndex==2)
            {
                // Only the box layouts reset column 2's width. The cylinder branches leave it at
                // whatever width it had before.
                listSizesC3D.Columns[2].Width = 70;
                picture3DBox.Visible = true;
                picture3DCyl.Visible = false;
                listSizesC3D.Columns[1].Text = "Dimension AxBxC";
                LoadItemsBox();
            }
            else if (listComponents.SelectedIndex == 3)
            {
                picture3DBox.Visible = false;
                picture3DCyl.Visible = true;
                listSizesC3D.Columns[1].Text = "Dimension DxH";
                LoadItemsCyl();
            }
            else if (listComponents.SelectedIndex == 0)
            {
                listSizesC3D.Columns[2].Width = 70;
                picture3DBox.Visible = true;
                picture3DCyl.Visible = false;
                listSizesC3D.Columns[1].Text = "Dimension AxBxC";
                LoadItemsBoxf();
            }
            else if (listComponents.SelectedIndex == 1)
            {
                picture3DBox.Visible = false;
                picture3DCyl.Visible = true;
                listSizesC3D.Columns[1].Text = "Dimension DxH";
                LoadItemsCylf();
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, so this runs on either change. The four element lists are created empty if
        /// null, so later loads and reorders can rely on non-null lists.
        /// </summary>
        private void radioButton2Ddetaljer_CheckedChanged(object sender, EventArgs e)
        {
            if (GblVal.listsizesbox3d == null)
            {
                GblVal.listsizesbox3d = new List<ComponentItem>();
            }
            if (GblVal.listsizescyl3d == null)
            {
                GblVal.listsizescyl3d = new List<ComponentItem>();
            }
            if (GblVal.listsizesbox3df == null)
            {
                GblVal.listsizesbox3df = new List<ComponentItem>();
            }
            if (GblVal.listsizescyl3df == null)
            {
                GblVal.listsizescyl3df = new List<ComponentItem>();
            }
            // Layout for this mode: the ladder group box and the details panel are shown, and the
            // pipe, ladder-mode and 3D component groups are hidden.
            groupBoxPipe.Visible = false;
            LadderGroupBox.Visible = true;
            ladderModeGroup.Visible = false;
            group3DComp.Visible = false;
            detaljer3Dpanel.Visible = true;
            LoadBlockLibrary();
        }

        /// <summary>
        /// Only the two plain 3D lists are made non-null here. The "f" lists are created only by
        /// the 2D details handler.
        /// </summary>
        private void radioButton3Ddetaljer_CheckedChanged(object sender, EventArgs e)
        {
            if (GblVal.listsizesbox3d == null)
            {
                GblVal.listsizesbox3d = new List<ComponentItem>();
            }
            if (GblVal.listsizescyl3d == null)
            {
                GblVal.listsizescyl3d = new List<ComponentItem>();
            }
            groupBoxPipe.Visible = false;
            LadderGroupBox.Visible = true;
            ladderModeGroup.Visible = false;
            // This mode shows the 3D component group in place of the details panel.
            group3DComp.Visible = true;
            detaljer3Dpanel.Visible = false;
        }

        /// <summary>
        /// Loads the module at FilePath, takes the bitmap resource with the given ID, and returns
        /// it as a managed Bitmap. It returns null if the module or the bitmap cannot be loaded, or
        /// if any exception is thrown, because image is still null when the final return is
        /// reached.
        /// </summary>
        private Bitmap GetBitmapFromResources(string FilePath, int resourcesID)
        {
            Bitmap image = null;
            IntPtr library = IntPtr.Zero;
            IntPtr handleBitmap = IntPtr.Zero;
            try
            {
                library = NativeMethods.LoadLibrary(FilePath);

                if (!library.Equals(IntPtr.Zero))
                {
                    // The bitmap handle is only requested once the module handle is non-zero,
                    // because the resource is looked up inside that loaded module.
                    handleBitmap = NativeMethods.LoadBitmap(library, resourcesID);
                    if (!handleBitmap.Equals(IntPtr.Zero))
                    {
                        // Image.FromHbitmap builds a separate GDI+ bitmap, so the finally block
                        // can delete the GDI handle even when this image is returned.
                        image = Image.FromHbitmap(handleBitmap);
                    }
                    // Returning here still runs the finally block, so both native handles are
                    // released on the success path too.
                    return image;
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // The bitmap handle is released before the module it came from. Each handle is
                // released only if it was actually obtained.
                if (!handleBitmap.Equals(IntPtr.Zero))
                {
                    NativeMethods.DeleteObject(handleBitmap);
                }
                if (!library.Equals(IntPtr.Zero))
                {
                    NativeMethods.FreeLibrary(library);
                }
            }


            return image;
        }

        private void LoadBlockLibrary()
        {
        }
        private void detaljer2Dr3D_Enter(object sender, EventArgs e)
        {
        }

        private void TypeViewerForm_Resize(object sender, EventArgs e)
        {
        }

        private void listSizes_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void listSizesC3D_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
        }

        private void listSizesC3D_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {

        }

        /// <summary>
        /// The pipe list's double-click does the same as the other lists and runs execute().
        /// </summary>
        private void listSizesC3DR_DoubleClick(object sender, EventArgs e)
        {
            execute();
        }




        /// <summary>
        /// Shows a modal "Radera" chooser listing items with check boxes and returns the button the
        /// user pressed. checklist is replaced with the checked entries whatever the result, so a
        /// caller must test for DialogResult.OK before acting on it.
        /// </summary>
        private DialogResult ShowInputDeleteDialog(ref List<string> checklist, string[] items)
        {
            // The client area is 300 by 270. The list fills the top (290 by 223 at 5,5), and the
            // two 75-wide buttons sit at y 239, with OK at x 140 and Cancel at x 220.
            System.Drawing.Size size = new System.Drawing.Size(300, 270);
            Form inputBox = new Form();

            inputBox.TopMost = true;
            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Radera";

            CheckedListBox checklb = new CheckedListBox();
            checklb.Size = new System.Drawing.Size(size.Width - 10, 223);
            // CheckOnClick lets one click toggle a check box instead of first selecting the row.
            checklb.CheckOnClick = true;
            checklb.Location = new System.Drawing.Point(5, 5);
            checklb.Name = "SettingName";
            checklb.Items.AddRange(items);
            inputBox.Controls.Add(checklb);

            Button okButton = new Button();
            okButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 239);
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 239);
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            inputBox.Controls.Add(cancelButton);

            // AcceptButton and CancelButton map Enter and Esc to OK and Cancel. With ControlBox
            // off there is no title-bar close button, so these buttons are the only way out.
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;
            inputBox.StartPosition = FormStartPosition.CenterScreen;
            inputBox.ControlBox = false;

            DialogResult result = inputBox.ShowDialog();

            // The Cast works because the list was filled from a string array. Entries of any other
            // type would make it throw.
            checklist = checklb.CheckedItems.Cast<string>().ToList();
            inputBox.Dispose();

            return result;
        }
        /// <summary>
        /// A right click sets which context menu items are enabled, based on this list's checked
        /// and selected rows. Any checked row enables Delete. More than one checked row disables
        /// Execute and Modify. With nothing checked, Execute and Modify follow whether a row is
        /// selected. One checked row with no selection leaves Execute and Modify as the previous
        /// right click set them.
        /// </summary>
        private void listSizes_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (listSizes.CheckedItems.Count != 0)
                {
                    toolStripMenuItemDelete.Enabled = true;

                    if (listSizes.CheckedItems.Count > 1)
                    {
                        executeToolStripMenuItem.Enabled = false;
                        toolStripMenuItemModify.Enabled = false; // this is required since select list is independent from checked list
                    }
                }
                else
                {
                    toolStripMenuItemDelete.Enabled = false;

                    if (listSizes.SelectedItems.Count != 0)
                    {
                        executeToolStripMenuItem.Enabled = true;
                        toolStripMenuItemModify.Enabled = true;
                    }
                    else
                    {
                        executeToolStripMenuItem.Enabled = false;
                        toolStripMenuItemModify.Enabled = false;
                    }
                }

                // One checked row that is also the only selected row turns on all three items,
                // overriding the branches above. Example: 1 checked and 1 selected gives Delete,
                // Execute and Modify enabled.
                if (listSizes.CheckedItems.Count == 1 && listSizes.SelectedItems.Count == 1)
                {
                    toolStripMenuItemDelete.Enabled = true;
                    executeToolStripMenuItem.Enabled = true; // this is required since select list is independent from checked list
                    toolStripMenuItemModify.Enabled = true;  // this is required since select list is independent from checked list

                }
            }
        }

        /// <summary>
        /// Same menu rules as for listSizes, applied to the pipe list view.
        /// </summary>
        private void listSizesC3DR_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (listSizesC3DR.CheckedItems.Count != 0)
                {
                    toolStripMenuItemDelete.Enabled = true;

                    if (listSizesC3DR.CheckedItems.Count > 1)
                    {
                        executeToolStripMenuItem.Enabled = false;
                        toolStripMenuItemModify.Enabled = false; // this is required since select list is independent from checked list
                    }
                }
                else
                {
                    toolStripMenuItemDelete.Enabled = false;

                    if (listSizesC3DR.SelectedItems.Count != 0)
                    {
                        executeToolStripMenuItem.Enabled = true;
                        toolStripMenuItemModify.Enabled = true;
                    }
                    else
                    {
                        executeToolStripMenuItem.Enabled = false;
                        toolStripMenuItemModify.Enabled = false;
                    }
                }

                if (listSizesC3DR.CheckedItems.Count == 1 && listSizesC3DR.SelectedItems.Count == 1)
                {
                    toolStripMenuItemDelete.Enabled = true;
                    executeToolStripMenuItem.Enabled = true; // this is required since select list is independent from checked list
                    toolStripMenuItemModify.Enabled = true;  // this is required since select list is independent from checked list

                }
            }
        }
        /// <summary>
        /// Same menu rules as for listSizes, applied to the element list view.
        /// </summary>
        private void listSizesC3D_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (listSizesC3D.CheckedItems.Count != 0)
                {
                    toolStripMenuItemDelete.Enabled = true;

                    if (listSizesC3D.CheckedItems.Count > 1)
                    {
                        executeToolStripMenuItem.Enabled = false;
                        toolStripMenuItemModify.Enabled = false; // this is required since select list is independent from checked list
                    }
                }
                else
                {
                    toolStripMenuItemDelete.Enabled = false;

                    if (listSizesC3D.SelectedItems.Count != 0)
                    {
                        executeToolStripMenuItem.Enabled = true;
                        toolStripMenuItemModify.Enabled = true;
                    }
                    else
                    {
                        executeToolStripMenuItem.Enabled = false;
                        toolStripMenuItemModify.Enabled = false;
                    }
                }

                if (listSizesC3D.CheckedItems.Count == 1 && listSizesC3D.SelectedItems.Count == 1)
                {
                    toolStripMenuItemDelete.Enabled = true;
                    executeToolStripMenuItem.Enabled = true; // this is required since select list is independent from checked list
                    toolStripMenuItemModify.Enabled = true;  // this is required since select list is independent from checked list

                }
            }
        }
        /// <summary>
        /// Checks every row in all three size lists, including lists that are hidden at the moment.
        /// </summary>
        private void väljAllaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listSizes.Items)
            {
                item.Checked = true;
            }
            foreach (ListViewItem item in listSizesC3D.Items)
            {
                item.Checked = true;
            }
            foreach (ListViewItem item in listSizesC3DR.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Unchecks every row in all three size lists, hidden or not.
        /// </summary>
        private void väljBortAllaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listSizes.Items)
            {
                item.Checked = false;
            }
            foreach (ListViewItem item in listSizesC3D.Items)
            {
                item.Checked = false;
            }
            foreach (ListViewItem item in listSizesC3DR.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Flips the check state of each row on its own in all three lists. Example: 2 of 5 checked
        /// becomes the other 3 checked.
        /// </summary>
        private void väljInverteratToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listSizes.Items)
            {
                item.Checked = !item.Checked;
            }
            foreach (ListViewItem item in listSizesC3D.Items)
            {
                item.Checked = !item.Checked;
            }
            foreach (ListViewItem item in listSizesC3DR.Items)
            {
                item.Checked = !item.Checked;
            }
        }

        /// <summary>
        /// Copies the list view's row order into SequenceNumber, starting at 1, and renumbers the
        /// first column to match. The first pass moves every entry to Count+i+1, which is above any
        /// visible position. Entries that have no row in the view therefore stay after the visible
        /// ones, in their old relative order. Example: 4 entries, 3 shown. The first pass sets 5 to
        /// 8, the shown ones get 1 to 3, and the hidden one keeps its value from 5 to 8.
        /// </summary>
        private void reorderList(ListView lv, List<ComponentItem> list)
        {
            for(int i = 0; i < list.Count; i++)
            {
                list[i].SequenceNumber = list.Count+i+1;
            }

            for (int i = 0; i < lv.Items.Count; i++)
            {
                ListViewItem item = lv.Items[i];
                // Every row's Tag must hold a Guid, or this cast throws. A Guid with no matching
                // entry only renumbers the row text.
                Guid id = (Guid)item.Tag;
                // This is a linear search for each row, so the work grows with rows times entries.
                ComponentItem c = list.Where(v => v.Id == id).FirstOrDefault();
                if (c != null)
                {
                    c.SequenceNumber = i+1;
                }
                item.SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Runs after a row has been dropped and stores the list view's new order in the global
        /// list for the current palette and component index.
        /// </summary>
        private void listSizesC3DR_DragDrop(object sender, DragEventArgs e)
        {
            if (PaletteType.ToLower() == "el detaljer")
            {
                if (listComponents.SelectedIndex == 2)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3d);
                }
                else if (listComponents.SelectedIndex == 3)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3d);
                }
                else if (listComponents.SelectedIndex == 0)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3df);
                }
                else if (listComponents.SelectedIndex == 1)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3df);
                }
            }
            else if (PaletteType.ToLower() == "rör")
            {
                reorderList(listSizesC3DR, GblVal.listsizespipe3d);
            }
        }

        /// <summary>
        /// For the element palette, stores the dropped order using the same index-to-list mapping
        /// as listComponents_SelectedIndexChanged_1.
        /// </summary>
        private void listSizesC3D_DragDrop(object sender, DragEventArgs e)
        {
            if (PaletteType.ToLower() == "el detaljer")
            {
                if (listComponents.SelectedIndex == 2)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3d);
                }
                else if (listComponents.SelectedIndex == 3)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3d);
                }
                else if (listComponents.SelectedIndex == 0)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3df);
                }
                else if (listComponents.SelectedIndex == 1)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3df);
                }
            }
        }

        /// <summary>
        /// Each ladder-type palette has separate 2D and 3D lists. For "fbk", radioTyp1 picks the
        /// typ1 list and any other state picks typ2. If neither the 2D nor the 3D button is
        /// checked, nothing is stored.
        /// </summary>
        private void listSizes_DragDrop(object sender, DragEventArgs e)
        {
            if (PaletteType.ToLower() == "stege")
            {
                if (radioButton2D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizes2d);
                }
                else if (radioButton3D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizes3d);
                }
            }
            else if (PaletteType.ToLower() == "ränna")
            {
                if (radioButton2D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizesranna2d);
                }
                else if (radioButton3D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizesranna3d);
                }
            }
            else if (PaletteType.ToLower() == "trådstege")
            {
                if (radioButton2D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizestrade2d);
                }
                else if (radioButton3D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizestrade3d);
                }
            }
            else if (PaletteType.ToLower() == "fbk")
            {
                if (radioButton2D.Checked)
                {
                    if (radioTyp1.Checked) reorderList(listSizes, GblVal.listsizesfbk2d);
                    else reorderList(listSizes, GblVal.listsizesfbk2dtyp2);

                }
                else if (radioButton3D.Checked)
                {
                    if (radioTyp1.Checked) reorderList(listSizes, GblVal.listsizesfbk3d);
                    else reorderList(listSizes, GblVal.listsizesfbk3dtyp2);
                }
            }
        }

        /// <summary>
        /// Sorts the rows of MyListView by column Index and rebuilds the items from a DataTable.
        /// Column 1 is sorted numerically by its dimensions, and every other column is sorted as
        /// text under its header name. Sorting the same column again flips the direction. A
        /// different column always starts descending. The list must have at least one row, which
        /// the ColumnClick callers check before calling.
        /// </summary>
        public void SortListView(ListView MyListView, int Index)
        {
            DataTable dt = new DataTable();
            foreach (ColumnHeader column in MyListView.Columns)
            {
                // Each header text becomes a column name, so two headers with the same text would
                // make Add throw.
                dt.Columns.Add(column.Text);
            }
            // The dimension count comes from the first row only. Column 1 text is cut at the first
            // space and split on 'x'. Example: "300x60 mm" gives ["300","60"], which adds Dim1 and
            // Dim2.
            string[] dims = MyListView.Items[0].SubItems[1].Text.Split(new char[] { ' ' })[0].Split(new char[] { 'x' });
            if (dims.Length == 1)
            {
                dt.Columns.Add("Dim1", typeof(double));
            }
            else if (dims.Length == 2)
            {
                dt.Columns.Add("Dim1", typeof(double));
                dt.Columns.Add("Dim2", typeof(double));
            }
            else if (dims.Length == 3)
            {
                dt.Columns.Add("Dim1", typeof(double));
                dt.Columns.Add("Dim2", typeof(double));
                dt.Columns.Add("Dim3", typeof(double));
            }
            // A hidden Id column carries each row's Guid through the sort so the Tag can be
            // restored.
            dt.Columns.Add("Id", typeof(Guid));
            foreach (ListViewItem rows in MyListView.Items)
            {
                DataRow dr = dt.NewRow();
                for (int n = 0; n < MyListView.Columns.Count; n++)
                {
                    if (n == 0)
                    {
                        // The row number is stored zero-padded to four digits so a text sort keeps
                        // numeric order. Example: 7 becomes "0007" and sorts before "0012".
                        dr[n] = Convert.ToInt32(rows.Text).ToString("0000");
                    }
                    else
                    {
                        if (MyListView.Columns[n].Text.ToLower() == "position")
                        {
                            // The accented word is stored unaccented while sorting and turned back
                            // when the rows are rebuilt, so the displayed text does not change.
                            dr[n] = rows.SubItems[n].Text.Replace("Överkant", "Overkant");
                        }
                        else
                        {
                            dr[n] = rows.SubItems[n].Text;
                        }
                        if (n == 1)
                        {
                            if (dims.Length == 1)
                            {
                                dr["Dim1"] = Convert.ToDouble(rows.SubItems[n].Text.Split(new char[] { ' ' })[0]);
                            }
                            else if (dims.Length == 2)
                            {
                                dr["Dim1"] = Convert.ToDouble(rows.SubItems[n].Text.Split(new char[] { ' ' })[0].Split(new char[] { 'x' })[0]);
                                dr["Dim2"] = Convert.ToDouble(rows.SubItems[n].Text.Split(new char[] { ' ' })[0].Split(new char[] { 'x' })[1]);
                            }
                            else if (dims.Length == 3)
                            {
                                dr["Dim1"] = Convert.ToDouble(rows.SubItems[n].Text.Split(new char[] { ' ' })[0].Split(new char[] { 'x' })[0]);
                                dr["Dim2"] = Convert.ToDouble(rows.SubItems[n].Text.Split(new char[] { ' ' })[0].Split(new char[] { 'x' })[1]);
                                dr["Dim3"] = Convert.ToDouble(rows.SubItems[n].Text.Split(new char[] { ' ' })[0].Split(new char[] { 'x' })[2]);
                            }
                        }
                    }
                }
                dr["Id"] = (Guid)rows.Tag;
                dt.Rows.Add(dr);
            }
            // LastCol and LastSort are fields kept between calls, and they drive the direction
            // toggle. A null or empty LastSort counts as ascending, so the first sort on a column
            // is descending.
            string sort = string.Empty;
            if (LastCol == Index)
            {
                if (LastSort == "ASC" || LastSort == string.Empty || LastSort == null)
                {
                    sort = "DESC";
                    LastSort = "DESC";
                }
                else
                {
                    sort = "ASC";
                    LastSort = "ASC";
                }
            }
            else
            {
                sort = "DESC";
                LastSort = "DESC";
            }
            LastCol = Index;
            // The items are cleared before the rebuild. The data lives on only in dt until the
            // loop below adds it back.
            MyListView.Items.Clear();
            // Dimension sorting compares Dim1 first, then Dim2 and Dim3, all in the same
            // direction. Example: descending puts 300x100 before 300x60 before 200x100.
            if (Index == 1)
            {
                if (dims.Length == 1)
                {
                    dt.DefaultView.Sort = "Dim1 " + sort + "";
                }
                else if (dims.Length == 2)
                {

                    dt.DefaultView.Sort = "Dim1 " + sort + ",Dim2 " + sort + "";
                }
                else if (dims.Length == 3)
                {
                    dt.DefaultView.Sort = "Dim1 " + sort + ",Dim2 " + sort + ",Dim3 " + sort + "";
                }

            }
            else
            {
                dt.DefaultView.Sort = MyListView.Columns[Index].Text + " " + sort + "";
            }
            // ToTable copies the view's rows into a new table in sorted order, so the loop reads
            // them sorted.
            dt = dt.DefaultView.ToTable();
            foreach (DataRow rows in dt.Rows)
            {
                ListViewItem item = new ListViewItem();
                List<string> val = new List<string>();
                // The helper dimension columns are removed on the first pass through the loop.
                // Later passes find them gone, and the remaining columns are the list view columns
                // followed by Id.
                if (dt.Columns.Contains("Dim1"))
                {
                    dt.Columns.Remove("Dim1");
                }
                if (dt.Columns.Contains("Dim2"))
                {
                    dt.Columns.Remove("Dim2");
                }
                if (dt.Columns.Contains("Dim3"))
                {
                    dt.Columns.Remove("Dim3");
                }
                // Count - 1 leaves out Id, the last column. It goes back into the Tag below
                // instead of into a visible sub-item.
                for (int n = 0; n < dt.Columns.Count - 1; n++)
                {
                    if (n == 0)
                    {
                        // Parsing back to an int removes the zero padding, so "0007" shows as "7".
                        item.Text = Convert.ToInt32(rows[n].ToString()).ToString();
                    }
                    else
                    {
                        if (n < MyListView.Columns.Count)
                        {

                            if ((MyListView.Columns[n].Text.ToLower() == "position"))
                            {
                                val.Add(rows[n].ToString().Replace("Overkant", "Överkant"));
                            }
                            else
                            {
                                val.Add(rows[n].ToString());
                            }
                        }
                        else
                        {
                            val.Add(rows[n].ToString());
                        }
                    }
                }
                item.Tag = rows["Id"];
                item.SubItems.AddRange(val.ToArray());
                MyListView.Items.Add(item);
            }
        }
        /// <summary>
        /// Column 0 (the row number) is not sortable. After sorting, the new order is written to
        /// the same global list the drag handler would pick, so sequence numbers follow the
        /// display.
        /// </summary>
        private void listSizes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0 || listSizes.Items.Count == 0) return;
            SortListView(listSizes, e.Column);
            if (PaletteType.ToLower() == "stege")
            {
                if (radioButton2D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizes2d);
                }
                else if (radioButton3D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizes3d);
                }
            }
            else if (PaletteType.ToLower() == "ränna")
            {
                if (radioButton2D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizesranna2d);
                }
                else if (radioButton3D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizesranna3d);
                }
            }
            else if (PaletteType.ToLower() == "trådstege")
            {
                if (radioButton2D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizestrade2d);
                }
                else if (radioButton3D.Checked)
                {
                    reorderList(listSizes, GblVal.listsizestrade3d);
                }
            }
            else if (PaletteType.ToLower() == "fbk")
            {
                if (radioButton2D.Checked)
                {
                    if (radioTyp1.Checked) reorderList(listSizes, GblVal.listsizesfbk2d);
                    else reorderList(listSizes, GblVal.listsizesfbk2dtyp2);

                }
                else if (radioButton3D.Checked)
                {
                    if (radioTyp1.Checked) reorderList(listSizes, GblVal.listsizesfbk3d);
                    else reorderList(listSizes, GblVal.listsizesfbk3dtyp2);

                }
            }
        }

        /// <summary>
        /// The pipe list is sorted, and then the matching global list's sequence numbers are
        /// updated from the new order.
        /// </summary>
        private void listSizesC3DR_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0 || listSizesC3DR.Items.Count == 0) return;
            SortListView(listSizesC3DR, e.Column);
            if (PaletteType.ToLower() == "el detaljer")
            {
                if (listComponents.SelectedIndex == 2)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3d);
                }
                else if (listComponents.SelectedIndex == 3)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3d);
                }
                else if (listComponents.SelectedIndex == 0)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3df);
                }
                else if (listComponents.SelectedIndex == 1)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3df);
                }
            }
            else if (PaletteType.ToLower() == "rör")
            {
                reorderList(listSizesC3DR, GblVal.listsizespipe3d);
            }
        }

        /// <summary>
        /// Sorts the element list, then writes the order back using the listComponents
        /// index-to-list mapping.
        /// </summary>
        private void listSizesC3D_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0 || listSizesC3D.Items.Count == 0) return;
            SortListView(listSizesC3D, e.Column);
            if (PaletteType.ToLower() == "el detaljer")
            {
                if (listComponents.SelectedIndex == 2)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3d);
                }
                else if (listComponents.SelectedIndex == 3)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3d);
                }
                else if (listComponents.SelectedIndex == 0)
                {
                    reorderList(listSizesC3D, GblVal.listsizesbox3df);
                }
                else if (listComponents.SelectedIndex == 1)
                {
                    reorderList(listSizesC3D, GblVal.listsizescyl3df);
                }
            }
        }

        /// <summary>
        /// Hides every preview picture except the one for the current 2D/3D mode and "fbk" type,
        /// brings that one to the front, and reloads the items. Switching type raises
        /// CheckedChanged on both typ buttons, so this and radioTyp2_CheckedChanged both run and
        /// LoadItems is called twice per switch.
        /// </summary>
        private void radioTyp1_CheckedChanged(object sender, EventArgs e)
        {
            // 2D and 3D are checked separately. If neither is checked, no picture changes, but the
            // items are still reloaded.
            if (radioButton2D.Checked)
            {
                if (radioTyp1.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = true;
                    pictureBoxfbktyp12D.BringToFront();
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
  
                }
                if (radioTyp2.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = true;
                    pictureBoxfbk2DTyp2.BringToFront();
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                  
                }

            }
            if (radioButton3D.Checked)
            {
                if (radioTyp1.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = true;
                    pictureBoxTyp13D.BringToFront();
                    pictureBoxTyp23D.Visible = false;
                }
                if (radioTyp2.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = true;
                }
            }
            LoadItems();
        }

        /// <summary>
        /// Does exactly what radioTyp1_CheckedChanged does. The picture shown depends only on the
        /// current checked states, not on which button raised the event.
        /// </summary>
        private void radioTyp2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2D.Checked)
            {
                if (radioTyp1.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = true;
                    pictureBoxfbktyp12D.BringToFront();
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                }
                if (radioTyp2.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = true;
                    pictureBoxfbk2DTyp2.BringToFront();
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                }

            }
            if (radioButton3D.Checked)
            {
                if (radioTyp1.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = true;
                    pictureBoxTyp13D.BringToFront();
                    pictureBoxTyp23D.Visible = false;
                }
                if (radioTyp2.Checked)
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = true;
                }
            }
            LoadItems();
        }

        /// <summary>
        /// Disposes the designer's components container and then the base control. Any exception
        /// from either step is caught and dropped, so Dispose never throws to its caller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {

            }
        }
    }

}
