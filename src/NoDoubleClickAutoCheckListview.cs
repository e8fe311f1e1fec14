/*
 * A ListView whose check boxes keep their state on a double-click, and whose rows can be dragged
 * to a new place. The palette lists run execute() on a double-click, which reads CheckedItems, so
 * the double-click must not tick or untick the row as well. Windows toggles the box while it
 * handles WM_LBUTTONDBLCLK and lets OnItemCheck veto it. Mono toggles it in its own mouse-down
 * code right after OnMouseDown and ignores a changed NewValue, so the states are saved in
 * OnMouseDown and put back before the DoubleClick event is raised. With AllowReorder a dragged row
 * takes the place of the row it is dropped on, and a line in LineColor shows that place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalbeLor
{
    public class NoDoubleClickAutoCheckListview : ListView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        // True while Windows handles the second press of a double-click.
        private bool inDoubleClick;

        // The check states saved at the second press of a double-click, or null.
        private bool[] checksBefore;

        // The drop line is a thin child control, because on Mono the rows are drawn by an inner
        // control that would hide a line drawn on the list itself. It takes no mouse input and no
        // drops, so the list under it stays the drop target.
        private readonly Control marker = new Control { Height = 2, Visible = false, Enabled = false, BackColor = Color.Red };

        private bool allowReorder;

        public NoDoubleClickAutoCheckListview()
        {
            Controls.Add(marker);
        }

        /// <summary>
        /// Lets the user drag rows to a new place. Turning it on also turns on AllowDrop.
        /// </summary>
        public bool AllowReorder
        {
            get { return allowReorder; }
            set { allowReorder = value; if (value) AllowDrop = true; }
        }

        /// <summary>
        /// The color of the line that marks where a dragged row will land.
        /// </summary>
        public Color LineColor
        {
            get { return marker.BackColor; }
            set { marker.BackColor = value; }
        }

        protected override void WndProc(ref Message m)
        {
            // The check change arrives as a nested message while the double-click is handled.
            bool outer = inDoubleClick;
            if (m.Msg == WM_LBUTTONDBLCLK) inDoubleClick = true;
            try { base.WndProc(ref m); }
            finally { inDoubleClick = outer; }
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            if (inDoubleClick) e.NewValue = e.CurrentValue;
            base.OnItemCheck(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            checksBefore = null;
            if (e.Clicks > 1 && CheckBoxes)
            {
                checksBefore = new bool[Items.Count];
                for (int i = 0; i < checksBefore.Length; i++) checksBefore[i] = Items[i].Checked;
            }
            base.OnMouseDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            RestoreChecks();
            base.OnDoubleClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            RestoreChecks();
            base.OnMouseUp(e);
        }

        private void RestoreChecks()
        {
            bool[] before = checksBefore;
            checksBefore = null;
            if (before == null || before.Length != Items.Count) return;
            for (int i = 0; i < before.Length; i++) Items[i].Checked = before[i];
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (allowReorder && e.Button == MouseButtons.Left) DoDragDrop(e.Item, DragDropEffects.Move);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            TrackDrag(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            TrackDrag(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            marker.Visible = false;
            base.OnDragLeave(e);
        }

        /// <summary>
        /// Moves the dragged row to the drop place and selects it before the DragDrop event is
        /// raised, so the palette's handler reads the new row order.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            marker.Visible = false;
            ListViewItem item = DraggedItem(e);
            int index = item == null ? -1 : TargetIndex(e);
            if (index >= 0)
            {
                if (index != item.Index)
                {
                    BeginUpdate();
                    Items.Remove(item);
                    Items.Insert(index, item);
                    EndUpdate();
                }
                SelectedItems.Clear();
                item.Selected = true;
                item.Focused = true;
                item.EnsureVisible();
            }
            base.OnDragDrop(e);
        }

        // Accepts a move of one of this list's own rows and puts the line where it would land.
        private void TrackDrag(DragEventArgs e)
        {
            ListViewItem item = DraggedItem(e);
            if (item == null) return;
            int index = TargetIndex(e);
            e.Effect = index >= 0 ? DragDropEffects.Move : DragDropEffects.None;
            marker.Visible = index >= 0 && index != item.Index;
            if (!marker.Visible) return;
            // A row moved down lands below the target row, and a row moved up lands above it.
            Rectangle row = Items[index].Bounds;
            marker.SetBounds(0, (index > item.Index ? row.Bottom : row.Top) - 1, ClientSize.Width, 2);
            marker.BringToFront();
        }

        private ListViewItem DraggedItem(DragEventArgs e)
        {
            if (!allowReorder || e.Data == null || !e.Data.GetDataPresent(typeof(ListViewItem))) return null;
            ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;
            return item != null && item.ListView == this ? item : null;
        }

        // The index of the row under the pointer, the last index below the last row, or -1.
        private int TargetIndex(DragEventArgs e)
        {
            Point p = PointToClient(new Point(e.X, e.Y));
            ListViewItem over = GetItemAt(p.X, p.Y);
            if (over != null) return over.Index;
            if (Items.Count > 0 && p.Y >= Items[Items.Count - 1].Bounds.Bottom) return Items.Count - 1;
            return -1;
        }
    }
}
