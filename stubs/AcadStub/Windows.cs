// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.Windows): a palette set as a plain WinForms window with one tab per palette.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public enum DockSides { None = 0, Left = 0x1000, Right = 0x2000, Top = 0x4000, Bottom = 0x8000 }

    public class Palette
    {
        internal Palette(string name) { Name = name; }
        public string Name { get; }
    }

    public delegate void PaletteActivatedEventHandler(object sender, PaletteActivatedEventArgs e);

    public class PaletteActivatedEventArgs : EventArgs
    {
        internal PaletteActivatedEventArgs(Palette activated, Palette deactivated) { Activated = activated; Deactivated = deactivated; }
        public Palette Activated { get; }
        public Palette Deactivated { get; }
    }

    public class PaletteSet : IEnumerable
    {
        readonly Form window;
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly List<Palette> palettes = new List<Palette>();
        Palette active;
        DockSides dock;
        bool quiet;   // set while the code, not the user, changes the selected tab

        public PaletteSet(string name)
        {
            window = new Form { Text = name, Size = new Size(320, 600), ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
            window.Controls.Add(tabs);
            // Closing a palette set only hides it, as in AutoCAD.
            window.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; window.Hide(); } };
            tabs.SelectedIndexChanged += (s, e) => { if (!quiet && tabs.SelectedIndex >= 0) Activated(palettes[tabs.SelectedIndex]); };
        }

        public event PaletteActivatedEventHandler PaletteActivated;

        public Palette Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            var palette = new Palette(name);
            palettes.Add(palette);
            quiet = true;
            try { tabs.TabPages.Add(page); } finally { quiet = false; }
            if (active == null) active = palette;
            return palette;
        }

        public void Activate(int index)
        {
            Palette palette = palettes[index];
            quiet = true;
            try { tabs.SelectedIndex = index; } finally { quiet = false; }
            Activated(palette);
        }

        public bool Visible
        {
            get => window.Visible;
            set { if (value) { window.Show(); Place(); } else window.Hide(); }
        }

        public DockSides Dock
        {
            get => dock;
            set { dock = value; Place(); }
        }

        public IEnumerator GetEnumerator() => palettes.GetEnumerator();

        void Activated(Palette palette)
        {
            Palette previous = active;
            active = palette;
            PaletteActivated?.Invoke(this, new PaletteActivatedEventArgs(palette, previous));
        }

        // Docked left, the window stands against the left edge of the screen's working area.
        void Place()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Only Left moves the window; any other side leaves it where it is, whereas AutoCAD
            // docks the set against that side of its own window.
            if (dock == DockSides.Left) window.Bounds = new Rectangle(area.Left, area.Top, window.Width, area.Height);
        }
    }
}
