using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AcadHost;
using Autodesk.AutoCAD.Windows;
using DalbeLor;
using iutility;
using Xunit;

namespace eiutility.Tests
{
    /// <summary>
    /// One host for the whole run, as AutoCAD would have: the plug-in is loaded from the test
    /// folder, with ixderoelui.dll.config pointing at a fresh data folder.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        public readonly Host Host = new Host();
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "eiutility-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        Timer timer;

        public HostFixture()
        {
            string dll = typeof(Commands).Assembly.Location;
            Directory.CreateDirectory(DataDir);
            // Mono's save dialog starts on the desktop, which a bare machine lacks.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            System.IO.File.Copy(Path.Combine(Path.GetDirectoryName(dll), "data", "Toolbars.xml"), Path.Combine(DataDir, "Toolbars.xml"));
            System.IO.File.WriteAllText(dll.Replace("eiutility.dll", "ixderoelui.dll.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"configPath\" value=\"" + DataDir + "\" /></appSettings></configuration>");
            Host.OnUi(() =>
            {
                timer = new Timer { Interval = 40 };
                timer.Tick += AnswerDialogs;
                timer.Start();
            });
            Host.Load(dll);
        }

        public Commands Commands => (Commands)Host.Instance(typeof(Commands));

        /// <summary>Answers the next modal dialogs in order; each answer closes its dialog.</summary>
        public void Answer(params Action<Form>[] next)
        {
            lock (answers) foreach (Action<Form> a in next) answers.Enqueue(a);
        }

        /// <summary>Closes a dialog with the given button.</summary>
        public Action<Form> Box(DialogResult result) => form => form.DialogResult = result;

        /// <summary>Types a file name into an open or save dialog and presses its button.</summary>
        public Action<Form> File(string path) => form =>
        {
            object dialog = Ui.Get<object>(form, "owner");
            Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
        };

        void AnswerDialogs(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
            if (dialog == null) return;
            seen.Add(dialog);
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Messages.Add(text != null ? (string)text.GetValue(dialog) : dialog.GetType().Name);
            Action<Form> answer = null;
            lock (answers) if (answers.Count != 0) answer = answers.Dequeue();
            // An unexpected dialog is cancelled, so that a test fails instead of hanging.
            (answer ?? (f => f.DialogResult = DialogResult.Cancel))(dialog);
        }

        /// <summary>Empties every size list, as a fresh start of the plug-in would.</summary>
        public void Reset()
        {
            foreach (FieldInfo f in typeof(GblVal).GetFields().Where(f => f.FieldType == typeof(List<ComponentItem>)))
                ((List<ComponentItem>)f.GetValue(null)).Clear();
            Messages.Clear();
            lock (answers) answers.Clear();
            Host.TakeLog();
        }

        public void Dispose()
        {
            Host.Dispose();
            Directory.Delete(DataDir, true);
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture> { }

    /// <summary>Reads and drives the plug-in's private parts the way a user reaches them.</summary>
    public static class Ui
    {
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (field != null) return (T)field.GetValue(owner);
            }
        }

        public static PaletteSet PalSet => (PaletteSet)typeof(Commands).GetField("m_PalSet", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>A size list's item strings in the order the palette shows them.</summary>
        public static string[] Strings(List<ComponentItem> list) => list.OrderBy(i => i.SequenceNumber).Select(i => i.ItemString).ToArray();

        public static TypeViewerForm Palette(this HostFixture f, string field)
        {
            // A user works in the palettes that C3D shows.
            if (Get<TypeViewerForm>(f.Commands, field) == null || !PalSet.Visible) f.Host.Run("C3D");
            return Get<TypeViewerForm>(f.Commands, field);
        }

        public static void Click(this HostFixture f, TypeViewerForm palette, string menuItem) =>
            f.Host.OnUi(() => Get<ToolStripMenuItem>(palette, menuItem).PerformClick());

        public static ListView List(this TypeViewerForm palette, string name) => Get<ListView>(palette, name);

        public static string[] Rows(this HostFixture f, ListView list) =>
            f.Host.OnUi(() => list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToArray());

        public static void Raise(this HostFixture f, Control control, string method, EventArgs args) =>
            f.Host.OnUi(() => control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args }));

        /// <summary>A right mouse click on a list, which sets the context menu's items.</summary>
        public static void RightClick(this HostFixture f, ListView list)
        {
            var args = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
            f.Raise(list, "OnMouseDown", args);
            f.Raise(list, "OnMouseUp", args);
        }

        public static void Select(this HostFixture f, ListView list, int row) =>
            f.Host.OnUi(() => { list.SelectedItems.Clear(); list.Items[row].Selected = true; });

        public static T Control<T>(this Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];
    }
}
