// Stand-in for the DevExpress gallery control (DevExpress is served by no registry here).
// COMPILE-ONLY SKELETON: issue 4 makes it lay out, paint, hit-test and pass input on.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace DevExpress.XtraBars.Ribbon
{
  public class GalleryItem
  {
    public string Caption { get; set; }
    public string Description { get; set; }
    public Image Image { get; set; }
    public GalleryItemGroup GalleryGroup { get; internal set; }
  }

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

  public class GalleryControl : Control
  {
    public GalleryControl()
    {
      Client = new Control();
      Client.Dock = DockStyle.Fill;
      Controls.Add(Client);
      Gallery = CreateGallery();
    }

    public GalleryControlGallery Gallery { get; }

    public Control Client { get; }

    protected virtual GalleryControlGallery CreateGallery()
    {
      return new GalleryControlGallery(this);
    }
  }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
  public class GalleryControlGallery
  {
    private BaseGalleryViewInfo _viewInfo;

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

  public class GalleryItemViewInfo
  {
    public GalleryItem Item { get; internal set; }
    public Rectangle Bounds { get; internal set; }
    public Rectangle TextBounds { get; internal set; }
    public Rectangle CaptionBounds { get; internal set; }
    public Rectangle DescriptionBounds { get; internal set; }
  }

  public class GalleryItemGroupViewInfo
  {
    public GalleryItemGroup Group { get; internal set; }
    public List<GalleryItemViewInfo> Items { get; } = new List<GalleryItemViewInfo>();
  }

  public class BaseGalleryViewInfo
  {
    public BaseGalleryViewInfo(GalleryControlGallery gallery)
    {
      Gallery = gallery;
    }

    public GalleryControlGallery Gallery { get; }

    public List<GalleryItemGroupViewInfo> Groups { get; } = new List<GalleryItemGroupViewInfo>();

    public RibbonHitInfo CalcHitInfo(Point pt)
    {
      return new RibbonHitInfo();
    }

    public GalleryItemViewInfo GetItemInfo(GalleryItem item)
    {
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
