/*
 * Drives the loaded eiutility plug-in through the shared host fixture, the way AutoCAD would.
 * Commands and LISP expressions go through Host.Run and UI work through Host.OnUi. Results are
 * read back from GblVal's static size lists, the palettes' list views, the host log and the dialog
 * messages the fixture records. Tests that need the plug-in's load or quit behaviour start a
 * separate acadhost.exe process through RunHost and check its printed output instead.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using DalbeLor;
using iutility;
using Xunit;

namespace eiutility.Tests
{
    /// <summary>The jobs the host reaches through Commands: load, unload, C3D and the LISP functions.</summary>
    [Collection("host")]
    public class CommandsTests
    {
        readonly HostFixture f;
        /// <summary>
        /// xUnit builds this class anew for each test, but the fixture and the plug-in's static
        /// lists live for the whole collection. Calling Reset here gives every test empty lists, no
        /// messages and a fresh log, whatever ran before it.
        /// </summary>
        public CommandsTests(HostFixture fixture) { f = fixture; f.Reset(); }

        /// <summary>
        /// Replaces the components.xml in the fixture's data folder. That folder is the configPath
        /// the fixture writes into ixderoelui.dll.config, and the first test checks that Initialize
        /// reads it from there.
        /// </summary>
        void WriteComponents(string xml) => File.WriteAllText(Path.Combine(f.DataDir, "components.xml"), xml);

        /// <summary>Types the lines into a host process of its own, as a user starts it, and returns what it printed.</summary>
        static string RunHost(params string[] lines)
        {
            string dll = typeof(Commands).Assembly.Location;
            // The host executable is expected beside the plug-in assembly. Both paths are quoted
            // so that a folder with spaces stays one argument each.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(dll), "acadhost.exe") + "\" \"" + dll + "\"")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (Process host = Process.Start(start))
            {
                foreach (string line in lines) host.StandardInput.WriteLine(line);
                // Closing standard input makes the host's ReadLine return null, so its loop ends
                // even when no QUIT line was sent.
                host.StandardInput.Close();
                // Output is read to the end before WaitForExit, so a child that fills its output
                // pipe cannot block while the test waits for it to exit.
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Collects every object added to the active drawing's database while run executes. The
        /// handler is removed in finally, so a failing assertion inside run cannot leave it
        /// attached to the database that later tests share.
        /// </summary>
        List<DBObject> Appended(System.Action run)
        {
            var appended = new List<DBObject>();
            ObjectEventHandler h = (s, e) => appended.Add(e.DBObject);
            Database db = f.Host.ActiveDocument.Database;
            db.ObjectAppended += h;
            try { run(); } finally { db.ObjectAppended -= h; }
            return appended;
        }

        [Fact]
        public void Initialize_reads_configPath_and_fills_the_lists_from_components_xml()
        {
            // Each Component3D names its kind by ComponentType and carries its item strings. stege
            // in 2d mode lands in listsizes2d and c3dpipe in listsizespipe3d, and the Drawmode is
            // kept on each item.
            WriteComponents("<Component3DList><Components>" +
                "<Component3D><ComponentType>stege</ComponentType><Drawmode>2d</Drawmode><List><string>300 - 50:Center:2D:a</string></List></Component3D>" +
                "<Component3D><ComponentType>c3dpipe</ComponentType><Drawmode>3d</Drawmode><List><string>32:PVC</string></List></Component3D>" +
                "</Components></Component3DList>");
            f.Host.OnUi(() => f.Commands.Initialize());
            Assert.Equal(f.DataDir, GblVal.AppPath);
            Assert.Equal(new[] { "300 - 50:Center:2D:a" }, Ui.Strings(GblVal.listsizes2d));
            Assert.Equal("2d", GblVal.listsizes2d[0].DrawMode);
            Assert.Equal(new[] { "32:PVC" }, Ui.Strings(GblVal.listsizespipe3d));
        }

        [Fact]
        public void Initialize_without_a_usable_file_gives_empty_lists_and_skips_unknown_kinds()
        {
            // A leftover entry shows that a missing file clears the lists rather than keeping what
            // was there.
            GblVal.listsizes2d.Add(new ComponentItem { ItemString = "old:Center:2D" });
            File.Delete(Path.Combine(f.DataDir, "components.xml"));
            f.Host.OnUi(() => f.Commands.Initialize());
            Assert.Empty(GblVal.listsizes2d);

            // A well-formed file with another root element also leaves the list empty.
            WriteComponents("<Toolbars />");
            f.Host.OnUi(() => f.Commands.Initialize());
            Assert.Empty(GblVal.listsizes2d);

            // An unknown ComponentType is skipped without stopping the read. fbk2 in 3d mode fills
            // only listsizesfbk3dtyp2, never listsizesfbk3d.
            WriteComponents("<Component3DList><Components><Component3D><ComponentType>okänd</ComponentType><Drawmode>2d</Drawmode><List><string>x:y</string></List></Component3D>" +
                "<Component3D><ComponentType>fbk2</ComponentType><Drawmode>3d</Drawmode><List><string>60x100:Center:3D:Överkant:typ2</string></List></Component3D></Components></Component3DList>");
            f.Host.OnUi(() => f.Commands.Initialize());
            Assert.Equal(new[] { "60x100:Center:3D:Överkant:typ2" }, Ui.Strings(GblVal.listsizesfbk3dtyp2));
            Assert.Empty(GblVal.listsizesfbk3d);
        }

        [Fact]
        public void Terminate_writes_all_fifteen_lists_so_the_next_load_brings_them_back()
        {
            // AutoCAD calls Terminate once, on quit, so a host process of its own runs to QUIT.
            File.Delete(Path.Combine(f.DataDir, "components.xml"));
            // The separate process adds one entry through addLadderSize and one through
            // addCylSizef, then writes components.xml on QUIT. The file holds one Component3D per
            // list, fifteen in all, so the thirteen empty lists are written as well.
            RunHost("(addLadderSize \"300 - 50:Center:2D:a\")", "(addCylSizef \"110x90:Center:hole\")", "QUIT");
            Assert.Equal(15, GblVal.DeserialiseObject<Component3DList>(Path.Combine(f.DataDir, "components.xml")).Components.Count);

            // Reset empties this process's lists, so the entries seen next can only have come from
            // the file the other process wrote.
            f.Reset();
            f.Host.OnUi(() => f.Commands.Initialize());
            Assert.Equal(new[] { "300 - 50:Center:2D:a" }, Ui.Strings(GblVal.listsizes2d));
            Assert.Equal(new[] { "110x90:Center:hole" }, Ui.Strings(GblVal.listsizescyl3df));
        }

        [Fact]
        public void C3D_shows_six_palettes_docked_left()
        {
            // C3D builds the palette set with six tabs in this order. The window title and its
            // left edge, equal to the working area's left, show that the set is docked left.
            f.Host.Run("C3D");
            Assert.Equal(new[] { "Stege", "Ränna", "Trådstege", "FBK", "Rör", "ELdetaljer" }, Ui.PalSet.Cast<Palette>().Select(p => p.Name));
            Assert.True(f.Host.OnUi(() => Ui.PalSet.Visible));
            Form window = f.Host.OnUi(() => Application.OpenForms.Cast<Form>().First(w => w.Text == "IxdeRo 3D"));
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Left, f.Host.OnUi(() => window.Left));

            // Another drawing's instance shows the same set, and a collected instance leaves it alone.
            TypeViewerForm ladder = f.Palette("LadderPalette");
            f.Host.Run("NEW");
            f.Host.Run("C3D");
            // A Commands instance made on another thread and dropped is collected and finalized
            // here. The shared palettes must survive that: the same ladder palette object is still
            // returned and is not disposed.
            var maker = new System.Threading.Thread(() => new Commands());
            maker.Start();
            maker.Join();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            // Only one visible window with the set's title may remain after the second drawing's
            // C3D.
            Assert.Single(f.Host.OnUi(() => Application.OpenForms.Cast<Form>().Where(w => w.Text == "IxdeRo 3D" && w.Visible).ToArray()));
            Assert.Same(ladder, f.Palette("LadderPalette"));
            Assert.False(ladder.IsDisposed);
        }

        [Fact]
        public void activating_a_palette_reloads_its_list()
        {
            // Adding straight to the static list does not update the palette; activating tab 1
            // must reload it. The row shows size, justification and user text, so "200 -
            // 60:Center:2D:ny" becomes "200 - 60|Center|ny".
            TypeViewerForm ranna = f.Palette("RannaPalette");
            GblVal.listsizesranna2d.Add(new ComponentItem { ItemString = "200 - 60:Center:2D:ny" });
            f.Host.OnUi(() => Ui.PalSet.Activate(1));
            Assert.Equal(new[] { "200 - 60|Center|ny" }, f.Rows(ranna.List("listSizes")));
        }

        [Fact]
        public void addLadderSize_normalises_into_the_2D_and_3D_lists_without_duplicates()
        {
            // The palette is put in 2D mode first, so its list shows listsizes2d.
            f.Host.OnUi(() => Ui.Get<RadioButton>(f.Palette("LadderPalette"), "radioButton2D").Checked = true);
            // Numbers are normalised, so 300.0 becomes 300 and "60x200.0 - 3000.00" becomes
            // "60x200 - 3000". The 2D string goes to listsizes2d and the 3D one to listsizes3d.
            // The next call passes a quoted list whose two strings both normalise to the existing
            // 300 - 50 entry, so nothing is added.
            f.Host.Run("(addLadderSize \"300.0 - 50:Center:2D:a\" \"60x200.0 - 3000.00:Vänster:3D:Överkant:b\")");
            f.Host.Run("(addLadderSize '(\"300 - 50:Center:2D:a\" \"300.00 - 50:Center:2D:a\"))");
            Assert.Equal(new[] { "300 - 50:Center:2D:a" }, Ui.Strings(GblVal.listsizes2d));
            Assert.Equal(new[] { "60x200 - 3000:Vänster:3D:Överkant:b" }, Ui.Strings(GblVal.listsizes3d));
            Assert.Equal(new[] { "300 - 50|Center|a" }, f.Rows(f.Palette("LadderPalette").List("listSizes")));
        }

        [Fact]
        public void Ladder_kinds_go_to_their_own_lists_and_fbk_by_typ2()
        {
            f.Host.Run("(addLadderSizeRanna \"200 - 60:Center:2D:r\")");
            f.Host.Run("(addLadderSizeTrade \"100x60 - 3000:Höger:3D:Center:t\")");
            // addLadderSizeFbk sorts by type. Strings ending in typ2, in either letter case, go to
            // the typ2 lists and the rest to the plain ones; 60.0 is still normalised to 60.
            f.Host.Run("(addLadderSizeFbk \"400:Center:2D:typ1\" \"400:Center:2D:fbk typ2\" \"60.0x100:Center:3D:Överkant:TYP2\")");
            Assert.Equal(new[] { "200 - 60:Center:2D:r" }, Ui.Strings(GblVal.listsizesranna2d));
            Assert.Equal(new[] { "100x60 - 3000:Höger:3D:Center:t" }, Ui.Strings(GblVal.listsizestrade3d));
            Assert.Equal(new[] { "400:Center:2D:typ1" }, Ui.Strings(GblVal.listsizesfbk2d));
            Assert.Equal(new[] { "400:Center:2D:fbk typ2" }, Ui.Strings(GblVal.listsizesfbk2dtyp2));
            Assert.Equal(new[] { "60x100:Center:3D:Överkant:TYP2" }, Ui.Strings(GblVal.listsizesfbk3dtyp2));
        }

        [Fact]
        public void component_sizes_go_to_their_list_and_the_palette_switches_to_that_kind()
        {
            TypeViewerForm el = f.Palette("ElcomponentsPalette");
            // Each add call switches listComponents to its own kind: addBoxSize to index 2,
            // addCylSize to 3 and addBoxSizef to 0. "600.0x400x200.50" is stored as
            // "600x400x200.5".
            f.Host.Run("(addBoxSize \"600.0x400x200.50:Center:låda\")");
            Assert.Equal(2, f.Host.OnUi(() => el.listComponents.SelectedIndex));
            Assert.Equal(new[] { "600x400x200.5|Center|låda" }, f.Rows(el.List("listSizesC3D")));
            f.Host.Run("(addCylSize \"110.0x90.50:Center:rund\")");
            Assert.Equal(3, f.Host.OnUi(() => el.listComponents.SelectedIndex));
            f.Host.Run("(addBoxSizef \"10x20x30:Center:hål\")");
            Assert.Equal(0, f.Host.OnUi(() => el.listComponents.SelectedIndex));
            f.Host.Run("(addCylSizef \"50x60:Center:hål\")");
            Assert.Equal(new[] { "50x60|Center|hål" }, f.Rows(el.List("listSizesC3D")));
            Assert.Equal(new[] { "110x90.5:Center:rund" }, Ui.Strings(GblVal.listsizescyl3d));
            Assert.Equal(new[] { "10x20x30:Center:hål" }, Ui.Strings(GblVal.listsizesbox3df));
        }

        [Fact]
        public void addpipeSize_fills_the_Ror_palette()
        {
            // A pipe string without a description gets its size repeated as one, so "40" is stored
            // as "40:40", and "32.00" loses its zeros.
            f.Host.Run("(addpipeSize \"32.00:PVC\" \"40\")");
            Assert.Equal(new[] { "32:PVC", "40:40" }, Ui.Strings(GblVal.listsizespipe3d));
            Assert.Equal(new[] { "32|PVC", "40|40" }, f.Rows(f.Palette("PipePalette").List("listSizesC3DR")));
        }

        [Fact]
        public void netdrawpipe_sweeps_a_circle_along_the_curve_or_returns_1()
        {
            // A two-point line gives the path picked next by (entlast).
            f.Host.Run("LINE 0,0 10,0");
            string result = null;
            // With an entity and a radius, netdrawpipe returns 0 and appends one Solid3d whose
            // profile is a circle of that radius, 2 here.
            List<DBObject> appended = Appended(() => result = f.Host.Run("(netdrawpipe (entlast) 2)"));
            Assert.Equal("0", result.Trim());
            Assert.Equal(2.0, ((Circle)Assert.IsType<Solid3d>(Assert.Single(appended)).Profile.Boundary).Radius);
            // Without arguments, or without the radius, it returns 1 and appends nothing.
            Assert.Equal("1", f.Host.Run("(netdrawpipe)").Trim());
            f.Host.Run("LINE 0,0 10,0");
            Assert.Empty(Appended(() => Assert.Equal("1", f.Host.Run("(netdrawpipe (entlast))").Trim())));
        }

        [Fact]
        public void ExtrudeCircleAlongPath_asks_for_the_path_and_the_radius()
        {
            f.Host.Run("PLINE 0,0 5,0 5,5");
            // The queued answers are read by the prompts in order: "last" picks the polyline just
            // drawn and 3 is the radius.
            f.Host.Input.Enqueue("last");
            f.Host.Input.Enqueue("3");
            Assert.IsType<Solid3d>(Assert.Single(Appended(() => f.Host.Run("(ExtrudeCircleAlongPath)"))));
            // ESC at the path prompt ends the function without appending a solid.
            f.Host.Input.Enqueue("ESC");
            Assert.Empty(Appended(() => f.Host.Run("(ExtrudeCircleAlongPath)")));
            // AutoLISP's own exp stays: it asks for no path.
            Assert.DoesNotContain("Select path", f.Host.Run("(exp 1)"));
        }

        [Fact]
        public void addBlock_finds_the_block_in_Toolbars_xml_or_says_it_is_missing()
        {
            // addBlock looks up the inserted block's name in Toolbars.xml, which the fixture
            // copies into the data folder. EL_STEGE is found without any dialog. OKAND opens the
            // message box, which the fixture records and, with no answer queued, cancels.
            f.Host.Run("INSERT EL_STEGE 0,0");
            f.Host.Input.Enqueue("last");
            f.Host.Run("(c:addBlock)");
            Assert.Empty(f.Messages);
            f.Host.Run("INSERT OKAND 5,5");
            f.Host.Input.Enqueue("last");
            f.Host.Run("(c:addBlock)");
            Assert.Equal(new[] { "Block details not found" }, f.Messages);
        }

        [Fact]
        public void cable_lengths_go_to_lisp_after_LINE_and_the_flag_goes_back_to_0()
        {
            f.Host.Run("NEW");
            f.Host.Run("CLAYER K1");
            f.Host.Run("(setq IsELCableActive 1)");
            // With IsELCableActive at 1, a finished LINE sends three c:xdata_call_from_csharp
            // calls. They carry the current layer as SYSTEM, the length with two decimals (0,0 to
            // 3,4 gives 5.00) and an extended length of 0. The flag is then set back to 0.
            string log = f.Host.Run("LINE 0,0 3,4");
            // Only the [invoke] lines of the host log are the calls made into LISP.
            string[] calls = log.Split('\n').Where(l => l.StartsWith("[invoke]")).ToArray();
            Assert.Equal(3, calls.Length);
            Assert.All(calls, c => Assert.Contains("\"c:xdata_call_from_csharp\"", c));
            Assert.Contains("\"SYSTEM:K1\"", calls[0]);
            Assert.Contains("\"CABLE_LENGTH:5.00\"", calls[1]);
            Assert.Contains("\"EXTENDED_CABLE_LENGTH:0\"", calls[2]);
            Assert.Equal("0", f.Host.Run("!IsELCableActive").Trim());

            // The drawing open at load captures cables as well.
            Assert.Contains("\"CABLE_LENGTH:5.00\"", RunHost("(setq IsELCableActive 1)", "LINE 0,0 3,4", "QUIT"));
        }

        [Fact]
        public void Cable_capture_takes_cancelled_polylines_and_nothing_while_the_flag_is_0()
        {
            f.Host.Run("NEW");
            f.Host.Run("(setq IsELCableActive 1)");
            // A polyline ended with ESC still counts, and its two legs of 3 and 4 give 7.00. That
            // capture sets the flag back to 0, so the following LINE invokes nothing.
            string log = f.Host.Run("PLINE 0,0 3,0 3,4 ESC");
            Assert.Contains("\"CABLE_LENGTH:7.00\"", log);
            Assert.DoesNotContain("[invoke]", f.Host.Run("LINE 0,0 1,0"));
        }

        [Fact]
        public void point_monitor_copies_snapped_points_only_during_the_listed_lisp_commands()
        {
            f.Host.Run("NEW");
            f.Host.Run("LINE 0,0 10,0");
            f.Host.Run("(setq pointFromMonitor nil)");
            // The monitor copies the snapped point into pointFromMonitor only while one of its
            // listed LISP commands runs. Hovering at 5,3 snaps to nothing, 0.3,0.2 snaps to the
            // line's end 0,0, and 10.2,0 snaps to 10,0.
            f.Host.Run("(c:el_stege_center)");
            f.Host.Run("HOVER 5,3");
            Assert.Equal("nil", f.Host.Run("!pointFromMonitor").Trim());
            f.Host.Run("HOVER 0.3,0.2");
            Assert.Equal("(0.0 0.0 0.0)", f.Host.Run("!pointFromMonitor").Trim());

            f.Host.Run("(setq pointFromMonitor nil)");
            f.Host.Run("(c:el_fbk_center_arg3 1)");
            f.Host.Run("HOVER 10.2,0");
            Assert.Equal("(10.0 0.0 0.0)", f.Host.Run("!pointFromMonitor").Trim());

            f.Host.Run("(setq pointFromMonitor nil)");
            // c:el_stege_centerx only starts with a listed name, so the variable stays nil.
            f.Host.Run("(c:el_stege_centerx)");
            f.Host.Run("HOVER 0.3,0.2");
            Assert.Equal("nil", f.Host.Run("!pointFromMonitor").Trim());
        }
    }
}
