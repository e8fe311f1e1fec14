/*
 * Runs a palette panel that shows one 2D or 3D preview picture for the type named in PaletteType
 * and fills a size list from the shared GblVal lists. TypeViewerForm_Load builds the starting
 * layout. It hides every picture and group, turns on the ones for the current type, and calls that
 * type's loader. The two radio-button handlers redo the picture choice, pass the item strings for
 * the new view to AddItemsLv, and then call LoadItems. LoadItemsCylModf and LoadItemsPipeMod fill
 * the two detail list views directly: they sort the stored items by SequenceNumber, split each
 * item string on colons into columns and number the rows from 1. The panel holds no data of its
 * own beyond its controls, and every load ends by centering the group boxes over the list views.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iutility;

namespace DalbeLor
{
    public partial class TypeViewerForm : UserControl
    {
        /// <summary>
        /// Fills the four-column listSizesC3D from GblVal.listsizescyl3df. Each ItemString needs at
        /// least one colon, because the second segment is read by index and a string without a
        /// colon throws IndexOutOfRangeException.
        /// </summary>
        public void LoadItemsCylModf()
        {
            // Only one of the three list views is visible at a time; this loader shows
            // listSizesC3D and clears it first, so calling it again rebuilds the rows instead of
            // appending to them.
            listSizesC3D.Visible = true;
            listSizes.Visible = false;
            listSizesC3DR.Visible = false;
            listSizesC3D.Items.Clear();
            List<ComponentItem> items = new List<ComponentItem>();
            // A null shared list is replaced by an empty one stored back into GblVal, so later
            // readers see the same list object and the loop below adds no rows.
            if (GblVal.listsizescyl3df == null)
            {
                GblVal.listsizescyl3df = new List<ComponentItem>();
            }
            items = GblVal.listsizescyl3df;
            // The count is taken before sorting, which is sound because the sorted copy always has
            // the same length.
            int count = items.Count;
            // OrderBy is stable, so items with equal SequenceNumber keep their stored order. The
            // number column shows the sorted position, not SequenceNumber: sequence numbers 5, 2,
            // 9 give rows 1, 2, 3 holding the items numbered 2, 5, 9.
            items = (from v in items
                     orderby v.SequenceNumber
                     select v).ToList();
            for (int i = 0; i < count; i++)
            {
                // Example: "200x100:60:A" gives name "200x100", middlePart "60" and lastPart "A".
                // With only two segments, as in "200x100:60", middlePart and lastPart are both
                // "60". Any segments between the second and the last are not shown.
                string name = items[i].ItemString.Split(new char[] { ':' })[0];
                string lastPart = string.Empty;
                string middlePart = items[i].ItemString.Split(new char[] { ':' })[1];
                lastPart = items[i].ItemString.Split(new char[] { ':' }).Last();
                Guid id = items[i].Id;
                bool exists = false;
                int j = 0;
                while (true)
                {
                    if (j < this.listSizesC3D.Items.Count)
                    {
                        if (this.listSizesC3D.Items[j].GetSubItemFirst().ToLower() == name.ToLower() && this.listSizesC3D.Items[j].SubItems[2].Text.ToLower() == middlePart.ToLower() && this.listSizesC3D.Items[j].SubItems[3].Text.ToLower() == lastPart.ToLower())
                        {
                            exists = true;
                            break;
                        }
                        j++;
                        continue;
                    }
                    break;
                }
                // Columns are the running number, the name with the suffix GetNumberOfItems
                // returns for this list and these parts, then middlePart and lastPart. Items.Count
                // is read before Add, so the first row gets 1, the next 2, and so on.
                ListViewItem listViewItem = new ListViewItem(new string[] { (this.listSizesC3D.Items.Count + 1).ToString(), name + this.GetNumberOfItems(this.listSizesC3D, name, middlePart, lastPart), middlePart, lastPart })
                {
                    // Tag keeps the item's Guid with the row, because none of the visible column
                    // text carries it.
                    Tag = id
                };
                this.listSizesC3D.Items.Add(listViewItem);
            }
        }

        /// <summary>
        /// Fills the three-column listSizesC3DR from GblVal.listsizespipe3d in the same way as
        /// LoadItemsCylModf, except that each item splits into only a first and a last segment.
        /// </summary>
        public void LoadItemsPipeMod()
        {
            // Shows listSizesC3DR, hides the other two list views, and clears it so repeated calls
            // rebuild the rows.
            listSizesC3DR.Visible = true;
            listSizes.Visible = false;
            listSizesC3D.Visible = false;
            listSizesC3DR.Items.Clear();
            List<ComponentItem> items = new List<ComponentItem>();
            // As in the cylinder loader, a null list becomes an empty one held in GblVal, and no
            // rows are added.
            if (GblVal.listsizespipe3d == null)
            {
                iutility.GblVal.listsizespipe3d = new List<ComponentItem>();
            }
            items = iutility.GblVal.listsizespipe3d;
            int count = items.Count;
            items = (from v in items
                     orderby v.SequenceNumber
                     select v).ToList();
            for (int i = 0; i < count; i++)
            {
                // Example: "50:PVC" gives name "50" and lastPart "PVC". A string with no colon
                // puts the whole string in both, so no pipe item can make the split throw.
                string name = items[i].ItemString.Split(new char[] { ':' })[0];
                string lastPart = items[i].ItemString.Split(new char[] { ':' }).Last();
                Guid id = items[i].Id;
                bool exists = false;
                int j = 0;
                while (true)
                {
                    if (j < this.listSizesC3DR.Items.Count)
                    {
                        if (this.listSizesC3DR.Items[j].GetSubItemFirst().ToLower() == name.ToLower() && this.listSizesC3DR.Items[j].SubItems[2].Text.ToLower() == lastPart.ToLower())
                        {
                            exists = true;
                            break;
                        }
                        j++;
                        continue;
                    }
                    break;
                }
                // GetNumberOfItems gets an empty middle part here, since pipe rows have no middle
                // column. The row is the running number, the name with its suffix, and lastPart,
                // with the Guid in Tag.
                ListViewItem listViewItem = new ListViewItem(new string[] { (this.listSizesC3DR.Items.Count + 1).ToString(), name + this.GetNumberOfItems(this.listSizesC3DR, name, string.Empty, lastPart), lastPart })
                {
                    Tag = id
                };
                this.listSizesC3DR.Items.Add(listViewItem);
            }
        }

        private void ListSizes_ItemActivate(object sender, EventArgs e)
        {
        }
        private void butns_Click(object sender, EventArgs e)
        {
        }
        private void closeButton_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Switches the preview to the 2D picture for the current palette type and passes that
        /// type's 2D item strings to AddItemsLv. CheckedChanged also fires when the button is
        /// cleared, so the Checked guard lets only the newly checked state do the work.
        /// </summary>
        private void radioButton2D_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2D.Checked)
            {
                // PaletteType is matched without regard to case, through ToLower, against the four
                // ladder-like types. Any other value skips the picture switch but still reaches
                // LoadItems below.
                if (PaletteType.ToLower() == "stege")
                {
                    // The chosen picture is shown and brought to the front, and every other
                    // preview picture and the fbkTypes group are hidden, so only one picture shows
                    // even where they overlap.
                    this.pictureBox2D.Visible = true;
                    this.pictureBox2D.BringToFront();
                    this.pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    fbkTypes.Visible = false;
                    // The shared 2D lists are read without a null check, so they must be set
                    // before this handler runs. An empty list means AddItemsLv is not called at
                    // all.
                    if (GblVal.listsizes2d.Count != 0)
                    {
                        AddItemsLv(GblVal.listsizes2d.Select((ComponentItem v) => v.ItemString).ToList());
                    }
                }
                else if (PaletteType.ToLower() == "ränna")
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = true;
                    pictureBoxranna2D.BringToFront();
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    fbkTypes.Visible = false;
                    if (GblVal.listsizesranna2d.Count != 0)
                    {
                        AddItemsLv(GblVal.listsizesranna2d.Select((ComponentItem v) => v.ItemString).ToList());
                    }
                }
                else if (PaletteType.ToLower() == "trådstege")
                {
                    pictureBox2D.Visible = false;
                    pictureBox3D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = true;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxTrade2D.BringToFront();
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    fbkTypes.Visible = false;
                    if (GblVal.listsizestrade2d.Count != 0)
                    {
                        AddItemsLv(GblVal.listsizestrade2d.Select((ComponentItem v) => v.ItemString).ToList());
                    }
                }
                else if(PaletteType.ToLower()=="fbk")
                {
                    // For "fbk", fbkTypes is shown and brought to the front, and the picture
                    // follows radioTyp1 or radioTyp2. If neither is checked, every picture keeps
                    // its current visibility.
                    fbkTypes.Visible = true;
                    fbkTypes.BringToFront();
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
                    // The list is chosen by radioTyp1 alone: when radioTyp1 is not checked, the
                    // type 2 list is used even if radioTyp2 is not checked either. The same choice
                    // is then made again to pick what AddItemsLv receives.
                    if ((radioTyp1.Checked ? GblVal.listsizesfbk2d : GblVal.listsizesfbk2dtyp2).Count != 0)
                    {
                        if (radioTyp1.Checked)
                        {
                            AddItemsLv(GblVal.listsizesfbk2d.Select((ComponentItem v) => v.ItemString).ToList());
                        }
                        else
                        {
                            AddItemsLv(GblVal.listsizesfbk2dtyp2.Select((ComponentItem v) => v.ItemString).ToList());
                        }
                    }
                }
               // LoadItems runs after the branch for every palette type, including values that
               // match no branch. It always comes after AddItemsLv, if that was called.
               LoadItems();
            }
        }
    
    
    
    
        /// <summary>
        /// Mirrors radioButton2D_CheckedChanged for the 3D pictures and the GblVal 3D lists. It has
        /// the same Checked guard, the same case-insensitive type match and the same final
        /// LoadItems call.
        /// </summary>
        private void radioButton3D_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3D.Checked)
            {
                if (PaletteType.ToLower() == "stege")
                {
                    pictureBox3D.Visible = true;
                    this.pictureBox3D.BringToFront();
                    pictureBox2D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    fbkTypes.Visible = false;
                    // The 3D lists are also read without a null check; an empty one means
                    // AddItemsLv is not called.
                    if (GblVal.listsizes3d.Count != 0)
                    {
                        AddItemsLv(GblVal.listsizes3d.Select((ComponentItem v) => v.ItemString).ToList());
                    }
                }
                else if (PaletteType.ToLower() == "ränna")
                {
                    pictureBox3D.Visible = false;
                    pictureBox2D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = true;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = false;
                    pictureBoxranna3d.BringToFront();
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    fbkTypes.Visible = false;
                    if (GblVal.listsizesranna3d.Count != 0)
                    {
                        AddItemsLv(GblVal.listsizesranna3d.Select((ComponentItem v) => v.ItemString).ToList());
                    }
                }
                else if (PaletteType.ToLower() == "trådstege")
                {
                    pictureBox3D.Visible = false;
                    pictureBox2D.Visible = false;
                    pictureBoxranna2D.Visible = false;
                    pictureBoxranna3d.Visible = false;
                    pictureBoxTrade2D.Visible = false;
                    pictureBoxTrade3d.Visible = true;
                    pictureBoxTrade3d.BringToFront();
                    pictureBoxfbk2DTyp2.Visible = false;
                    pictureBoxfbktyp12D.Visible = false;
                    pictureBoxTyp13D.Visible = false;
                    pictureBoxTyp23D.Visible = false;
                    fbkTypes.Visible = false;
                    if (GblVal.listsizestrade3d.Count != 0)
                    {
                        AddItemsLv(GblVal.listsizestrade3d.Select((ComponentItem v) => v.ItemString).ToList());
                    }
                }
                else if (PaletteType.ToLower() == "fbk")
                {
                    // For "fbk" the 3D picture follows radioTyp1 or radioTyp2, as in the 2D
                    // handler; with neither checked, the pictures are left as they were.
                    fbkTypes.Visible = true;
                    fbkTypes.BringToFront();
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
                        pictureBoxTyp23D.BringToFront();
                    }
                    // Same rule as in 2D: when radioTyp1 is unchecked, the type 2 list is chosen.
                    if ((radioTyp1.Checked ? GblVal.listsizesfbk3d : GblVal.listsizesfbk3dtyp2).Count != 0)
                    {
                        if (radioTyp1.Checked)
                            AddItemsLv(GblVal.listsizesfbk3d.Select((ComponentItem v) => v.ItemString).ToList());
                        else
                            AddItemsLv(GblVal.listsizesfbk3dtyp2.Select((ComponentItem v) => v.ItemString).ToList());
                    }
                }
              LoadItems();
            }
        }

        /// <summary>
        /// Handles the control's Load event and forwards to the public overload, so the same layout
        /// code can also be run from outside the control without event arguments.
        /// </summary>
        private void TypeViewerForm_Load(object sender, EventArgs e)
        {
            TypeViewerForm_Load();
        }
        /// <summary>
        /// Builds the whole layout for the current PaletteType. Everything is hidden first, then
        /// one branch turns on its own controls and fills its list, and the group boxes are
        /// centered at the end.
        /// </summary>
        public void TypeViewerForm_Load()
        {
            // Hiding every picture and group first means each branch below only has to turn on
            // what it uses. A PaletteType that matches no branch leaves them all hidden.
            pictureBox2D.Visible = false;
            pictureBox3D.Visible = false;
            pictureBoxranna2D.Visible = false;
            pictureBoxranna3d.Visible = false;
            pictureBoxTrade2D.Visible = false;
            pictureBoxTrade3d.Visible = false;
            pictureBoxfbk2DTyp2.Visible = false;
            pictureBoxfbktyp12D.Visible = false;
            pictureBoxTyp13D.Visible = false;
            pictureBoxTyp23D.Visible = false;
            fbkTypes.Visible = false;
            group3DComp.Visible = false;
            detaljer2Dr3D.Visible = false;
            detaljer3Dpanel.Visible = false;
            picture3DBox.Visible = false;
            picture3DCyl.Visible = false;
            groupBoxPipe.Visible = false;
            pictureBoxPipe.Visible = false;
            // The four ladder-like types share ladderModeGroup and listSizesC3D; "el detaljer" and
            // "rör" get their own groups below.
            if (this.PaletteType.ToLower() == "stege" || this.PaletteType.ToLower() == "ränna" || this.PaletteType.ToLower() == "trådstege" || PaletteType.ToLower() == "fbk")
            {
                // Only the 2D state is built here. When radioButton3D is checked, no picture or
                // list is set up for these types and LoadItems is not called until a radio handler
                // runs.
                if (this.radioButton2D.Checked)
                {
                    if (PaletteType.ToLower() == "stege")
                    {
                        this.pictureBox2D.Visible = true;
                        this.pictureBox3D.Visible = false;
                        pictureBoxranna2D.Visible = false;
                        pictureBoxranna3d.Visible = false;
                        pictureBoxTrade2D.Visible = false;
                        pictureBoxTrade3d.Visible = false;
                        pictureBoxfbk2DTyp2.Visible = false;
                        pictureBoxfbktyp12D.Visible = false;
                        pictureBoxTyp13D.Visible = false;
                        pictureBoxTyp23D.Visible = false;
                        fbkTypes.Visible = false;
                        if (GblVal.listsizes2d.Count != 0)
                        {
                            AddItemsLv(GblVal.listsizes2d.Select((ComponentItem v) => v.ItemString).ToList());
                        }
                    }
                    else if (PaletteType.ToLower() == "ränna")
                    {
                        pictureBox2D.Visible = false;
                        pictureBox3D.Visible = false;
                        pictureBoxranna2D.Visible = true;
                        pictureBoxranna3d.Visible = false;
                        pictureBoxTrade2D.Visible = false;
                        pictureBoxTrade3d.Visible = false;
                        pictureBoxfbk2DTyp2.Visible = false;
                        pictureBoxfbktyp12D.Visible = false;
                        pictureBoxTyp13D.Visible = false;
                        pictureBoxTyp23D.Visible = false;
                        fbkTypes.Visible = false;
                        if (GblVal.listsizesranna2d.Count != 0)
                        {
                            AddItemsLv(GblVal.listsizesranna2d.Select((ComponentItem v) => v.ItemString).ToList());
                        }
                    }
                    else if (PaletteType.ToLower() == "trådstege")
                    {
                        pictureBox2D.Visible = false;
                        pictureBox3D.Visible = false;
                        pictureBoxranna2D.Visible = false;
                        pictureBoxranna3d.Visible = false;
                        pictureBoxTrade2D.Visible = true;
                        pictureBoxTrade3d.Visible = false;
                        pictureBoxfbk2DTyp2.Visible = false;
                        pictureBoxfbktyp12D.Visible = false;
                        pictureBoxTyp13D.Visible = false;
                        pictureBoxTyp23D.Visible = false;
                        fbkTypes.Visible = false;
                        if (GblVal.listsizestrade2d.Count != 0)
                        {
                            AddItemsLv(GblVal.listsizestrade2d.Select((ComponentItem v) => v.ItemString).ToList());
                        }
                    }
                    else if (PaletteType.ToLower() == "fbk")
                    {
                        fbkTypes.Visible = true;
                        fbkTypes.BringToFront();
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
                        // The list test is split into separate branches here, but the choice is
                        // the same as in the handlers: an unchecked radioTyp1 means the type 2
                        // list.
                        if (radioTyp1.Checked)
                        {
                            if (GblVal.listsizesfbk2d.Count != 0)
                            {
                                AddItemsLv(GblVal.listsizesfbk2d.Select((ComponentItem v) => v.ItemString).ToList());
                            }
                        }
                        else
                        {
                            if (GblVal.listsizesfbk2dtyp2.Count != 0)
                            {
                                AddItemsLv(GblVal.listsizesfbk2dtyp2.Select((ComponentItem v) => v.ItemString).ToList());
                            }
                        }
                    }

                    LoadItems();
                }
                // The ladder-like types use the plain "Dimension" header on listSizesC3D in either
                // 2D or 3D state, and the component and pipe groups stay hidden.
                this.ladderModeGroup.Visible = true;
                LadderGroupBox.Visible = true;
                this.group3DComp.Visible = false;
                this.detaljer2Dr3D.Visible = false;
                this.detaljer3Dpanel.Visible = false;
                this.picture3DBox.Visible = false;
                this.picture3DCyl.Visible = false;
                groupBoxPipe.Visible = false;
                pictureBoxPipe.Visible = false;
                listSizesC3D.Columns[1].Text = "Dimension";
            }
            else if (PaletteType.ToLower() == "el detaljer")
            {
                // For "el detaljer", group3DComp is shown instead of ladderModeGroup, and the
                // sizes go into listSizesC3D through one of four loaders.
                this.group3DComp.Visible = true;
                this.group3DComp.BringToFront();
                this.detaljer2Dr3D.Visible = false;
                this.detaljer3Dpanel.Visible = false;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = false;
                groupBoxPipe.Visible = false;
                pictureBoxPipe.Visible = false;

                // listComponents.SelectedIndex picks the loader. Indexes 2 and 0 are box sizes,
                // with the "Dimension AxBxC" header and a 70-pixel third column. Indexes 3 and 1
                // are cylinder sizes, with the "Dimension DxH" header. With no selection (-1),
                // nothing is loaded and no picture is shown.
                if (listComponents.SelectedIndex == 2)
                {
                    this.picture3DBox.Visible = true;
                    listSizesC3D.Columns[2].Width = 70;
                    listSizesC3D.Columns[1].Text = "Dimension AxBxC";
                    LoadItemsBox();
                }
                else if (listComponents.SelectedIndex == 3)
                {
                    this.picture3DCyl.Visible = true;
                    listSizesC3D.Columns[1].Text = "Dimension DxH";
                    LoadItemsCyl();
                }
                else if (listComponents.SelectedIndex == 0)
                {
                    this.picture3DBox.Visible = true;
                    listSizesC3D.Columns[2].Width = 70;
                    listSizesC3D.Columns[1].Text = "Dimension AxBxC";
                    LoadItemsBoxf();
                }
                else if (listComponents.SelectedIndex == 1)
                {
                    this.picture3DCyl.Visible = true;
                    listSizesC3D.Columns[1].Text = "Dimension DxH";
                    LoadItemsCylf();
                }
            }
            else if (PaletteType.ToLower() == "rör")
            {
                // "rör" turns on only the pipe group and picture, and uses listSizesC3DR with the
                // plain "Dimension" header before LoadItemsPipe fills it.
                this.group3DComp.Visible = false;
                this.detaljer2Dr3D.Visible = false;
                this.detaljer3Dpanel.Visible = false;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = false;
                groupBoxPipe.Visible = true;
                pictureBoxPipe.Visible = true;
                listSizesC3DR.Columns[1].Text = "Dimension";
                LoadItemsPipe();
            }

            // Each group is centered horizontally over a list view and keeps its Y. X = list X +
            // (list width - group width) / 2: a list at X 10 and 300 wide with a 200-wide group
            // gives 10 + 50 = 60. Integer division drops a half pixel, and a group wider than the
            // list moves left of the list's edge.
            ladderModeGroup.Location = new System.Drawing.Point(listSizesC3D.Location.X + (listSizesC3D.Width - ladderModeGroup.Width) / 2, ladderModeGroup.Location.Y);
            // group3DComp and groupBoxPipe are centered over listSizesC3DR, while ladderModeGroup
            // is centered over listSizesC3D. This runs for every palette type, whether or not the
            // group is visible.
            group3DComp.Location = new System.Drawing.Point(listSizesC3DR.Location.X + (listSizesC3DR.Width - group3DComp.Width) / 2, group3DComp.Location.Y);
            groupBoxPipe.Location = new System.Drawing.Point(listSizesC3DR.Location.X + (listSizesC3DR.Width - groupBoxPipe.Width) / 2, groupBoxPipe.Location.Y);
        }
    }
}
