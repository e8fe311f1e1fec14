/*
 * Works each palette the way a user does, through the shared host fixture. A tab is shown by
 * activating it in the palette set, menu items are clicked on the UI thread, and list views are
 * read back as rows of their visible columns. Every modal dialog that a click opens is filled or
 * closed by the answers queued beforehand with f.Answer. The fixture's timer hands these out in
 * order as dialogs appear and cancels any dialog left without one. Results are checked in GblVal's
 * static lists ordered by SequenceNumber, in the recorded dialog messages, and in the [send] lines
 * of the host log, which hold the LISP calls the palettes queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;
using DalbeLor;
using iutility;
using IxdeRoELCsBrxMgd;
using Xunit;

namespace eiutility.Tests
{
    /// <summary>The palette jobs, run from its menu and lists as a user runs them.</summary>
    [Collection("host")]
    public class PaletteTests
    {
        readonly HostFixture f;
        /// <summary>
        /// Reset clears the lists, the recorded messages, any unused answers and the log so far, so
        /// no earlier test's state leaks into this one.
        /// </summary>
        public PaletteTests(HostFixture fixture) { f = fixture; f.Reset(); }

        /// <summary>
        /// Listed in the palette set's tab order, which C3D_shows_six_palettes_docked_left checks.
        /// A field's index here is therefore the tab index that Show activates.
        /// </summary>
        static readonly string[] Fields = { "LadderPalette", "RannaPalette", "TradePalette", "FBKPalette", "PipePalette", "ElcomponentsPalette" };

        /// <summary>Chooses the palette's tab, which makes it visible and reloads it.</summary>
        TypeViewerForm Show(string field)
        {
            // f.Palette runs C3D when the palette is missing or the set hidden. Activating the tab
            // afterwards triggers the reload that a plain change to a static list does not.
            TypeViewerForm palette = f.Palette(field);
            f.Host.OnUi(() => Ui.PalSet.Activate(Array.IndexOf(Fields, field)));
            return palette;
        }

        /// <summary>
        /// Setting Checked on the UI thread raises the radio button's CheckedChanged, as a click
        /// would, so the palette switches its list.
        /// </summary>
        void Check(RadioButton radio) => f.Host.OnUi(() => radio.Checked = true);

        TypeViewerForm Ladder(params string[] sizes)
        {
            TypeViewerForm ladder = Show("LadderPalette");
            Check(Ui.Get<RadioButton>(ladder, "radioButton2D"));
            // Each size is passed as a quoted LISP string in one addLadderSize call, which
            // normalises it and skips repeats.
            if (sizes.Length != 0) f.Host.Run("(addLadderSize " + string.Join(" ", sizes.Select(s => "\"" + s + "\"")) + ")");
            return ladder;
        }

        [Fact]
        public void the_list_shows_the_chosen_mode_with_its_picture_and_numbered_repeats()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a", "60x200 - 3000:Vänster:3D:Överkant:b");
            Assert.Equal(new[] { "300 - 50|Center|a" }, f.Rows(ladder.List("listSizes")));
            Assert.True(f.Host.OnUi(() => Ui.Get<PictureBox>(ladder, "pictureBox2D").Visible));

            // Adding an equal 3D string straight to the list bypasses the duplicate check of
            // addLadderSize.
            GblVal.listsizes3d.Add(new ComponentItem { ItemString = "60x200 - 3000:Vänster:3D:Överkant:b" });
            Check(Ui.Get<RadioButton>(ladder, "radioButton3D"));
            // The 3D view numbers the repeat as "(1)" after the size. It joins the justification
            // and the 3D part with a hyphen, Vänster-Överkant, and swaps the 2D picture for the 3D
            // one.
            Assert.Equal(new[] { "60x200 - 3000|Vänster-Överkant|b", "60x200 - 3000 (1)|Vänster-Överkant|b" }, f.Rows(ladder.List("listSizes")));
            Assert.True(f.Host.OnUi(() => Ui.Get<PictureBox>(ladder, "pictureBox3D").Visible));
            Assert.False(f.Host.OnUi(() => Ui.Get<PictureBox>(ladder, "pictureBox2D").Visible));
        }

        [Fact]
        public void The_fbk_type_and_the_component_kind_choose_the_list_in_SequenceNumber_order()
        {
            f.Host.Run("(addLadderSizeFbk \"400:Center:2D:typ1\" \"500:Höger:2D:b typ2\")");
            // The 500 entry, ending in typ2, went to the typ2 list. This entry is inserted at
            // position 0 with SequenceNumber 9, yet it shows after the 500 entry, because rows
            // follow SequenceNumber rather than list position.
            GblVal.listsizesfbk2dtyp2.Insert(0, new ComponentItem { ItemString = "600:Center:2D:typ2", SequenceNumber = 9 });
            TypeViewerForm fbk = Show("FBKPalette");
            Check(Ui.Get<RadioButton>(fbk, "radioButton2D"));
            Check(Ui.Get<RadioButton>(fbk, "radioTyp2"));
            Assert.Equal(new[] { "500|Höger|b typ2", "600|Center|typ2" }, f.Rows(fbk.List("listSizes")));
            Assert.True(f.Host.OnUi(() => Ui.Get<PictureBox>(fbk, "pictureBoxfbk2DTyp2").Visible));
            Check(Ui.Get<RadioButton>(fbk, "radioTyp1"));
            Assert.Equal(new[] { "400|Center|typ1" }, f.Rows(fbk.List("listSizes")));

            f.Host.Run("(addCylSize \"100x50:Center:rund\")");
            f.Host.Run("(addBoxSize \"1x2x3:Center:låda\")");
            TypeViewerForm el = Show("ElcomponentsPalette");
            // Index 3 shows the addCylSize list, headed Dimension DxH in its second column. The
            // box added just before belongs to another index and does not appear.
            f.Host.OnUi(() => el.listComponents.SelectedIndex = 3);
            Assert.Equal(new[] { "100x50|Center|rund" }, f.Rows(el.List("listSizesC3D")));
            Assert.Equal("Dimension DxH", f.Host.OnUi(() => el.List("listSizesC3D").Columns[1].Text));
        }

        [Fact]
        public void add_manually_adds_the_normalised_entry_once()
        {
            TypeViewerForm ladder = Ladder();
            Action<Form> fill = form =>
            {
                // button1 stays hidden in this dialog when adding.
                Assert.False(form.Control<Button>("button1").Visible);
                form.Control<TextBox>("txtLadderWidth").Text = "300.50";
                form.Control<TextBox>("txtLadderScale").Text = "1.00";
                form.Control<ComboBox>("cmbJustification").Text = "Center";
                form.Control<TextBox>("txtLadderUserText").Text = "d";
                form.DialogResult = DialogResult.OK;
            };
            // Both dialogs get the same values. 300.50 and 1.00 normalise to "300.5 - 1", and the
            // second OK adds nothing, so one entry remains. Each dialog is recorded by its type
            // name, frmAddManual, since it has no msgbox_text field.
            f.Answer(fill, fill);
            f.Click(ladder, "toolStripMenuItemAddManual");
            f.Click(ladder, "toolStripMenuItemAddManual");
            Assert.Equal(new[] { "300.5 - 1:Center:2D:d" }, Ui.Strings(GblVal.listsizes2d));
            Assert.Equal(new[] { "frmAddManual", "frmAddManual" }, f.Messages);
        }

        [Fact]
        public void Add_manually_uses_each_kinds_dialog_and_format()
        {
            TypeViewerForm fbk = Show("FBKPalette");
            Check(Ui.Get<RadioButton>(fbk, "radioButton3D"));
            f.Answer(form =>
            {
                // For FBK in 3D mode the scale box is disabled. Width and thickness make the size,
                // so 400.0 and 60 give 400x60, followed by both justifications. typ2 in the user
                // text sends the entry to the typ2 3D list.
                Assert.False(form.Control<TextBox>("txtLadderScale").Enabled);
                form.Control<TextBox>("txtLadderWidth").Text = "400.0";
                form.Control<TextBox>("txtLadderThickness").Text = "60";
                form.Control<ComboBox>("cmbJustification").Text = "Höger";
                form.Control<ComboBox>("cmbJustification3d").Text = "Överkant";
                form.Control<TextBox>("txtLadderUserText").Text = "typ2";
                form.DialogResult = DialogResult.OK;
            });
            f.Click(fbk, "toolStripMenuItemAddManual");
            Assert.Equal(new[] { "400x60:Höger:3D:Överkant:typ2" }, Ui.Strings(GblVal.listsizesfbk3dtyp2));

            TypeViewerForm pipe = Show("PipePalette");
            f.Answer(form =>
            {
                // The pipe dialog's radius and description give size:description, with 25.0
                // becoming 25.
                form.Control<TextBox>("txtCylRadius").Text = "25.0";
                form.Control<TextBox>("txtCylDescription").Text = "PVC";
                form.DialogResult = DialogResult.OK;
            });
            f.Click(pipe, "toolStripMenuItemAddManual");
            Assert.Equal(new[] { "25:PVC" }, Ui.Strings(GblVal.listsizespipe3d));

            TypeViewerForm el = Show("ElcomponentsPalette");
            f.Host.OnUi(() => el.listComponents.SelectedIndex = 0);
            f.Answer(form =>
            {
                // Component index 0 opens frmAdd3DComponentf and writes to listsizesbox3df, with
                // Center as its justification.
                Assert.IsType<frmAdd3DComponentf>(form);
                form.Control<TextBox>("txtBoxLength").Text = "1200.0";
                form.Control<TextBox>("txtBoxWidth").Text = "600";
                form.Control<TextBox>("txtBoxHeight").Text = "400.50";
                form.Control<TextBox>("txtBoxDescription").Text = "hål";
                form.DialogResult = DialogResult.OK;
            });
            f.Click(el, "toolStripMenuItemAddManual");
            Assert.Equal(new[] { "1200x600x400.5:Center:hål" }, Ui.Strings(GblVal.listsizesbox3df));

            f.Host.OnUi(() => el.listComponents.SelectedIndex = 3);
            f.Answer(form =>
            {
                Assert.IsType<frmAddCylComponent>(form);
                form.Control<TextBox>("txtCylRadius").Text = "150.0";
                form.Control<TextBox>("txtCylHeight").Text = "300.00";
                form.Control<TextBox>("txtCylDescription").Text = "rund";
                // Index 3 opens frmAddCylComponent. Closing it with Retry still adds the entry:
                // 150.0 and 300.00 give 150x300.
                form.DialogResult = DialogResult.Retry;
            });
            f.Click(el, "toolStripMenuItemAddManual");
            Assert.Equal(new[] { "150x300:Center:rund" }, Ui.Strings(GblVal.listsizescyl3d));
        }

        [Fact]
        public void add_from_model_queues_the_kinds_pick_call()
        {
            // Each add-from-drawing click sends ^[^[ and then the pick call chosen by palette, fbk
            // type and component index. Ladder sends addsizefromdrawing, FBK typ2 sends
            // addsizefromdrawingfbk2, and component index 1 sends addCylsizefromdrawingf.
            f.Click(Show("LadderPalette"), "toolStripMenuItemAddFromDrawing");
            TypeViewerForm fbk = Show("FBKPalette");
            Check(Ui.Get<RadioButton>(fbk, "radioTyp2"));
            f.Click(fbk, "toolStripMenuItemAddFromDrawing");
            TypeViewerForm el = Show("ElcomponentsPalette");
            f.Host.OnUi(() => el.listComponents.SelectedIndex = 1);
            f.Click(el, "toolStripMenuItemAddFromDrawing");
            string[] sent = f.Host.TakeLog().Split('\n').Where(l => l.StartsWith("[send]")).ToArray();
            // Any trailing carriage return on a log line is trimmed before comparing.
            Assert.Equal(new[] { "[send] ^[^[", "[send] (addsizefromdrawing) ", "[send] ^[^[", "[send] (addsizefromdrawingfbk2) ", "[send] ^[^[", "[send] (addCylsizefromdrawingf) " }, sent.Select(s => s.TrimEnd('\r')));
        }

        [Fact]
        public void modify_changes_the_selected_entry_and_save_as_new_adds_a_copy()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a");
            ListView list = ladder.List("listSizes");
            f.Select(list, 0);
            f.Answer(form =>
            {
                // The modify dialog opens with the selected entry's parts split out, 300 and 50
                // from "300 - 50". The right click first sets which menu items apply.
                Assert.Equal("300", form.Control<TextBox>("txtLadderWidth").Text);
                Assert.Equal("50", form.Control<TextBox>("txtLadderScale").Text);
                form.Control<TextBox>("txtLadderUserText").Text = "ny";
                form.DialogResult = DialogResult.OK;
            });
            f.RightClick(list);
            f.Click(ladder, "toolStripMenuItemModify");
            // OK replaces the entry in place, so the list still has one item, with both
            // Beskrivning and ItemString updated.
            Assert.Equal("ny", GblVal.listsizes2d.Single().Beskrivning);
            Assert.Equal("300 - 50:Center:2D:ny", GblVal.listsizes2d.Single().ItemString);

            f.Select(list, 0);
            // Retry keeps the original and adds a copy, which the list shows numbered as "(1)".
            f.Answer(f.Box(DialogResult.Retry));
            f.RightClick(list);
            f.Click(ladder, "toolStripMenuItemModify");
            Assert.Equal(new[] { "300 - 50|Center|ny", "300 - 50 (1)|Center|ny" }, f.Rows(list));
        }

        [Fact]
        public void Modify_of_a_component_edits_it_by_its_plain_size()
        {
            f.Host.Run("(addBoxSize \"600x400x200:Center:a\")");
            TypeViewerForm el = Show("ElcomponentsPalette");
            // AddItemsLvBoxMod adds a second row for the same string, and that row is the one
            // selected.
            f.Host.OnUi(() => el.AddItemsLvBoxMod(new List<string> { "600x400x200:Center:a" }));
            ListView list = el.List("listSizesC3D");
            f.Select(list, 1);
            f.Answer(form =>
            {
                Assert.Equal("200", form.Control<TextBox>("txtBoxHeight").Text);
                form.Control<TextBox>("txtBoxHeight").Text = "250.0";
                form.DialogResult = DialogResult.OK;
            });
            f.RightClick(list);
            f.Click(el, "toolStripMenuItemModify");
            // Changing the height to 250.0 stores 600x400x250 as a further entry and keeps the
            // first one.
            Assert.Equal(new[] { "600x400x200:Center:a", "600x400x250:Center:a" }, Ui.Strings(GblVal.listsizesbox3d));
        }

        [Fact]
        public void delete_removes_the_checked_rows_after_yes_only()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a", "400 - 50:Center:2D:b");
            ListView list = ladder.List("listSizes");
            // Only the checked rows are deleted, not the selected one.
            f.Host.OnUi(() => list.Items[0].Checked = true);
            f.RightClick(list);
            // The confirmation is recorded as Systeminstallningen. No keeps both rows, while Yes
            // removes only the checked one.
            f.Answer(f.Box(DialogResult.No));
            f.Click(ladder, "toolStripMenuItemDelete");
            Assert.Equal(2, GblVal.listsizes2d.Count);
            f.Answer(f.Box(DialogResult.Yes));
            f.Click(ladder, "toolStripMenuItemDelete");
            Assert.Equal(new[] { "400 - 50:Center:2D:b" }, Ui.Strings(GblVal.listsizes2d));
            Assert.Equal(new[] { "Systeminstallningen", "Systeminstallningen" }, f.Messages);

            // No row is checked any more, so this delete shows Välj detalj att radera instead of
            // asking.
            f.Click(ladder, "toolStripMenuItemDelete");
            Assert.Equal("Välj detalj att radera", f.Messages.Last());
        }

        [Fact]
        public void insert_queues_the_lisp_call_of_the_selected_row()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a");
            // A second equal entry added straight to the list becomes row 1, the numbered repeat.
            // The log is taken afterwards so only this click's sends are checked.
            GblVal.listsizes2d.Add(new ComponentItem { ItemString = "300 - 50:Center:2D:a" });
            Show("LadderPalette");
            ListView list = ladder.List("listSizes");
            f.Host.TakeLog();
            f.Select(list, 1);
            f.RightClick(list);
            f.Click(ladder, "executeToolStripMenuItem");
            // The call carries the 2D mode, 300, 50, 0, nil and the user text of the selected row.
            Assert.Contains("[send] (c:EL_Stege_center_arg \"2D\" 300 50 0 nil \"a\") ", f.Host.TakeLog());

            f.Host.OnUi(() => list.SelectedItems.Clear());
            // With no row selected, insert only shows the message and sends nothing.
            f.Click(ladder, "executeToolStripMenuItem");
            Assert.Equal("Välj detalj att utföra", f.Messages.Single());
        }

        [Fact]
        public void Insert_builds_the_3D_fbk_pipe_and_component_calls()
        {
            f.Host.Run("(addLadderSizeFbk \"60x100:Höger:3D:Överkant:typ2\")");
            f.Host.Run("(addpipeSize \"110:X\")");
            f.Host.Run("(addCylSizef \"150x300:Center:hål\")");
            TypeViewerForm fbk = Show("FBKPalette");
            Check(Ui.Get<RadioButton>(fbk, "radioTyp2"));
            // Both the typ2 and the 3D radio are set so the FBK list shows listsizesfbk3dtyp2.
            Check(Ui.Get<RadioButton>(fbk, "radioButton3D"));
            f.Select(fbk.List("listSizes"), 0);
            f.RightClick(fbk.List("listSizes"));
            f.Click(fbk, "executeToolStripMenuItem");
            TypeViewerForm pipe = Show("PipePalette");
            f.Select(pipe.List("listSizesC3DR"), 0);
            f.RightClick(pipe.List("listSizesC3DR"));
            f.Click(pipe, "executeToolStripMenuItem");
            TypeViewerForm el = Show("ElcomponentsPalette");
            f.Host.OnUi(() => el.listComponents.SelectedIndex = 1);
            f.Select(el.List("listSizesC3D"), 0);
            f.RightClick(el.List("listSizesC3D"));
            f.Click(el, "executeToolStripMenuItem");
            string log = f.Host.TakeLog();
            // Höger picks c:EL_FBK_Hoger_arg4, and "60x100" is passed as 60, 1 and 100 with the 3D
            // part and user text. The pipe call takes size and description, and component index 1
            // calls c3dcylinderargf with both dimensions, Center and the text.
            Assert.Contains("[send] (c:EL_FBK_Hoger_arg4 \"3D\" 60 1 100 \"Överkant\" \"typ2\") ", log);
            Assert.Contains("[send] (c:c3dpipearg  110 \"X\") ", log);
            Assert.Contains("[send] (c:c3dcylinderargf  150 300 \"Center\" \"hål\") ", log);
        }

        [Fact]
        public void export_writes_the_chosen_kinds_to_one_file()
        {
            f.Host.Run("(addLadderSize \"300 - 50:Center:2D:a\")");
            f.Host.Run("(addpipeSize \"32:PVC\")");
            string file = Path.Combine(f.DataDir, "export-" + Guid.NewGuid().ToString("N") + ".xml");
            f.Answer(form =>
            {
                // Three dialogs are answered in order: Form1 with the kinds to export ticked, the
                // save dialog given the file name, and the closing message box.
                var export = ((Form1)form).listToExport;
                export.SetItemChecked(export.Items.IndexOf("Stege 2D"), true);
                export.SetItemChecked(export.Items.IndexOf("Rör"), true);
                form.DialogResult = DialogResult.OK;
            }, f.File(file), f.Box(DialogResult.OK));
            f.Click(Show("LadderPalette"), "exportToolStripMenuItem");
            Assert.Equal("Export genomförd", f.Messages.Last());
            Component3DList written = GblVal.DeserialiseObject<Component3DList>(file);
            // Only the two chosen kinds are written, each with its own ComponentType and Drawmode.
            Assert.Equal(new[] { "stege/2d/300 - 50:Center:2D:a", "c3dpipe/3d/32:PVC" }, written.Components.Select(c => c.ComponentType + "/" + c.Drawmode + "/" + string.Join(",", c.List)));
        }

        [Fact]
        public void import_adds_with_yes_and_adds_repeats_with_no()
        {
            string file = Path.Combine(f.DataDir, "import-" + Guid.NewGuid().ToString("N") + ".xml");
            // The file holds one fbk2 2D entry and one pipe entry written as 32.0.
            File.WriteAllText(file, "<Component3DList><Components>" +
                "<Component3D><ComponentType>fbk2</ComponentType><Drawmode>2d</Drawmode><List><string>400:Center:2D:b</string></List></Component3D>" +
                "<Component3D><ComponentType>c3dpipe</ComponentType><Drawmode>3d</Drawmode><List><string>32.0:PVC</string></List></Component3D></Components></Component3DList>");
            TypeViewerForm ladder = Show("LadderPalette");
            // Importing twice with Yes to the question adds each entry only once, and 32.0 is
            // normalised to 32.
            f.Answer(f.File(file), f.Box(DialogResult.Yes), f.Box(DialogResult.OK));
            f.Click(ladder, "importToolStripMenuItem");
            f.Answer(f.File(file), f.Box(DialogResult.Yes), f.Box(DialogResult.OK));
            f.Click(ladder, "importToolStripMenuItem");
            Assert.Equal(new[] { "400:Center:2D:b" }, Ui.Strings(GblVal.listsizesfbk2dtyp2));
            Assert.Equal(new[] { "32:PVC" }, Ui.Strings(GblVal.listsizespipe3d));
            Assert.Equal("Import utförd", f.Messages.Last());

            // No adds the pipe again even though it repeats an existing entry.
            f.Answer(f.File(file), f.Box(DialogResult.No), f.Box(DialogResult.OK));
            f.Click(ladder, "importToolStripMenuItem");
            Assert.Equal(new[] { "32:PVC", "32:PVC" }, Ui.Strings(GblVal.listsizespipe3d));
        }

        [Fact]
        public void Import_refuses_a_file_that_is_not_a_size_list()
        {
            // Toolbars.xml is well-formed XML but not a Component3DList, so the import shows a
            // message starting with Ej giltigt filformat.
            string file = Path.Combine(f.DataDir, "Toolbars.xml");
            f.Answer(f.File(file), f.Box(DialogResult.OK));
            f.Click(Show("LadderPalette"), "importToolStripMenuItem");
            Assert.StartsWith("Ej giltigt filformat", f.Messages.Last());
        }

        [Fact]
        public void valj_checks_all_none_and_inverts()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a", "400 - 50:Center:2D:b");
            ListView list = ladder.List("listSizes");
            Func<bool[]> checks = () => f.Host.OnUi(() => list.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray());
            // The three select items tick all rows, clear them all, and invert. With only row 1
            // ticked, inverting leaves only row 0 ticked.
            f.Click(ladder, "väljAllaToolStripMenuItem");
            Assert.Equal(new[] { true, true }, checks());
            f.Click(ladder, "väljBortAllaToolStripMenuItem");
            Assert.Equal(new[] { false, false }, checks());
            f.Host.OnUi(() => list.Items[1].Checked = true);
            f.Click(ladder, "väljInverteratToolStripMenuItem");
            Assert.Equal(new[] { true, false }, checks());
        }

        [Fact]
        public void sorting_by_a_column_keeps_the_shown_order_in_SequenceNumber()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a", "1000 - 50:Center:2D:b", "60 - 50:Center:2D:c");
            ListView list = ladder.List("listSizes");
            Func<string[]> shown = () => f.Rows(list).Select(r => r.Split('|')[0]).ToArray();
            // Column 1 holds the size. The test does not fix the direction of the first sort, so
            // either order is accepted, but SequenceNumber must be renumbered to match what is
            // shown.
            f.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            string[] first = shown();
            Assert.Contains(string.Join(",", first), new[] { "1000 - 50,300 - 50,60 - 50", "60 - 50,300 - 50,1000 - 50" });
            Assert.Equal(first, Ui.Strings(GblVal.listsizes2d).Select(s => s.Split(':')[0]));
            // A second click on the same column reverses both the shown rows and SequenceNumber.
            f.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(Enumerable.Reverse(first), shown());
            Assert.Equal(Enumerable.Reverse(first), Ui.Strings(GblVal.listsizes2d).Select(s => s.Split(':')[0]));
        }

        [Fact]
        public void dragging_a_row_keeps_the_new_order_in_SequenceNumber()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a", "400 - 50:Center:2D:b", "500 - 50:Center:2D:c");
            ListView list = ladder.List("listSizes");
            f.Host.OnUi(() =>
            {
                // The drop is built by hand: row 0 is the dragged data, and the target point lies
                // inside row 2's bounds, turned into screen coordinates.
                var target = list.PointToScreen(new System.Drawing.Point(list.Items[2].Bounds.Left + 5, list.Items[2].Bounds.Top + 2));
                var args = new DragEventArgs(new DataObject(list.Items[0]), 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move);
                list.GetType().GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { args });
            });
            // Row 0 moves to the end and SequenceNumber follows, so a, b, c becomes b, c, a.
            Assert.Equal(new[] { "400 - 50:Center:2D:b", "500 - 50:Center:2D:c", "300 - 50:Center:2D:a" }, Ui.Strings(GblVal.listsizes2d));
        }

        [Fact]
        public void Double_click_inserts_without_toggling_the_check_box()
        {
            TypeViewerForm ladder = Ladder("300 - 50:Center:2D:a");
            ListView list = ladder.List("listSizes");
            f.Select(list, 0);
            // The press carries a click count of 2, as the second press of a double click does.
            f.Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 8, 8, 0));
            f.Host.OnUi(() => list.Items[0].Checked = true); // the list's own second press ticks the box
            // The double click must leave the box unticked and still queue the insert call for the
            // selected row.
            f.Raise(list, "OnDoubleClick", EventArgs.Empty);
            Assert.False(f.Host.OnUi(() => list.Items[0].Checked));
            Assert.Contains("[send] (c:EL_Stege_center_arg", f.Host.TakeLog());
        }

        [Fact]
        public void right_click_enables_the_menu_as_the_rows_allow()
        {
            TypeViewerForm ladder = Ladder();
            ListView list = ladder.List("listSizes");
            Func<string, bool> enabled = name => f.Host.OnUi(() => Ui.Get<ToolStripMenuItem>(ladder, name).Enabled);
            // With an empty list, export and delete are off and import is on.
            f.RightClick(list);
            Assert.False(enabled("exportToolStripMenuItem"));
            Assert.False(enabled("toolStripMenuItemDelete"));
            Assert.True(enabled("importToolStripMenuItem"));

            f.Host.Run("(addLadderSize \"300 - 50:Center:2D:a\" \"400 - 50:Center:2D:b\")");
            f.Select(list, 0);
            // With rows and a selection, export and insert are on, but delete still needs a
            // checked row.
            f.RightClick(list);
            Assert.True(enabled("exportToolStripMenuItem"));
            Assert.True(enabled("executeToolStripMenuItem"));
            Assert.False(enabled("toolStripMenuItemDelete"));

            // With two rows checked, delete is on and modify is off.
            f.Host.OnUi(() => { list.Items[0].Checked = true; list.Items[1].Checked = true; });
            f.RightClick(list);
            Assert.True(enabled("toolStripMenuItemDelete"));
            Assert.False(enabled("toolStripMenuItemModify"));
        }

        [Fact]
        public void getInstance_builds_one_palette_per_caption()
        {
            // Each getInstance method returns one palette per caption. getInstanceStege returns
            // the same object twice, while getInstanceRor returns a different one whose
            // PaletteType is Rör.
            TypeViewerForm stege = f.Host.OnUi(() => TypeViewerForm.getInstanceStege());
            Assert.Same(stege, f.Host.OnUi(() => TypeViewerForm.getInstanceStege()));
            Assert.Equal("Stege", stege.PaletteType);
            Assert.NotSame(stege, f.Host.OnUi(() => TypeViewerForm.getInstanceRor()));
            Assert.Equal("Rör", f.Host.OnUi(() => TypeViewerForm.getInstanceRor()).PaletteType);
        }
    }
}
