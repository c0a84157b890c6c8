// Stand-in for the DevExpress gallery control (DevExpress is served by no registry here).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace DevExpress.XtraBars.Ribbon
{
  /// <summary>An item of a gallery group: image, caption and description.</summary>
  public class GalleryItem
  {
    public string Caption { get; set; }
    public string Description { get; set; }
    public Image Image { get; set; }
    public GalleryItemGroup GalleryGroup { get; internal set; }
  }

  /// <summary>The items of a group; keeps each item's GalleryGroup.</summary>
  public class GalleryItemCollection : Collection<GalleryItem>
  {
    private readonly GalleryItemGroup _group;

    internal GalleryItemCollection(GalleryItemGroup aGroup)
    {
      _group = aGroup;
    }

    protected override void InsertItem(int index, GalleryItem item)
    {
      base.InsertItem(index, item);
      item.GalleryGroup = _group;
    }

    protected override void RemoveItem(int index)
    {
      this[index].GalleryGroup = null;
      base.RemoveItem(index);
    }
  }

  /// <summary>A captioned group of gallery items.</summary>
  public class GalleryItemGroup
  {
    public GalleryItemGroup()
    {
      Items = new GalleryItemCollection(this);
    }

    public string Caption { get; set; }
    public GalleryItemCollection Items { get; }
  }

  public class GalleryItemClickEventArgs : EventArgs
  {
    public GalleryItemClickEventArgs(GalleryItem aItem)
    {
      Item = aItem;
    }

    public GalleryItem Item { get; }
  }

  public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

  /// <summary>Shows a gallery's groups and items in Client, with a vertical scroll bar.</summary>
  public class GalleryControl : Control
  {
    private readonly VScrollBar _scrollBar = new VScrollBar { Dock = DockStyle.Right, Enabled = false };
    private bool _inMouseMove;

    public GalleryControl()
    {
      Client = new GalleryClient(this);
      Controls.Add(Client);
      Controls.Add(_scrollBar);
      _scrollBar.ValueChanged += (sender, e) => Gallery.ScrollY = _scrollBar.Value;
      Gallery = CreateGallery();
    }

    public GalleryControlGallery Gallery { get; }

    public Control Client { get; }

    protected virtual GalleryControlGallery CreateGallery()
    {
      return new GalleryControlGallery(this);
    }

    private int MaxScroll
    {
      get { return Math.Max(0, Gallery.ViewInfo.ContentHeight - Client.Height); }
    }

    private void ScrollBy(int aDelta)
    {
      _scrollBar.Value = Math.Max(0, Math.Min(MaxScroll, _scrollBar.Value + aDelta));
    }

    private void PaintClient(Graphics aCanvas)
    {
      List<GalleryItemGroupViewInfo> groups = Gallery.ViewInfo.Groups;
      _scrollBar.Enabled = MaxScroll > 0;
      _scrollBar.LargeChange = Math.Max(1, Client.Height);
      _scrollBar.Maximum = Math.Max(0, Gallery.ViewInfo.ContentHeight - 1);
      ScrollBy(0);
      aCanvas.TranslateTransform(-Client.Left, -Client.Top);
      using (Font bold = new Font(Font, FontStyle.Bold))
      using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
      {
        foreach (GalleryItemGroupViewInfo group in groups)
        {
          aCanvas.FillRectangle(SystemBrushes.ControlLight, group.CaptionBounds);
          aCanvas.DrawString(group.Group.Caption, bold, SystemBrushes.ControlText, new Rectangle(group.CaptionBounds.X + 4, group.CaptionBounds.Y, group.CaptionBounds.Width - 4, group.CaptionBounds.Height), format);
          foreach (GalleryItemViewInfo item in group.Items)
          {
            Rectangle b = item.Bounds;
            Image image = item.Item.Image;
            if (image != null)
            {
              float scale = Math.Min(1f, (float)BaseGalleryViewInfo.ImageSize / Math.Max(image.Width, image.Height));
              aCanvas.DrawImage(image, b.X + 4, b.Y + (b.Height - image.Height * scale) / 2, image.Width * scale, image.Height * scale);
            }
            aCanvas.DrawString(item.Item.Caption, bold, SystemBrushes.ControlText, item.CaptionBounds, format);
            aCanvas.DrawString(item.Item.Description, Font, SystemBrushes.GrayText, item.DescriptionBounds, format);
          }
        }
      }
    }

    /// <summary>Passes mouse input at a Client point on as control coordinates; presses raise ItemClick/ItemDoubleClick.</summary>
    private void ClientMouse(MouseEventArgs e, int aKind)
    {
      MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, e.X + Client.Left, e.Y + Client.Top, e.Delta);
      if (aKind == 0)
      {
        OnMouseDown(args);
        GalleryItem item = Gallery.ViewInfo.CalcHitInfo(args.Location).GalleryItem;
        if (item != null && e.Button == MouseButtons.Left) Gallery.RaiseItemClick(item, e.Clicks > 1);
      }
      else if (aKind == 1 && !_inMouseMove)
      {
        // Mono runs DoDragDrop's loop inside OnMouseMove and passes it further moves; Windows does not.
        _inMouseMove = true;
        try
        {
          OnMouseMove(args);
        }
        finally
        {
          _inMouseMove = false;
        }
      }
      else OnMouseUp(args);
    }

    /// <summary>The inner control that shows the items, hosts editors and passes its input on.</summary>
    private class GalleryClient : Control
    {
      private readonly GalleryControl _owner;

      public GalleryClient(GalleryControl aOwner)
      {
        _owner = aOwner;
        Dock = DockStyle.Fill;
        AllowDrop = true;
        DoubleBuffered = true;
        BackColor = SystemColors.Window;
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        base.OnPaint(e);
        _owner.PaintClient(e.Graphics);
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
        Focus();
        _owner.ClientMouse(e, 0);
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
        _owner.ClientMouse(e, 1);
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
        _owner.ClientMouse(e, 2);
      }

      protected override void OnMouseWheel(MouseEventArgs e)
      {
        _owner.ScrollBy(-e.Delta / 4);
      }

      protected override void OnDragOver(DragEventArgs e)
      {
        _owner.OnDragOver(e);
      }

      protected override void OnDragDrop(DragEventArgs e)
      {
        _owner.OnDragDrop(e);
      }

      protected override void OnKeyDown(KeyEventArgs e)
      {
        _owner.OnKeyDown(e);
      }
    }
  }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
  /// <summary>The groups a GalleryControl shows, its view info, scroll position and item click events.</summary>
  public class GalleryControlGallery
  {
    private BaseGalleryViewInfo _viewInfo;
    private int _scrollY;

    public GalleryControlGallery()
    {
    }

    public GalleryControlGallery(GalleryControl galleryControl)
    {
      GalleryControl = galleryControl;
    }

    public GalleryControl GalleryControl { get; }

    public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();

    public BaseGalleryViewInfo ViewInfo
    {
      get
      {
        if (_viewInfo == null) _viewInfo = CreateViewInfo();
        return _viewInfo;
      }
    }

    public event GalleryItemClickEventHandler ItemClick;
    public event GalleryItemClickEventHandler ItemDoubleClick;

    /// <summary>How far the items are scrolled up, in pixels.</summary>
    internal int ScrollY
    {
      get { return _scrollY; }
      set
      {
        int old = _scrollY;
        if (old == value) return;
        _scrollY = value;
        OnScrollYPositionChanged(old);
        GalleryControl?.Client.Invalidate();
      }
    }

    internal void RaiseItemClick(GalleryItem aItem, bool aDouble)
    {
      (aDouble ? ItemDoubleClick : ItemClick)?.Invoke(this, new GalleryItemClickEventArgs(aItem));
    }

    protected virtual BaseGalleryViewInfo CreateViewInfo()
    {
      return new GalleryControlGalleryViewInfo(this);
    }

    protected virtual void OnScrollYPositionChanged(int oldValue)
    {
    }
  }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
  public class RibbonHitInfo
  {
    public GalleryItem GalleryItem { get; internal set; }
    public GalleryControlGallery Gallery { get; internal set; }
    public GalleryItemGroup GalleryItemGroup { get; internal set; }
  }

  /// <summary>Where an item lies; Cell adds the gap right of and below it, which hit tests count as the item's.</summary>
  public class GalleryItemViewInfo
  {
    public GalleryItem Item { get; internal set; }
    public Rectangle Bounds { get; internal set; }
    public Rectangle TextBounds { get; internal set; }
    public Rectangle CaptionBounds { get; internal set; }
    public Rectangle DescriptionBounds { get; internal set; }
    internal Rectangle Cell { get; set; }
  }

  public class GalleryItemGroupViewInfo
  {
    public GalleryItemGroup Group { get; internal set; }
    public List<GalleryItemViewInfo> Items { get; } = new List<GalleryItemViewInfo>();
    internal Rectangle Bounds { get; set; }
    internal Rectangle CaptionBounds { get; set; }
  }

  /// <summary>Lays the groups out in rows of item cells, in the control's coordinates, from the current items.</summary>
  public class BaseGalleryViewInfo
  {
    internal const int ImageSize = 48;
    private const int ItemWidth = 200, Gap = 8;

    public BaseGalleryViewInfo(GalleryControlGallery gallery)
    {
      Gallery = gallery;
    }

    public GalleryControlGallery Gallery { get; }

    /// <summary>The layout, computed afresh on each call.</summary>
    public List<GalleryItemGroupViewInfo> Groups
    {
      get
      {
        List<GalleryItemGroupViewInfo> result = new List<GalleryItemGroupViewInfo>();
        Rectangle area = Area;
        int line = (Gallery.GalleryControl?.Font ?? Control.DefaultFont).Height + 6;
        int itemHeight = Math.Max(ImageSize, 2 * line) + 4;
        int columns = Math.Max(1, (area.Width - Gap) / (ItemWidth + Gap));
        int y = area.Y - Gallery.ScrollY;
        foreach (GalleryItemGroup group in Gallery.Groups)
        {
          GalleryItemGroupViewInfo groupInfo = new GalleryItemGroupViewInfo { Group = group };
          groupInfo.CaptionBounds = new Rectangle(area.X, y, area.Width, line);
          int top = groupInfo.CaptionBounds.Bottom + Gap;
          for (int i = 0; i < group.Items.Count; i++)
          {
            Rectangle b = new Rectangle(area.X + Gap + i % columns * (ItemWidth + Gap), top + i / columns * (itemHeight + Gap), ItemWidth, itemHeight);
            int textX = b.X + ImageSize + 12;
            Rectangle caption = new Rectangle(textX, b.Y + b.Height / 2 - line, b.Right - 4 - textX, line);
            Rectangle description = new Rectangle(textX, caption.Bottom, caption.Width, line);
            groupInfo.Items.Add(new GalleryItemViewInfo
            {
              Item = group.Items[i], Bounds = b, Cell = new Rectangle(b.X, b.Y, ItemWidth + Gap, itemHeight + Gap),
              CaptionBounds = caption, DescriptionBounds = description, TextBounds = Rectangle.Union(caption, description)
            });
          }
          int rows = Math.Max(1, (group.Items.Count + columns - 1) / columns);
          groupInfo.Bounds = new Rectangle(area.X, y, area.Width, top + rows * (itemHeight + Gap) - y);
          y = groupInfo.Bounds.Bottom;
          result.Add(groupInfo);
        }
        ContentHeight = y + Gallery.ScrollY - area.Y;
        return result;
      }
    }

    /// <summary>The height of the whole layout, as of the last one computed.</summary>
    internal int ContentHeight { get; private set; }

    private Rectangle Area
    {
      get { return Gallery.GalleryControl?.Client.Bounds ?? new Rectangle(0, 0, 1000, 1000); }
    }

    public RibbonHitInfo CalcHitInfo(Point pt)
    {
      RibbonHitInfo hit = new RibbonHitInfo();
      if (!Area.Contains(pt)) return hit;
      hit.Gallery = Gallery;
      foreach (GalleryItemGroupViewInfo group in Groups)
      {
        if (!group.Bounds.Contains(pt)) continue;
        hit.GalleryItemGroup = group.Group;
        hit.GalleryItem = group.Items.Find(item => item.Cell.Contains(pt))?.Item;
      }
      return hit;
    }

    public GalleryItemViewInfo GetItemInfo(GalleryItem item)
    {
      foreach (GalleryItemGroupViewInfo group in Groups)
      {
        GalleryItemViewInfo info = group.Items.Find(i => i.Item == item);
        if (info != null) return info;
      }
      return null;
    }
  }

  public class GalleryControlGalleryViewInfo : BaseGalleryViewInfo
  {
    public GalleryControlGalleryViewInfo(GalleryControlGallery gallery)
      : base(gallery)
    {
    }
  }
}
