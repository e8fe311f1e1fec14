/*
 * Fills one of three ListViews with component sizes taken from static GblVal lists. The list is
 * chosen by PaletteType, the 2D/3D radio button and, for the fbk type, a second radio button; box,
 * cylinder and pipe loaders use fixed lists. Every loader shows its own ListView, hides the other
 * two, clears it, sorts a copy of its source by SequenceNumber and splits each ItemString on
 * colons into columns. Rows are numbered from one in insertion order, and GetNumberOfItems counts
 * matching rows already added to give a repeat its " (n)" suffix. Each row keeps its
 * ComponentItem.Id in Tag.
 */
using iutility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DalbeLor
{
    public partial class TypeViewerForm : UserControl
    {
        /// <summary>
        /// Rebuilds listSizes for the current PaletteType and radio button state; since the
        /// ListView is cleared first, calling it again after those change replaces every row.
        /// </summary>
        public void LoadItems()
        {
            // After any loader exactly one of the three ListViews is visible; this one uses the
            // four-column listSizes.
            listSizesC3D.Visible = false;
            listSizes.Visible = true;
            listSizesC3DR.Visible = false;
            listSizes.Items.Clear();
            // Starting from an empty list means an unknown PaletteType matches no branch and
            // leaves an empty ListView. A GblVal list that is picked is used as it is, so it must
            // not be null, because comp.Count reads it.
            List<ComponentItem> comp = new List<ComponentItem>();
            if (radioButton2D.Checked)
            {
                // PaletteType is lowered before each comparison, so "Stege" and "STEGE" pick the
                // same list; nothing else is normalised, so extra spaces or other spellings match
                // no branch.
                if (PaletteType.ToLower() == "stege")
                {
                    comp = GblVal.listsizes2d;
                }
                else if (PaletteType.ToLower() == "ränna")
                {
                    comp = GblVal.listsizesranna2d;
                }
                else if (PaletteType.ToLower() == "trådstege")
                {
                    comp = GblVal.listsizestrade2d;
                }
                else if (PaletteType.ToLower() == "fbk")
                {
                    // For fbk, radioTyp1 selects the first variant list and any other state of
                    // that button selects the typ2 list.
                    if(radioTyp1.Checked)
                        comp = GblVal.listsizesfbk2d;
                    else
                        comp = GblVal.listsizesfbk2dtyp2;
                }
            }
            else
            {
                // Same type-to-list mapping as the 2D branch, used whenever radioButton2D is not
                // checked.
                if (PaletteType.ToLower() == "stege")
                {
                    comp = GblVal.listsizes3d;
                }
                else if (PaletteType.ToLower() == "ränna")
                {
                    comp = GblVal.listsizesranna3d;
                }
                else if (PaletteType.ToLower() == "trådstege")
                {
                    comp = GblVal.listsizestrade3d;
                }
                else if (PaletteType.ToLower() == "fbk")
                {
                    if (radioTyp1.Checked)
                        comp = GblVal.listsizesfbk3d;
                    else
                        comp = GblVal.listsizesfbk3dtyp2;
                }
            }
            // The count is taken before sorting; the sorted copy holds the same number of items,
            // so the loop bound still fits.
            int no = comp.Count;
            // OrderBy builds a new list, so the shared GblVal list keeps its own order; the sort
            // is stable, so items with equal SequenceNumber keep their stored relative order.
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                // ItemString is colon-separated: part 0 is the size text, part 1 the justification
                // and part 2 a marker. Fewer than three parts makes the index throw
                // IndexOutOfRangeException. For example "X:L:2D" gives size "X", justification "L"
                // and empty user text.
                string itemstring = comp[i].ItemString.Split(':')[0];
                string justification = comp[i].ItemString.Split(':')[1];
                string ph = comp[i].ItemString.Split(':')[2];
                string just2 = string.Empty;
                string usertext = string.Empty;
                Guid id=comp[i].Id;
                // A marker containing 3D in any case means part 3 holds a second justification and
                // an optional fifth part holds the user text. "X:L:3D:T:note" shows justification
                // "L-T" and user text "note", while "X:L:3D:T" leaves the user text empty; a 3D
                // marker with only three parts throws at part 3.
                if (ph.ToUpper().Contains("3D"))
                {
                    ph = comp[i].ItemString.Split(':')[2];
                    just2 = comp[i].ItemString.Split(':')[3];
                    if (comp[i].ItemString.Split(':').Length == 5)
                    {
                        usertext = comp[i].ItemString.Split(':').Last();
                    }
                }
                else
                {
                    // Without a 3D marker the user text is taken only when there are exactly four
                    // parts, so "X:L:2D:note" shows "note" while three parts, or five and more,
                    // leave it empty.
                    if (comp[i].ItemString.Split(':').Length == 4)
                    {
                        usertext = comp[i].ItemString.Split(':').Last();
                    }

                }
                bool exists = false;
                for (int k = 0; k < listSizes.Items.Count; k++)
                {
                    if (ph.ToUpper().Contains("3D"))
                    {
                        if (listSizes.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower()&& listSizes.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() + "-" + just2.ToLower() && listSizes.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }
                    else
                    {
                        if (listSizes.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizes.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizes.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }

                }
                if (!exists)
                {
                    ListViewItem li = null;
                    // just2 is empty for non-3D items and also for a 3D item whose fourth part is
                    // empty, so such a row shows the justification alone rather than "L-".
                    if (string.IsNullOrEmpty(just2))
                    {
                        // The first column is the row's position counted from one when it is
                        // added. GetNumberOfItems runs before Add, so it counts only earlier rows:
                        // with no earlier match the size text stays plain, and with one earlier
                        // match it becomes "X (1)".
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification, usertext), justification, usertext });
                    }
                    else
                    {
                        // In 3D rows the combined justification-just2 text is both shown in column
                        // 2 and passed to GetNumberOfItems, so repeats are counted against the
                        // same combined text that earlier 3D rows hold in column 2.
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification + "-" + just2, usertext), justification + "-" + just2, usertext });

                    }
                    // Repeated entries share the same visible texts apart from the suffix, so the
                    // Id in Tag is what ties each row to its own ComponentItem.
                    li.Tag = id;
                    listSizes.Items.Add(li);
                }
                else
                {
                    ListViewItem li = null;
                    if (string.IsNullOrEmpty(just2))
                    {
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification, usertext), justification, usertext });
                    }
                    else
                    {
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification + "-" + just2, usertext), justification + "-" + just2, usertext });

                    }
                    li.Tag = id;
                    listSizes.Items.Add(li);
                }


            }


            

        }

        /// <summary>
        /// Loads the box list into listSizesC3D with four columns (number, size text with suffix,
        /// justification, user text) and has no 2D/3D choice.
        /// </summary>
        public void LoadItemsBox()
        {
            // Showing listSizesC3D hides listSizes and the pipe view, so only this list is visible
            // afterwards.
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // A null box list is replaced by a new empty list stored back in GblVal, so later
            // reads of that shared field see an empty list and this view comes up empty.
            if (GblVal.listsizesbox3d == null)
            {
                GblVal.listsizesbox3d = new List<ComponentItem>();
            }
            comp = GblVal.listsizesbox3d;
            int no = comp.Count;
            // Sorting a copy keeps the shared box list in its stored order; only the displayed
            // order follows SequenceNumber.
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                // Parts 0 and 1 are read by position, so an ItemString with a single part throws
                // IndexOutOfRangeException here.
                string itemstring = comp[i].ItemString.Split(':')[0];
                string usertext = string.Empty;
                string justification = comp[i].ItemString.Split(':')[1];
                // The user text is the last part whatever the count: "X:L" shows "L" as both
                // justification and user text, and "X:L:a:b" shows "b" and drops "a".
                usertext = comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3D.Items.Count; k++)
                {
                    if (listSizesC3D.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3D.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizesC3D.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    // The column order matches indexes 2 and 3 that GetNumberOfItems compares, so
                    // the suffix counts repeats of size, justification and user text together.
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }
                else
                {
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }


            }

        }
        /// <summary>
        /// Loads the listsizesbox3df list with the box layout. It shares listSizesC3D with the box
        /// and cylinder loaders, so whichever of them ran last decides the contents.
        /// </summary>
        public void LoadItemsBoxf()
        {
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // As with the box list, null becomes a new empty list that stays in GblVal for later
            // readers.
            if (GblVal.listsizesbox3df == null)
            {
                GblVal.listsizesbox3df = new List<ComponentItem>();
            }
            comp = GblVal.listsizesbox3df;
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                string usertext = string.Empty;
                string justification = comp[i].ItemString.Split(':')[1];
                // Last part again: two-part entries repeat the justification as user text.
                usertext = comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3D.Items.Count; k++)
                {
                    if (listSizesC3D.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3D.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizesC3D.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    // The suffix depends on rows added earlier in this pass, so the SequenceNumber
                    // order decides which of several equal entries stays unsuffixed.
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }
                else
                {
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }


            }

        }
        /// <summary>
        /// Cylinder sizes go into the same listSizesC3D with the same colon layout and column order
        /// as boxes.
        /// </summary>
        public void LoadItemsCyl()
        {
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // A null cylinder list is replaced with an empty one kept in GblVal, leaving the view
            // empty.
            if (GblVal.listsizescyl3d == null)
            {
                GblVal.listsizescyl3d = new List<ComponentItem>();
            }
            comp = GblVal.listsizescyl3d;
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                string usertext = string.Empty;
                string justification = comp[i].ItemString.Split(':')[1];
                // A two-part ItemString also yields the justification as user text here, because
                // Last returns part 1.
                usertext =comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3D.Items.Count; k++)
                {
                    if (listSizesC3D.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3D.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizesC3D.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    // Row number is the current row count plus one, so numbering restarts at 1
                    // after each clear.
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }
                else
                {
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }


            }

        }

        /// <summary>
        /// Loads the listsizescyl3df list into listSizesC3D using the box and cylinder column
        /// layout.
        /// </summary>
        public void LoadItemsCylf()
        {
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // Null is replaced with an empty list stored back into the shared field.
            if (GblVal.listsizescyl3df == null)
            {
                GblVal.listsizescyl3df = new List<ComponentItem>();
            }
            comp = GblVal.listsizescyl3df;
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                string usertext = string.Empty;
                string justification = comp[i].ItemString.Split(':')[1];
                usertext = comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3D.Items.Count; k++)
                {
                    if (listSizesC3D.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3D.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizesC3D.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    // GetNumberOfItems compares justification and user text as well as size, so
                    // equal sizes with different justification each start without a suffix.
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }
                else
                {
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                    li.Tag = id;
                    listSizesC3D.Items.Add(li);
                }


            }

        }
        /// <summary>
        /// Pipe sizes use the third ListView, listSizesC3DR, whose rows have three columns: number,
        /// size text with suffix, and user text.
        /// </summary>
        public void LoadItemsPipe()
        {
            // Showing the pipe view hides both four-column views.
            listSizesC3DR.Visible = true;
            listSizes.Visible = false;
            listSizesC3D.Visible = false;
            listSizesC3DR.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // A null pipe list is replaced with an empty one kept in GblVal.
            if (GblVal.listsizespipe3d == null)
            {
                GblVal.listsizespipe3d = new List<ComponentItem>();
            }
            comp = GblVal.listsizespipe3d;
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                // Pipe items have no justification column; the user text is the last part, so a
                // one-part "X" shows "X" as its own user text and "X:a:b" shows "b".
                string usertext = comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3DR.Items.Count; k++)
                {
                    if (listSizesC3DR.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3DR.Items[k].SubItems[2].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    // An empty justification sends GetNumberOfItems into its branch that looks at
                    // subitem count; these three-column rows are then matched on column 2, where
                    // the user text sits.
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3DR.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3DR, itemstring, string.Empty, usertext), usertext });

                    li.Tag = id;
                    listSizesC3DR.Items.Add(li);
                }
                else
                {
                    ListViewItem li = new ListViewItem(new[] { (listSizesC3DR.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3DR, itemstring, string.Empty, usertext), usertext });

                    li.Tag = id;
                    listSizesC3DR.Items.Add(li);
                }


            }
        }
        /// <summary>
        /// Rebuilds listSizes from the same source lists and with the same column rules as
        /// LoadItems, giving the same rows, suffixes and Tags.
        /// </summary>
        public void LoadItemsMod()
        {
            listSizesC3D.Visible = false;
            listSizesC3DR.Visible = false;
            listSizes.Visible = true;
            listSizes.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // Same list choice as LoadItems: PaletteType lowered, 2D or 3D by radioButton2D, fbk
            // variant by radioTyp1.
            if (radioButton2D.Checked)
            {
                if (PaletteType.ToLower() == "stege")
                {
                    comp = GblVal.listsizes2d;
                }
                else if (PaletteType.ToLower() == "ränna")
                {
                    comp = GblVal.listsizesranna2d;
                }
                else if (PaletteType.ToLower() == "trådstege")
                {
                    comp = GblVal.listsizestrade2d;
                }
                else if (PaletteType.ToLower() == "fbk")
                {
                    if (radioTyp1.Checked)
                        comp = GblVal.listsizesfbk2d;
                    else
                        comp = GblVal.listsizesfbk2dtyp2;
                }
            }
            else
            {
                if (PaletteType.ToLower() == "stege")
                {
                    comp = GblVal.listsizes3d;
                }
                else if (PaletteType.ToLower() == "ränna")
                {
                    comp = GblVal.listsizesranna3d;
                }
                else if (PaletteType.ToLower() == "trådstege")
                {
                    comp = GblVal.listsizestrade3d;
                }
                else if (PaletteType.ToLower() == "fbk")
                {
                    if (radioTyp1.Checked)
                        comp = GblVal.listsizesfbk3d;
                    else
                        comp = GblVal.listsizesfbk3dtyp2;
                }
            }
            // Count and stable sort of a copy, as in LoadItems; the chosen list must not be null.
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                string justification = comp[i].ItemString.Split(':')[1];
                string ph = comp[i].ItemString.Split(':')[2];
                string just2 = string.Empty;
                string usertext = string.Empty;
                // Same parsing: a 3D marker reads part 3 as second justification and takes user
                // text only from a fifth part, otherwise only from a fourth.
                if (ph.ToUpper().Contains("3D"))
                {
                    ph = comp[i].ItemString.Split(':')[2];
                    just2 = comp[i].ItemString.Split(':')[3];
                    if (comp[i].ItemString.Split(':').Length == 5)
                    {
                        usertext = comp[i].ItemString.Split(':').Last();
                    }
                }
                else
                {
                    if (comp[i].ItemString.Split(':').Length == 4)
                    {
                        usertext = comp[i].ItemString.Split(':').Last();
                    }

                }
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizes.Items.Count; k++)
                {
                    if (ph.ToUpper().Contains("3D"))
                    {
                        if (listSizes.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizes.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() + "-" + just2.ToLower() && listSizes.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }
                    else
                    {
                        if (listSizes.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizes.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizes.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                        {
                            exists = true;
                            break;
                        }
                    }
                   
                }
                // Row number and suffix come only from rows already present, so the sorted source
                // order decides which repeat gets no suffix.
                ListViewItem li = null;
                if (exists)
                {
                    if (string.IsNullOrEmpty(just2))

                    {
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification, usertext), justification, usertext });

                    }
                    else
                    {
                        // The combined justification-just2 text is shown and also used for
                        // counting, so 2D and 3D rows with the same first justification are
                        // counted apart.
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification + "-" + just2, usertext), justification + "-" + just2, usertext });

                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(just2))

                    {
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification, usertext), justification, usertext });

                    }
                    else
                    {
                        li = new ListViewItem(new[] { (listSizes.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizes, itemstring, justification + "-" + just2, usertext), justification + "-" + just2, usertext });

                    }
                }
                // Tag holds the component Id, the only value that tells repeated rows apart.
                li.Tag = id;
                listSizes.Items.Add(li);


            }




        }
        /// <summary>
        /// Counts the rows already in lv that match the given size text, justification and user
        /// text, ignoring case, and turns that count into a suffix. The caller runs it before
        /// adding the new row, so zero means a first occurrence.
        /// </summary>
        private string GetNumberOfItems(ListView lv, string itemstring, string justification, string usertext)
        {
            int j = 0;
            for (int i = 0; i < lv.Items.Count; i++)
            {
                // A non-empty justification means a four-column row: the GetSubItemFirst value,
                // column 2 and column 3 must all match; rows with fewer than four subitems would
                // throw on SubItems[3].
                if (!string.IsNullOrEmpty(justification))
                {
                    if (lv.Items[i].GetSubItemFirst().ToLower() == itemstring.ToLower() && lv.Items[i].SubItems[2].Text.ToLower() == justification.ToLower() && lv.Items[i].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        j++;
                    }
                }
                else
                {
                    // An empty justification comes from pipe rows or from an item whose
                    // justification part is empty. Four-column rows are then matched on size and
                    // column 3 only, ignoring column 2.
                    if (lv.Items[i].SubItems.Count == 4)
                    {
                        if (lv.Items[i].GetSubItemFirst().ToLower() == itemstring.ToLower() && lv.Items[i].SubItems[3].Text.ToLower() == usertext.ToLower())
                        {
                            j++;
                        }
                    }
                    else
                    {
                        // Rows without four subitems, such as the three-column pipe rows, keep
                        // their user text in column 2, so that column is compared instead.
                        if (lv.Items[i].GetSubItemFirst().ToLower() == itemstring.ToLower() && lv.Items[i].SubItems[2].Text.ToLower() == usertext.ToLower())
                        {
                            j++;
                        }
                    }
                }
            }
            // j of 0 gives an empty string so the first occurrence keeps the plain size text; j of
            // 2 gives " (2)", including the leading space.
            if (j == 0)
                return string.Empty;
            else return " (" + j.ToString() + ")";
        }
        /// <summary>
        /// Loads the box list into listSizesC3D exactly as LoadItemsBox does, producing the same
        /// rows.
        /// </summary>
        public void LoadItemsBoxMod()
        {
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // Null is replaced with an empty list stored back in GblVal.
            if (GblVal.listsizesbox3d == null)
            {
                GblVal.listsizesbox3d = new List<ComponentItem>();
            }
            comp = GblVal.listsizesbox3d;
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                string usertext = string.Empty;
                string justification = comp[i].ItemString.Split(':')[1];
                // User text is the last part, so a two-part entry shows its justification twice.
                usertext = comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3D.Items.Count; k++)
                {
                    if (listSizesC3D.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3D.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizesC3D.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }
                

                // The suffix is counted before Add, so the first of several equal box entries
                // stays plain and later ones are numbered.
                ListViewItem li = new ListViewItem(new[] {(listSizesC3D.Items.Count+1).ToString(), itemstring + GetNumberOfItems(listSizesC3D,itemstring,justification, usertext), justification, usertext});




                li.Tag = id;
                listSizesC3D.Items.Add(li);
            }
        }

        /// <summary>
        /// Loads the listsizesbox3df list into listSizesC3D exactly as LoadItemsBoxf does.
        /// </summary>
        public void LoadItemsBoxModf()
        {
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            if (GblVal.listsizesbox3df == null)
            {
                GblVal.listsizesbox3df = new List<ComponentItem>();
            }
            comp = GblVal.listsizesbox3df;
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                string usertext = string.Empty;
                string justification = comp[i].ItemString.Split(':')[1];
                // Same Last rule: "X:L" gives user text "L".
                usertext = comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3D.Items.Count; k++)
                {
                    if (listSizesC3D.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3D.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizesC3D.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }


                // Rows are numbered in sorted order, starting again at 1 because the view was
                // cleared first.
                ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });




                li.Tag = id;
                listSizesC3D.Items.Add(li);
            }
        }
        /// <summary>
        /// Loads the cylinder list into listSizesC3D exactly as LoadItemsCyl does.
        /// </summary>
        public void LoadItemsCylMod()
        {
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> comp = new List<ComponentItem>();
            // A null cylinder list becomes an empty list kept in GblVal.
            if (GblVal.listsizescyl3d == null)
            {
                GblVal.listsizescyl3d = new List<ComponentItem>();
            }
            comp = GblVal.listsizescyl3d;
            int no = comp.Count;
            comp = comp.OrderBy(v => v.SequenceNumber).ToList();
            for (int i = 0; i < no; i++)
            {
                string itemstring = comp[i].ItemString.Split(':')[0];
                string usertext = string.Empty;
                string justification = comp[i].ItemString.Split(':')[1];
                // Last part as user text; a single-part ItemString already throws at part 1 above.
                usertext = comp[i].ItemString.Split(':').Last();
                Guid id = comp[i].Id;
                bool exists = false;
                for (int k = 0; k < listSizesC3D.Items.Count; k++)
                {
                    if (listSizesC3D.Items[k].GetSubItemFirst().ToLower() == itemstring.ToLower() && listSizesC3D.Items[k].SubItems[2].Text.ToLower() == justification.ToLower() && listSizesC3D.Items[k].SubItems[3].Text.ToLower() == usertext.ToLower())
                    {
                        exists = true;
                        break;
                    }
                }
                
                // Counting runs before Add, so a repeat of size, justification and user text gets
                // " (n)", where n is the GetNumberOfItems count of earlier matching rows.
                ListViewItem li = new ListViewItem(new[] { (listSizesC3D.Items.Count + 1).ToString(), itemstring + GetNumberOfItems(listSizesC3D, itemstring, justification, usertext), justification, usertext });

                
                
                
                li.Tag = id;
                listSizesC3D.Items.Add(li);
            }
        }
    }
}
