/*
 * Keeps one palette control per component family, chosen by a caption, and stores each family's
 * sizes in static lists on iutility.GblVal, so every instance and call sees the same data. The
 * caption given to the constructor decides which group boxes are shown and which shared lists are
 * created if still null, and each getInstance method hands out one lazily built control per
 * caption. Incoming sizes are colon-separated strings. The AddItems methods split them, strip
 * trailing decimal zeros from each number, rebuild a canonical item string, skip case-insensitive
 * duplicates, number new entries from one, and call the matching Load method once per batch. The
 * constructor for a family should run before its Add method, since that is where the target lists
 * are created. The Mod variants, used to save as new and to merge an import, store the strings the
 * same way but add an entry even when an equal one is listed, and reload through LoadItems…Mod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.Windows;

namespace DalbeLor
{
    public partial class TypeViewerForm : System.Windows.Forms.UserControl
    {

        public Label[] labls = new Label[0];

        /// <summary>
        /// One cached control per caption. Each is filled on first request by the matching
        /// getInstance method and returned unchanged afterwards, so a palette keeps its list views
        /// and selections across calls.
        /// </summary>
        static TypeViewerForm _viewStege = null;
        static TypeViewerForm _viewFbk = null;
        static TypeViewerForm _viewRanna = null;
        static TypeViewerForm _viewTrade = null;
        static TypeViewerForm _viewDetaljer = null;
        static TypeViewerForm _viewRor = null;

        static int brh;
        int LastCol = 0;
        string LastSort = null;
        private GroupBox LadderGroupBox;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemAddManual;
        private ToolStripMenuItem toolStripMenuItemAddFromDrawing;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripMenuItem executeToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemModify;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private NoDoubleClickAutoCheckListview listSizesC3D;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private NoDoubleClickAutoCheckListview listSizes;
        private ColumnHeader SerialNo;
        private ColumnHeader Sizes;
        private ColumnHeader Justification;
        private ColumnHeader UserText;
        private GroupBox detaljer2Dr3D;
        private RadioButton radioButton3Ddetaljer;
        private RadioButton radioButton2Ddetaljer;
        private GroupBox group3DComp;
        public ComboBox listComponents;
        private PictureBox picture3DCyl;
        private PictureBox picture3DBox;
        private GroupBox ladderModeGroup;
        private RadioButton radioButton3D;
        private RadioButton radioButton2D;
        private PictureBox pictureBox3D;
        private PictureBox pictureBox2D;
        private GroupBox groupBoxPipe;
        private PictureBox pictureBoxPipe;
        private Panel detaljer3Dpanel;
        private NoDoubleClickAutoCheckListview listView1;
        private ImageList imageList1;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader9;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem väljAllaToolStripMenuItem;
        private ToolStripMenuItem väljBortAllaToolStripMenuItem;
        private ToolStripMenuItem väljInverteratToolStripMenuItem;
        private NoDoubleClickAutoCheckListview listSizesC3DR;
        private PictureBox pictureBoxTyp13D;
        private PictureBox pictureBoxfbktyp12D;
        private PictureBox pictureBoxranna2D;
        private PictureBox pictureBoxranna3d;
        private PictureBox pictureBoxfbk2DTyp2;
        private GroupBox fbkTypes;
        private RadioButton radioTyp2;
        private RadioButton radioTyp1;
        private PictureBox pictureBoxTyp23D;
        private PictureBox pictureBoxTrade3d;
        private PictureBox pictureBoxTrade2D;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves PaletteType null and runs none of the caption-based setup, so this constructor
        /// creates no shared list and leaves the designer layout as is.
        /// </summary>
        public TypeViewerForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the "Stege" control on the first call only; later calls return the same object,
        /// so the constructor creates its shared lists once.
        /// </summary>
        public static TypeViewerForm getInstanceStege()
        {

            if (_viewStege == null)
                _viewStege = new TypeViewerForm("Stege");

            return _viewStege;
        }

        public static TypeViewerForm getInstanceFbk()
        {

            if (_viewFbk == null)
                _viewFbk = new TypeViewerForm("FBK");

            return _viewFbk;
        }

        public static TypeViewerForm getInstanceRanna()
        {

            if (_viewRanna == null)
                _viewRanna = new TypeViewerForm("Ränna");

            return _viewRanna;
        }

        public static TypeViewerForm getInstanceTrade()
        {

            if (_viewTrade == null)
                _viewTrade = new TypeViewerForm("Trådstege");

            return _viewTrade;
        }

        /// <summary>
        /// Same lazy pattern with the "EL detaljer" caption, which sets up the box and cylinder
        /// lists rather than 2D/3D lists.
        /// </summary>
        public static TypeViewerForm getInstanceDetaljer()
        {

            if (_viewDetaljer == null)
                _viewDetaljer = new TypeViewerForm("EL detaljer");

            return _viewDetaljer;
        }

        public static TypeViewerForm getInstanceRor()
        {

            if (_viewRor == null)
                _viewRor = new TypeViewerForm("Rör");

            return _viewRor;
        }


        /// <summary>
        /// Holds the caption exactly as passed, casing included. The constructor compares a
        /// lowercased copy, so "STEGE" and "Stege" select the same setup.
        /// </summary>
        public string PaletteType { get; set; }
        public TypeViewerForm(string caption)
        {
            InitializeComponent();

            PaletteType = caption;
            // Any caption outside the six known ones hides every group box and the details panel,
            // leaving an empty control, and creates no shared list.
            if (caption.ToLower() != "stege" && caption.ToLower() != "ränna" &&
                caption.ToLower() != "trådstege" && caption.ToLower() != "fbk" && caption.ToLower() != "el detaljer"
                && caption.ToLower() != "rör")
            {
                LadderGroupBox.Visible = false;
                group3DComp.Visible = false;
                detaljer2Dr3D.Visible = false;
                detaljer3Dpanel.Visible = false;
                groupBoxPipe.Visible = false;
            }
            else if (caption.ToLower() == "ränna")
            {
                // Lists are created only when still null, so a second palette or a later instance
                // never wipes sizes already gathered in GblVal.
                if (iutility.GblVal.listsizesranna2d == null)
                {
                    iutility.GblVal.listsizesranna2d = new List<iutility.ComponentItem>();
                }

                if (iutility.GblVal.listsizesranna3d == null)
                {
                    iutility.GblVal.listsizesranna3d = new List<iutility.ComponentItem>();
                }
                groupBoxPipe.Visible = false;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;

                // Preselects 2D and renames the radio labels per family, because all four
                // ladder-like families share the same two radio buttons.
                radioButton2D.Checked = true;
                radioButton2D.Text = "Ränna - 2D";
                radioButton3D.Text = "Ränna - 3D";
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;
            }
            else if (caption.ToLower() == "trådstege")
            {
                if (iutility.GblVal.listsizestrade2d == null)
                {
                    iutility.GblVal.listsizestrade2d = new List<iutility.ComponentItem>();
                }

                if (iutility.GblVal.listsizestrade3d == null)
                {
                    iutility.GblVal.listsizestrade3d = new List<iutility.ComponentItem>();
                }
                groupBoxPipe.Visible = false;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;

                radioButton2D.Checked = true;
                radioButton2D.Text = "Trådstege2D";
                radioButton3D.Text = "Trådstege3D";
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;
            }
            else if (caption.ToLower() == "fbk")
            {
                if (iutility.GblVal.listsizesfbk2d == null)
                {
                    iutility.GblVal.listsizesfbk2d = new List<iutility.ComponentItem>();
                }
                if (iutility.GblVal.listsizesfbk3d == null)
                {
                    iutility.GblVal.listsizesfbk3d = new List<iutility.ComponentItem>();
                }
                groupBoxPipe.Visible = false;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;

                radioButton2D.Checked = true;
                radioButton2D.Text = "FBK - 2D";
                radioButton3D.Text = "FBK - 3D";
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;
            }
            else if (caption.ToLower() == "stege")
            {
                if (iutility.GblVal.listsizes2d == null)
                {
                    iutility.GblVal.listsizes2d = new List<iutility.ComponentItem>();
                }
                if (iutility.GblVal.listsizes3d == null)
                {
                    iutility.GblVal.listsizes3d = new List<iutility.ComponentItem>();
                }
                groupBoxPipe.Visible = false;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;

                radioButton2D.Checked = true;
                radioButton2D.Text = "Stege - 2D";
                radioButton3D.Text = "Stege - 3D";

                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = true;
            }
            else if (caption.ToLower() == "el detaljer")
            {
                // Prepares four lists, for boxes and cylinders each with an f variant, and hides
                // the 2D/3D radio group, since these sizes go straight to 3D lists.
                if (iutility.GblVal.listsizesbox3d == null)
                {
                    iutility.GblVal.listsizesbox3d = new List<iutility.ComponentItem>();
                }
                if (iutility.GblVal.listsizesbox3df == null)
                {
                    iutility.GblVal.listsizesbox3df = new List<iutility.ComponentItem>();
                }
                if (iutility.GblVal.listsizescyl3d == null)
                {
                    iutility.GblVal.listsizescyl3d = new List<iutility.ComponentItem>();
                }
                if (iutility.GblVal.listsizescyl3df == null)
                {
                    iutility.GblVal.listsizescyl3df = new List<iutility.ComponentItem>();
                }
                groupBoxPipe.Visible = false;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = false;
            }
            else if (caption.ToLower() == "rör")
            {
                // The pipe palette uses a single 3D list, shows the pipe group and hides the 2D/3D
                // radio buttons.
                if (iutility.GblVal.listsizespipe3d == null)
                {
                    iutility.GblVal.listsizespipe3d = new List<iutility.ComponentItem>();
                }
                groupBoxPipe.Visible = true;
                LadderGroupBox.Visible = true;
                ladderModeGroup.Visible = false;
            }
        }

        public void SetObjectText(string text)
        {

        }

        /// <summary>
        /// Expects each string as "HxDxW:position:description"; a string without a colon or without
        /// three x-separated numbers throws. The first check compares the raw input with stored
        /// item strings, and the second compares the normalised form. So "600.0x300x200:A:B" is
        /// skipped when "600x300x200:A:B" is already listed, even though the raw text differs.
        /// Duplicates within one batch are also caught, because earlier strings are already added.
        /// </summary>
        public void AddItemsLvBox(List<string> lstsizes, bool mod = false)
        {
            int count = lstsizes.Count;
            for (int i = 0; i < count; i++)
            {
                iutility.ComponentItem existing = iutility.GblVal.listsizesbox3d.Where(v => v.ItemString.ToLower() == lstsizes[i].ToLower()).FirstOrDefault();
                if (existing == null || mod)
                {
                    // Only the first field is split on 'x'. Position is field 1 and the
                    // description is the last field, so any extra middle fields are dropped from
                    // the rebuilt string.
                    string[] splStr = lstsizes[i].Split(':')[0].Split('x');
                    // Trailing zeros are trimmed only when a dot is present, because TrimEnd('0')
                    // on "200" would give "2". For example, "600.0" becomes "600." and then "600",
                    // and "200.50" becomes "200.5". Values without a dot are kept untrimmed,
                    // surrounding spaces included.
                    string hgt = splStr[0].Contains(".") ? splStr[0].Trim().TrimEnd('0').TrimEnd('.') : splStr[0];
                    string deep = splStr[1].Contains(".") ? splStr[1].Trim().TrimEnd('0').TrimEnd('.') : splStr[1];
                    string wid = splStr[2].Contains(".") ? splStr[2].Trim().TrimEnd('0').TrimEnd('.') : splStr[2];
                    string assemble = hgt + "x" + deep + "x" + wid + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':').Last();
                    iutility.ComponentItem newItem = new iutility.ComponentItem
                    {
                        Dimension = hgt + "x" + deep + "x" + wid,
                        Position = lstsizes[i].Split(':')[1],
                        Beskrivning = lstsizes[i].Split(':').Last(),
                        ItemString = assemble
                    };
                    var duplicate = iutility.GblVal.listsizesbox3d.Where(item => item.ItemString.ToLower() == assemble.ToLower()).FirstOrDefault();
                    if (duplicate == null || mod)
                    {
                        // The sequence number is the 1-based position at append time, so a list
                        // that already holds three entries gives the new item 4.
                        newItem.SequenceNumber = iutility.GblVal.listsizesbox3d.Count + 1;
                        iutility.GblVal.listsizesbox3d.Add(newItem);
                    }
                }
            }
            // Runs once after the whole batch, also when lstsizes is empty.
            if (mod) LoadItemsBoxMod(); else LoadItemsBox();
        }

        /// <summary>
        /// Same parsing and duplicate rules as AddItemsLvBox, but reads and writes listsizesbox3df
        /// and refreshes through LoadItemsBoxf.
        /// </summary>
        public void AddItemsLvBoxf(List<string> lstsizes, bool mod = false)
        {
            int count = lstsizes.Count;
            for (int i = 0; i < count; i++)
            {
                iutility.ComponentItem existing = iutility.GblVal.listsizesbox3df.Where(v => v.ItemString.ToLower() == lstsizes[i].ToLower()).FirstOrDefault();
                if (existing == null || mod)
                {
                    string[] splStr = lstsizes[i].Split(':')[0].Split('x');
                    string hgt = splStr[0].Contains(".") ? splStr[0].Trim().TrimEnd('0').TrimEnd('.') : splStr[0];
                    string deep = splStr[1].Contains(".") ? splStr[1].Trim().TrimEnd('0').TrimEnd('.') : splStr[1];
                    string wid = splStr[2].Contains(".") ? splStr[2].Trim().TrimEnd('0').TrimEnd('.') : splStr[2];
                    string assemble = hgt + "x" + deep + "x" + wid + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':').Last();
                    iutility.ComponentItem newItem = new iutility.ComponentItem
                    {
                        Dimension = hgt + "x" + deep + "x" + wid,
                        Position = lstsizes[i].Split(':')[1],
                        Beskrivning = lstsizes[i].Split(':').Last(),
                        ItemString = assemble
                    };
                    var duplicate = iutility.GblVal.listsizesbox3df.Where(item => item.ItemString.ToLower() == assemble.ToLower()).FirstOrDefault();
                    if (duplicate == null || mod)
                    {
                        newItem.SequenceNumber = iutility.GblVal.listsizesbox3df.Count + 1;
                        iutility.GblVal.listsizesbox3df.Add(newItem);
                    }
                }
            }
            if (mod) LoadItemsBoxModf(); else LoadItemsBoxf();
        }

        /// <summary>
        /// Cylinder sizes carry two numbers, "OxI:position:description", normalised like box sizes.
        /// For example, "110.0x90.50:P:D" is stored as "110x90.5:P:D" with Dimension "110x90.5".
        /// </summary>
        public void AddItemsLvCyl(List<string> lstsizes, bool mod = false)
        {
            int count = lstsizes.Count;
            for (int i = 0; i < count; i++)
            {
                var existing = iutility.GblVal.listsizescyl3d.Where(v => v.ItemString.ToLower() == lstsizes[i].ToLower()).FirstOrDefault();
                if (existing == null || mod)
                {
                    string[] splStr = lstsizes[i].Split(':')[0].Split('x');
                    string outD = splStr[0].Contains(".") ? splStr[0].Trim().TrimEnd('0').TrimEnd('.') : splStr[0];
                    string inD = splStr[1].Contains(".") ? splStr[1].Trim().TrimEnd('0').TrimEnd('.') : splStr[1];
                    string assemble = outD + "x" + inD + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':').Last();
                    iutility.ComponentItem newItem = new iutility.ComponentItem
                    {
                        Dimension = outD + "x" + inD,
                        Position = lstsizes[i].Split(':')[1],
                        Beskrivning = lstsizes[i].Split(':').Last(),
                        ItemString = assemble
                    };
                    var duplicate = iutility.GblVal.listsizescyl3d.Where(item => item.ItemString.ToLower() == assemble.ToLower()).FirstOrDefault();
                    if (duplicate == null || mod)
                    {
                        newItem.SequenceNumber = iutility.GblVal.listsizescyl3d.Count + 1;
                        iutility.GblVal.listsizescyl3d.Add(newItem);
                    }
                }
            }
            if (mod) LoadItemsCylMod(); else LoadItemsCyl();
        }

        /// <summary>
        /// Same as AddItemsLvCyl, but targets listsizescyl3df and LoadItemsCylf.
        /// </summary>
        public void AddItemsLvCylf(List<string> lstsizes, bool mod = false)
        {
            int count = lstsizes.Count;
            for (int i = 0; i < count; i++)
            {
                var existing = iutility.GblVal.listsizescyl3df.Where(v => v.ItemString.ToLower() == lstsizes[i].ToLower()).FirstOrDefault();
                if (existing == null || mod)
                {
                    string[] splStr = lstsizes[i].Split(':')[0].Split('x');
                    string outD = splStr[0].Contains(".") ? splStr[0].Trim().TrimEnd('0').TrimEnd('.') : splStr[0];
                    string inD = splStr[1].Contains(".") ? splStr[1].Trim().TrimEnd('0').TrimEnd('.') : splStr[1];
                    string assemble = outD + "x" + inD + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':').Last();
                    iutility.ComponentItem newItem = new iutility.ComponentItem
                    {
                        Dimension = outD + "x" + inD,
                        Position = lstsizes[i].Split(':')[1],
                        Beskrivning = lstsizes[i].Split(':').Last(),
                        ItemString = assemble
                    };
                    var duplicate = iutility.GblVal.listsizescyl3df.Where(item => item.ItemString.ToLower() == assemble.ToLower()).FirstOrDefault();
                    if (duplicate == null || mod)
                    {
                        newItem.SequenceNumber = iutility.GblVal.listsizescyl3df.Count + 1;
                        iutility.GblVal.listsizescyl3df.Add(newItem);
                    }
                }
            }
            if (mod) LoadItemsCylModf(); else LoadItemsCylf();
        }

        /// <summary>
        /// Pipe strings hold a size and a description with no position: the first colon field is
        /// the size and the last is the description. For example, "32.00:desc" gives Dimension "32"
        /// and ItemString "32:desc". A string without a colon uses the whole text for both size and
        /// description.
        /// </summary>
        public void AddItemsLvPipe(List<string> lstsizes, bool mod = false)
        {
            int count = lstsizes.Count;
            for (int i = 0; i < count; i++)
            {
                iutility.ComponentItem existing = iutility.GblVal.listsizespipe3d.Where(v => v.ItemString.ToLower() == lstsizes[i].ToLower()).FirstOrDefault();
                if (existing == null || mod)
                {
                    string spl = lstsizes[i].Split(':').First();
                    string wid = spl.Contains(".") ? spl.Trim().TrimEnd('0').TrimEnd('.') : spl;
                    string assemble = wid + ":" + lstsizes[i].Split(':').Last();
                    iutility.ComponentItem newItem = new iutility.ComponentItem
                    {
                        Dimension = wid,
                        Beskrivning = lstsizes[i].Split(':').Last(),
                        ItemString = assemble
                    };
                    var duplicate = iutility.GblVal.listsizespipe3d.Where(item => item.ItemString.ToLower() == assemble.ToLower()).FirstOrDefault();
                    if (duplicate == null || mod)
                    {
                        newItem.SequenceNumber = iutility.GblVal.listsizespipe3d.Count + 1;
                        iutility.GblVal.listsizespipe3d.Add(newItem);
                    }
                }
            }
            if (mod) LoadItemsPipeMod(); else LoadItemsPipe();
        }


        /// <summary>
        /// Handles the ladder-like families; type is a caption as in the constructor. Field 2 of
        /// each string is the draw mode: "2d" in any case goes to the 2D list, and any other value
        /// goes to the 3D list. 2D strings are "size:alignment:mode:description", and 3D strings
        /// add a position, "size:alignment:mode:position:description"; fewer fields throw. Target
        /// lists are picked per string, so one batch can mix 2D and 3D entries. The type "fbk2",
        /// given by an import, puts every string in the fbk typ2 lists.
        /// </summary>
        public void AddItemsLv(List<string> lstsizes, string type, bool mod = false)
        {
            bool typ2 = type.ToLower() == "fbk2";
            if (typ2) type = "fbk";
            int count = lstsizes.Count;
            for (int i = 0; i < count; i++)
            {
                string drawMode = lstsizes[i].Split(':')[2];
                List<iutility.ComponentItem> lstSizes2d = null;
                List<iutility.ComponentItem> lstSizes3d = null;
                if (type.ToLower() == "stege")
                {
                    lstSizes2d = iutility.GblVal.listsizes2d;
                }
                else if (type.ToLower() == "ränna")
                {
                    lstSizes2d = iutility.GblVal.listsizesranna2d;
                }
                else if (type.ToLower() == "trådstege")
                {
                    lstSizes2d = iutility.GblVal.listsizestrade2d;
                }
                else if (type.ToLower() == "fbk")
                {
                    // FBK keeps two lists per mode, chosen by whether the description (field 3 for
                    // 2D) contains "typ2" in any case, or by an "fbk2" type.
                    if (typ2 || lstsizes[i].Split(':')[3].ToLower().Contains("typ2"))
                        lstSizes2d = iutility.GblVal.listsizesfbk2dtyp2;
                    else
                        lstSizes2d = iutility.GblVal.listsizesfbk2d;
                }

                if (type.ToLower() == "stege")
                {
                    lstSizes3d = iutility.GblVal.listsizes3d;
                }
                else if (type.ToLower() == "ränna")
                {
                    lstSizes3d = iutility.GblVal.listsizesranna3d;
                }
                else if (type.ToLower() == "trådstege")
                {
                    lstSizes3d = iutility.GblVal.listsizestrade3d;
                }
                else if (type.ToLower() == "fbk")
                {
                    // For FBK the 3D list is picked only when the mode is "3d", and its typ2 test
                    // reads the description in field 4. The other families get their 3D list
                    // whatever the mode.
                    if (drawMode.ToLower() == "3d")
                    {
                        if (typ2 || lstsizes[i].Split(':')[4].ToLower().Contains("typ2"))
                            lstSizes3d = iutility.GblVal.listsizesfbk3dtyp2;
                        else
                            lstSizes3d = iutility.GblVal.listsizesfbk3d;

                    }
                }

                // Any mode other than "2d", including "3D" in capitals and unknown values, takes
                // the 3D branch.
                if (drawMode.ToLower() == "2d")
                {
                    // Checks the raw string first. The normalised string is checked again below,
                    // since trimming can turn a new-looking string into one already stored.
                    iutility.ComponentItem existing = lstSizes2d.Where(v => v.ItemString.ToLower() == lstsizes[i].ToLower()).FirstOrDefault();
                    if (existing == null || mod)
                    {
                        string id = "";
                        string od = "";
                        // FBK 2D sizes are kept verbatim; the other families expect "A - B", split
                        // on '-'. For example, "200.0 - 60:C:2D:d" gives id "200" and od "60", so
                        // the item string is "200 - 60:C:2D:d" and the dimension is "200 - 60".
                        if (type.ToLower() == "fbk")
                        {
                            id = lstsizes[i].Split(':')[0];
                        }
                        else
                        {
                            string[] splSize = lstsizes[i].Split(':')[0].Split('-');
                            id = splSize[0].Contains(".") ? splSize[0].Trim().TrimEnd('0').TrimEnd('.') : splSize[0].Trim();
                            od = splSize[1].Contains(".") ? splSize[1].Trim().TrimEnd('0').TrimEnd('.') : splSize[1].Trim();

                        }
                        string assemble;
                        if (type.ToLower() == "fbk")
                        {
                            // Only the first four fields are kept, so anything after the
                            // description in a 2D string is dropped from the stored form.
                            assemble = lstsizes[i].Split(':')[0] + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':')[2] + ":" + lstsizes[i].Split(':')[3];
                        }
                        else
                        {
                            assemble = id + " - " + od + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':')[2] + ":" + lstsizes[i].Split(':')[3];
                        }

                        iutility.ComponentItem newItem = new iutility.ComponentItem
                        {
                            Dimension = (type.ToLower() == "fbk") ? id : id + " - " + od,
                            Alignment = lstsizes[i].Split(':')[1],
                            DrawMode = lstsizes[i].Split(':')[2],
                            Beskrivning = lstsizes[i].Split(':')[3],
                            ItemString = assemble
                        };
                        var duplicate = lstSizes2d.Where(item => item.ItemString.ToLower() == assemble.ToLower()).FirstOrDefault();
                        if (duplicate == null || mod)
                        {
                            newItem.SequenceNumber = lstSizes2d.Count + 1;
                            lstSizes2d.Add(newItem);
                        }
                    }
                }
                else
                {
                    iutility.ComponentItem existing = lstSizes3d.Where(v => v.ItemString.ToLower() == lstsizes[i].ToLower()).FirstOrDefault();
                    if (existing == null || mod)
                    {
                        string assemble;
                        string[] splArr;
                        string hgt = "";
                        string wid = "";
                        string widd = "";
                        if (type.ToLower() == "fbk")
                        {
                            // FBK 3D sizes are "HxW" with no dash part; for example, "60.0x100"
                            // becomes "60x100". The rebuilt string keeps fields 1 to 4 as given.
                            splArr = lstsizes[i].Split(':')[0].Split('x');
                            hgt = splArr[0].Contains(".") ? splArr[0].Trim().TrimEnd('0').TrimEnd('.') : splArr[0].Trim();
                            widd = splArr[1].Contains(".") ? splArr[1].Trim().TrimEnd('0').TrimEnd('.') : splArr[1].Trim();
                            assemble = hgt + "x" + widd + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':')[2] + ":" + lstsizes[i].Split(':')[3] + ":" + lstsizes[i].Split(':')[4];

                        }
                        else
                        {
                            // Other families expect "AxB - C": the dash splits off the third
                            // number, and the first part is split on 'x'. For example, "60x200.0 -
                            // 3000.00:C:3D:P:d" gives "60", "200" and "3000", so the item string
                            // is "60x200 - 3000:C:3D:P:d". Trim removes the spaces left around the
                            // dash.
                            splArr = lstsizes[i].Split(':')[0].Split('-');
                            string[] splSize = splArr[0].Split('x');

                            hgt = splSize[0].Contains(".") ? splSize[0].Trim().TrimEnd('0').TrimEnd('.') : splSize[0].Trim();
                            widd = splSize[1].Contains(".") ? splSize[1].Trim().TrimEnd('0').TrimEnd('.') : splSize[1].Trim();
                            wid = splArr[1].Contains(".") ? splArr[1].Trim().TrimEnd('0').TrimEnd('.') : splArr[1].Trim();
                            assemble = hgt + "x" + widd + " - " + wid + ":" + lstsizes[i].Split(':')[1] + ":" + lstsizes[i].Split(':')[2] + ":" + lstsizes[i].Split(':')[3] + ":" + lstsizes[i].Split(':')[4];

                        }
                        // The duplicate lookup on the normalised string runs before newItem is
                        // built, and the item is added only when the lookup found nothing.
                        iutility.ComponentItem duplicate = lstSizes3d.Where(item => item.ItemString.ToLower() == assemble.ToLower()).FirstOrDefault();
                        iutility.ComponentItem newItem = new iutility.ComponentItem
                        {
                            Dimension = (type.ToLower() == "fbk") ? hgt + "x" + widd : hgt + "x" + widd + " - " + wid,
                            Alignment = lstsizes[i].Split(':')[1],
                            DrawMode = lstsizes[i].Split(':')[2],
                            Position = lstsizes[i].Split(':')[3],
                            Beskrivning = lstsizes[i].Split(':')[4],
                            ItemString = assemble
                        };
                        if (duplicate == null || mod)
                        {
                            // Numbering is per target list, so the 2D and 3D lists and the two FBK
                            // variants count independently.
                            newItem.SequenceNumber = lstSizes3d.Count + 1;

                            lstSizes3d.Add(newItem);
                        }
                    }
                }
                // Stores the list back in the GblVal field it was read from, chosen by the same
                // type, mode and typ2 tests. Add has already changed the list object in place.
                if (drawMode.ToLower() == "2d")
                {
                    if (type.ToLower() == "stege")
                    {
                        iutility.GblVal.listsizes2d = lstSizes2d;
                    }
                    else if (type.ToLower() == "ränna")
                    {
                        iutility.GblVal.listsizesranna2d = lstSizes2d;
                    }
                    else if (type.ToLower() == "trådstege")
                    {
                        iutility.GblVal.listsizestrade2d = lstSizes2d;
                    }
                    else if (type.ToLower() == "fbk")
                    {
                        if (typ2 || lstsizes[i].Split(':')[3].ToLower().Contains("typ2"))
                            iutility.GblVal.listsizesfbk2dtyp2 = lstSizes2d;
                        else
                            iutility.GblVal.listsizesfbk2d = lstSizes2d;
                    }
                }
                else
                {
                    if (type.ToLower() == "stege")
                    {
                        iutility.GblVal.listsizes3d = lstSizes3d;
                    }
                    else if (type.ToLower() == "ränna")
                    {
                        iutility.GblVal.listsizesranna3d = lstSizes3d;
                    }
                    else if (type.ToLower() == "trådstege")
                    {
                        iutility.GblVal.listsizestrade3d = lstSizes3d;
                    }
                    else if (type.ToLower() == "fbk")
                    {
                        if (typ2 || lstsizes[i].Split(':')[4].ToLower().Contains("typ2"))
                            iutility.GblVal.listsizesfbk3dtyp2 = lstSizes3d;
                        else
                            iutility.GblVal.listsizesfbk3d = lstSizes3d;

                    }
                }

            }
            // Called once after all strings are processed, as the other Add methods do with their
            // own Load method.
            if (mod) LoadItemsMod(); else LoadItems();
        }

        /// <summary>
        /// Adds to the lists of this palette's own PaletteType.
        /// </summary>
        public void AddItemsLv(List<string> lstsizes)
        {
            AddItemsLv(lstsizes, PaletteType);
        }

        public void AddItemsLvMod(List<string> lstsizes)
        {
            AddItemsLv(lstsizes, PaletteType, true);
        }

        public void AddItemsLvMod(List<string> lstsizes, string type)
        {
            AddItemsLv(lstsizes, type, true);
        }

        public void AddItemsLvPipeMod(List<string> lstsizes)
        {
            AddItemsLvPipe(lstsizes, true);
        }

        public void AddItemsLvBoxMod(List<string> lstsizes)
        {
            AddItemsLvBox(lstsizes, true);
        }

        public void AddItemsLvBoxModf(List<string> lstsizes)
        {
            AddItemsLvBoxf(lstsizes, true);
        }

        public void AddItemsLvCylMod(List<string> lstsizes)
        {
            AddItemsLvCyl(lstsizes, true);
        }

        public void AddItemsLvCylModf(List<string> lstsizes)
        {
            AddItemsLvCylf(lstsizes, true);
        }
    }
}
