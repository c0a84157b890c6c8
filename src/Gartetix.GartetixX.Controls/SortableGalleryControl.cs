/*
 * A DevExpress gallery control whose items can be reordered by dragging, edited in place on
 * double-click, and deleted with the Delete key. A left press records its point and the item under
 * it, and moving past the system drag size starts a drag that carries that item. Drag-over and
 * drop hit-test the gallery view info to choose where the item goes. A single text editor is
 * created on first use and added to Client when editing starts. It is removed again on commit,
 * Escape or lost focus, and EditingItem and EditingMode tell CommitTextEdit which text to write
 * back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;

namespace Gartetix.GartetixX.Controls
{
    public class SortableGalleryControl : GalleryControl
    {
        /// <summary>
        /// Sentinel meaning no left press is pending; OnMouseMove skips drag detection while
        /// downPoint equals it.
        /// </summary>
        private static Point InvalidPoint = new Point(-10000, -10000);

        private Point downPoint;
        private TextEdit textEdit;
        private GalleryItem editingItem;
        private EditingMode editingMode;
        /// <summary>
        /// The item under the last left press, or null if the press hit empty space; it is not
        /// cleared on mouse up, so the Delete key still acts on it later.
        /// </summary>
        private GalleryItem selectedItem;

        public SortableGalleryControl()
        {
            downPoint = InvalidPoint;
            AllowDrop = true;
            Gallery.ItemDoubleClick += OnGalleryItemDoubleClick;
            Gallery.ItemClick += OnGalleryItemClick;
        }

        private void OnGalleryItemClick(object sender, GalleryItemClickEventArgs e)
        {
            CommitTextEdit();
        }

        private void OnGalleryItemDoubleClick(object sender, GalleryItemClickEventArgs e)
        {
            // The event carries no point, so the cursor position is converted to control
            // coordinates and compared with the item's text areas; double-clicks elsewhere on the
            // item open no editor.
            DevExpress.XtraBars.Ribbon.ViewInfo.GalleryItemViewInfo info = Gallery.GetTextItemInfo(e.Item);
            Point pt = PointToClient(Cursor.Position);
            if (!info.CaptionBounds.Contains(pt) && !info.DescriptionBounds.Contains(pt))
                return;

            if (info.CaptionBounds.Contains(pt))
            {
                // The caption bounds are in this control's coordinates, but the editor lives
                // inside Client, so they pass through screen coordinates into Client's.
                TextEdit.Bounds = Client.RectangleToClient(RectangleToScreen(info.CaptionBounds));
                TextEdit.Text = e.Item.Caption;
                EditingMode = EditingMode.Text;
            }
            else if (info.DescriptionBounds.Contains(pt))
            {
                TextEdit.Bounds = Client.RectangleToClient(RectangleToScreen(info.DescriptionBounds));
                TextEdit.Text = e.Item.Description;
                EditingMode = EditingMode.Description;
            }
            EditingItem = e.Item;
            Client.Controls.Add(TextEdit);
            TextEdit.Focus();
        }

        protected TextEdit TextEdit
        {
            get
            {
                // Created once and reused for every edit.
                if (textEdit == null) textEdit = CreateTextEdit();
                return textEdit;
            }
        }

        protected TextEdit CreateTextEdit()
        {
            TextEdit textEdit = new TextEdit();
            textEdit.KeyDown += OnTextEditKeyDown;
            // Hooked on the inner MaskBox, so clicking anywhere outside the editor commits the
            // edit.
            textEdit.MaskBox.LostFocus += new EventHandler(OnTextEditLostFocus);
            return textEdit;
        }

        private void OnTextEditLostFocus(object sender, EventArgs e)
        {
            CommitTextEdit();
        }

        private void OnTextEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                HideTextEdit();
            }
            else if (e.KeyCode == Keys.Return)
            {
                CommitTextEdit();
            }
        }

        public void CommitTextEdit()
        {
            if (EditingItem != null)
            {
                // The item is captured before HideTextEdit clears EditingItem, so any re-entrant
                // call, such as from the lost-focus handler, finds nothing to commit and the text
                // is written only once.
                GalleryItem item = EditingItem;
                HideTextEdit();
                if (EditingMode == EditingMode.Text)
                {
                    item.Caption = TextEdit.Text;
                }
                else if (EditingMode == EditingMode.Description)
                {
                    item.Description = TextEdit.Text;
                }
            }
        }

        public void HideTextEdit()
        {
            // Escape reaches here directly, so the typed text is dropped and the item keeps its
            // old value.
            EditingItem = null;
            Client.Controls.Remove(TextEdit);
        }

        protected GalleryItem EditingItem
        {
            get { return editingItem; }
            set { editingItem = value; }
        }

        protected EditingMode EditingMode
        {
            get { return editingMode; }
            set { editingMode = value; }
        }

        protected override GalleryControlGallery CreateGallery()
        {
            return new MyGalleryControlGallery(this);
        }

        public new MyGalleryControlGallery Gallery
        {
            // The cast holds because CreateGallery supplies this gallery type.
            get { return (MyGalleryControlGallery)base.Gallery; }
        }

        public MyGalleryControlGalleryViewInfo GalleryInfo
        {
            get { return (MyGalleryControlGalleryViewInfo)Gallery.GalleryInfo; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                downPoint = e.Location;
                var hitInfo = GalleryInfo.CalcGalleryHitInfo(e.Location);
                selectedItem = hitInfo.GalleryItem;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing the button cancels any pending drag.
            downPoint = InvalidPoint;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (downPoint == InvalidPoint || selectedItem == null) return;
            // With a 4 by 4 drag size and a press at (100,50), a move to (105,50) starts the drag
            // because 5 > 4, while (103,52) does not.
            if (Math.Abs(e.Location.X - downPoint.X) > SystemInformation.DragSize.Width ||
                Math.Abs(e.Location.Y - downPoint.Y) > SystemInformation.DragSize.Height)
            {
                DoDragDrop(selectedItem, DragDropEffects.Move);
                // DoDragDrop returns only after the drag ends, so the reset stops later moves from
                // starting a second drag.
                downPoint = InvalidPoint;
            }
        }

        protected GalleryItem GetDragItem(DragEventArgs e)
        {
            // Every format on offer is checked, and the first one whose data is a GalleryItem
            // supplies the dragged item.
            string[] formats = e.Data.GetFormats();
            for (int i = 0; i < formats.Length; i++)
                if (e.Data.GetData(formats[i]) is GalleryItem) return (GalleryItem)e.Data.GetData(formats[i]);
            return null;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (GetDragItem(e) == null) e.Effect = DragDropEffects.None;
            // The hit test decides the effect: Move over an item or a gallery area, None
            // elsewhere.
            var hitInfo = GalleryInfo.CalcGalleryHitInfo(PointToClient(new Point(e.X, e.Y)));
            if (hitInfo.GalleryItem != null)
            {
                e.Effect = DragDropEffects.Move;
                return;
            }
            else if (hitInfo.Gallery != null)
            {
                e.Effect = DragDropEffects.Move;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            var dragItem = GetDragItem(e);
            if (dragItem == null) return;

            Point pt = PointToClient(new Point(e.X, e.Y));
            var hitInfo = GalleryInfo.CalcGalleryHitInfo(pt);
            // Drops outside the gallery or onto the dragged item itself change nothing.
            if ((hitInfo.GalleryItem == null && hitInfo.Gallery == null) || hitInfo.GalleryItem == dragItem) return;
            if (hitInfo.GalleryItem != null)
            {
                var info = GalleryInfo.GetGalleryItemInfo(hitInfo.GalleryItem);
                // The item is removed before IndexOf, so the index counts positions without it.
                // For example, with A,B,C and A dropped right of C's right edge, IndexOf(C) is 1
                // and becomes 2, giving B,C,A.
                dragItem.GalleryGroup.Items.Remove(dragItem);
                int index = hitInfo.GalleryItem.GalleryGroup.Items.IndexOf(hitInfo.GalleryItem);
                if (info.Bounds.X + info.Bounds.Width < pt.X) index++;
                hitInfo.GalleryItem.GalleryGroup.Items.Insert(index, dragItem);
            }
            else if (dragItem.GalleryGroup != null && hitInfo.GalleryItemGroup != null)
            {
                dragItem.GalleryGroup.Items.Remove(dragItem);
                int index = 0;
                // A drop on the group area but not on an item appends the item to the group's end;
                // an empty group gets index 0.
                if (hitInfo.GalleryItemGroup.Items.Any()) index = hitInfo.GalleryItemGroup.Items.Count;
                hitInfo.GalleryItemGroup.Items.Insert(index, dragItem);
            }
            // Resets downPoint as a real release would, so the next mouse move does not start a
            // new drag.
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0));
            Refresh();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && selectedItem != null)
            {
                // The item is removed from the first group that contains it, and the scan stops
                // there.
                foreach (DevExpress.XtraBars.Ribbon.GalleryItemGroup group in Gallery.Groups)
                {
                    if (group.Items.Contains(selectedItem))
                    {
                        group.Items.Remove(selectedItem);
                        break;
                    }
                }
                Refresh();
            }
            base.OnKeyDown(e);
        }
    }
}
