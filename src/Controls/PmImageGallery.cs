/*
 * Shows a scrollable grid of 128-pixel thumbnails, drawn entirely in OnPaint. Items live in
 * PmImageGalleryItemCollection; each PmImageGalleryItem loads a file URI, shrinks it to a
 * thumbnail, and shows a NoImage resource until then. The gallery lays items out left to right
 * with 10-pixel margins, wraps rows at its width, and shifts everything up by ScrollYOffset.
 * ItemsHeight computes the total content height for the same layout, so a caller can size a scroll
 * range from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gartetix.GartetixX.Controls
{
  /// <summary>
  /// Provides a gallery for viewing thumbnails of images(and eventually other multimedia sources)
  /// </summary>
  public class PmImageGallery : Control
  {
    /// <summary>
    /// Thumbnail box size: GenerateThumbnail fits the longer image side to it, and each layout step
    /// adds a 2-pixel border and a 10-pixel margin to it.
    /// </summary>
    public const int THUMNBAIL_WIDTH = 128;
    public const int THUMNBAIL_HEIGHT = 128;

    private PmImageGalleryItemCollection _items = new PmImageGalleryItemCollection();
    /// <summary>
    /// Pixels of content scrolled above the top edge; kept at zero or above.
    /// </summary>
    private int _screenYOffset;
    private System.ComponentModel.IContainer components = null;

    public PmImageGallery()
    {
      InitializeComponent();

      // Repaints on every resize, since the number of columns depends on the width.
      ResizeRedraw = true;
      SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
          ControlStyles.OptimizedDoubleBuffer, true);
      _screenYOffset = 0;

      // Gives the collection a reference back to this gallery.
      _items.Parent = this;
    }

    public PmImageGalleryItemCollection Items
    {
      get { return _items; }
    }

    public int ScrollYOffset
    {
      get { return _screenYOffset; }
      set { SetScreenYOffset(value); }
    }

    public int ItemsHeight
    {
      get { return GetItemsHeight(); }
    }

    /// <summary>
    /// The border is drawn last so that thumbnails near the edge cannot cover it.
    /// </summary>
    protected override void OnPaint(PaintEventArgs aPaintArgs)
    {
      base.OnPaint(aPaintArgs);

      DrawBackground(aPaintArgs);
      DrawImages(aPaintArgs);
      DrawBorder(aPaintArgs);
    }

    private void SetScreenYOffset(int aOffset)
    {
      // Negative offsets clamp to 0; there is no upper bound, so an offset past ItemsHeight shows
      // only background.
      if (aOffset < 0)
        aOffset = 0;

      _screenYOffset = aOffset;

      this.Invalidate();
    }

    /// <summary>
    /// Each column takes 128 + 2 + 10 = 140 pixels, and the last column needs no trailing margin,
    /// hence the added itemMargin. Example: width 450 gives (430 + 10) / 140 = 3 per row; 7 items
    /// need 3 rows, so the height is 10 + 3 × 140 + 10 − 10 = 430. At least one column is assumed
    /// even when the control is narrower.
    /// </summary>
    private int GetItemsHeight()
    {
      int totalMargin = 10;
      int itemMargin = 10;

      int totalItems = _items.Count;

      int itemsPerRow = Math.Max(1, ((this.Width - 2 * totalMargin) + itemMargin) / (PmImageGallery.THUMNBAIL_WIDTH + 2 + itemMargin));
      int totalRows = (int)Math.Ceiling(totalItems / (float)itemsPerRow);

      return totalMargin + totalRows * (PmImageGallery.THUMNBAIL_HEIGHT + 2 + itemMargin) + totalMargin - itemMargin;
    }

    private void DrawBackground(PaintEventArgs aPaintArgs)
    {
      SolidBrush backBrush = new SolidBrush(this.BackColor);
      aPaintArgs.Graphics.FillRectangle(backBrush, this.ClientRectangle);

      backBrush.Dispose();
    }

    private void DrawImages(PaintEventArgs aPaintArgs)
    {
      int totalMargin = 10;
      int itemMargin = 10;
      int shadeDepth = 3;

      GetItemsHeight();

      // Initialize the x and y of where the image will be drawn
      int x = totalMargin;
      // The starting row is shifted by the scroll offset, so items scrolled past the top get a
      // negative y.
      int y = totalMargin - _screenYOffset;

      // Get each image and draw it
      foreach (PmImageGalleryItem item in this.Items)
      {
        // Skips items whose row, shadow included, lies wholly above the top. Their x and y still
        // advance, so later items keep their places.
        if (y + PmImageGallery.THUMNBAIL_HEIGHT + 2 + shadeDepth > 0)
        {
          Image image = item.ThumbNailImage;

          int imgWidth = image.Width;
          int imgHeight = image.Height;

          // Landscape thumbnails are 128 wide and are centred vertically; portrait and square ones
          // are 128 tall and centred horizontally. Example: a 128 × 64 thumbnail gets yOffset 32.
          int xOffset, yOffset;

          // Check whether this image should be anchored at the top or left to determine its placement
          if (imgWidth > imgHeight)
          {
            xOffset = 0;
            yOffset = (PmImageGallery.THUMNBAIL_HEIGHT - imgHeight) / 2;
          }
          else
          {
            xOffset = (PmImageGallery.THUMNBAIL_WIDTH - imgWidth) / 2;
            yOffset = 0;
          }

          // Draw the shading around the image
          float brightness = BackColor.GetBrightness();
          brightness *= 0.8f;
          // The shadow grey follows the background: a white background (brightness 1) gives 0.8 ×
          // 128 = 102 per channel.
          Color shadeBase = Color.FromArgb((int)(128 * brightness), (int)(128 * brightness), (int)(128 * brightness));

          for (int i = 0; i < shadeDepth; i++)
          {
            // Three rectangles, each shifted one more pixel right and down, with alpha 180, 110
            // and 40, make the shadow fade outward.
            Pen temp = new Pen(Color.FromArgb(180 - (i * 70), shadeBase));
            aPaintArgs.Graphics.DrawRectangle(temp, x + xOffset + i, y + yOffset + i, imgWidth + 1, imgHeight + 1);
            temp.Dispose();
          }

          // Draw a border around the image
          Pen imageBorder = new Pen(Color.FromArgb(100, 100, 100));
          aPaintArgs.Graphics.DrawRectangle(imageBorder, x - 1 + xOffset, y - 1 + yOffset, imgWidth + 1, imgHeight + 1);
          imageBorder.Dispose();

          // Draw the image
          aPaintArgs.Graphics.DrawImage(item.ThumbNailImage, x + xOffset, y + yOffset);
        }

        // Increment the column
        x += PmImageGallery.THUMNBAIL_WIDTH + 2 + itemMargin;

        // Determine whether this is the last item in this row, and increment to the next line if it is
        if (x + PmImageGallery.THUMNBAIL_WIDTH + 2 + totalMargin > this.Width)
        {
          // Wraps once the next item would not fit with the right margin, which gives the same
          // column count as GetItemsHeight, e.g. three columns at width 450. The loop then stops
          // once y passes the bottom edge.
          x = totalMargin;
          y += PmImageGallery.THUMNBAIL_HEIGHT + 2 + itemMargin;
        }

        // Check whether there is more to be drawn on screen
        if (y > this.Height)
          break;
      }
    }

    private void DrawBorder(PaintEventArgs aPaintArgs)
    {
      Pen borderPen = new Pen(Color.Black);
      Rectangle borderRect = this.ClientRectangle;

      // A rectangle drawn with a one-pixel pen covers Width + 1 pixels, so shrinking by one keeps
      // the right and bottom lines inside the client area.
      borderRect.Width -= 1;
      borderRect.Height -= 1;

      aPaintArgs.Graphics.DrawRectangle(borderPen, borderRect);

      borderPen.Dispose();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
  }

  /// <summary>
  /// The individual representation of a gallery item. May be an image, video, or other multimedia element.
  /// </summary>
  public class PmImageGalleryItem
  {
    /// <summary>
    /// The URI from the constructor; LoadFromSource reads this field, not the Source property.
    /// </summary>
    private string _sourceUri;

    private Image _thumbnail;

    public PmImageGalleryItem(string aSourceUri)
    {
      _sourceUri = aSourceUri;
    }

    public PmImageGalleryItemCollection Parent { get; set; }

    public string Name { get; set; }

    public Image ThumbNailImage
    {
      get { return GetThumbNail(); }
    }

    public string Source { get; set; }

    /// <summary>
    /// Passing true returns without loading anything. Otherwise only a file URI is loaded, and
    /// other schemes leave the current thumbnail. A relative path makes the Uri constructor throw.
    /// </summary>
    public void LoadFromSource(bool aForceLoadByEvent = false)
    {
      if (aForceLoadByEvent)
      {
        return;
      }

      Uri resource = new Uri(_sourceUri);

      if (resource.Scheme == "file")
      {
        this.LoadFromFileSource(resource.LocalPath);
      }
    }

    private void LoadFromFileSource(string aFileName)
    {
      // The full image is needed only while the separate thumbnail bitmap is drawn, so it is
      // disposed right after.
      Image fullImage = Image.FromFile(aFileName);

      this.GenerateThumbnail(fullImage);

      fullImage.Dispose();
    }

    private void GenerateThumbnail(Image aImage)
    {
      if (aImage != null)
      {
        int thumbWidth = PmImageGallery.THUMNBAIL_WIDTH;
        int thumbHeight = PmImageGallery.THUMNBAIL_HEIGHT;

        // Fits the longer side to 128 and scales the other side to keep the aspect ratio. Example:
        // 600 × 800 gives 128/800 = 0.16 and a 96 × 128 thumbnail; 1000 × 500 gives 128 × 64.
        if (aImage.Height > aImage.Width)
        {
          float ratio = (float)PmImageGallery.THUMNBAIL_WIDTH / aImage.Height;

          thumbWidth = (int)(aImage.Width * ratio);
        }
        else
        {
          float ratio = (float)PmImageGallery.THUMNBAIL_HEIGHT / aImage.Width;

          thumbHeight = (int)(aImage.Height * ratio);
        }

        // Replaces any earlier thumbnail, including the placeholder.
        _thumbnail = new Bitmap(thumbWidth, thumbHeight);

        Graphics canvas = Graphics.FromImage(_thumbnail);

        canvas.CompositingQuality = CompositingQuality.HighQuality;
        canvas.InterpolationMode = InterpolationMode.HighQualityBicubic;
        canvas.SmoothingMode = SmoothingMode.HighQuality;

        canvas.DrawImage(aImage, 0, 0, thumbWidth, thumbHeight);
      }
    }

    /// <summary>
    /// Lazily creates and keeps a copy of the NoImage resource when no thumbnail exists yet, so
    /// drawing never receives null.
    /// </summary>
    private Image GetThumbNail()
    {
      if (_thumbnail == null)
      {
        _thumbnail = new Bitmap(Properties.Resources.NoImage);
      }

      return _thumbnail;
    }
  }

  /// <summary>
  /// Holds gallery items in display order, with a reference to the owning gallery.
  /// </summary>
  public class PmImageGalleryItemCollection : System.Collections.CollectionBase
  {
    /// <summary>
    /// Records only items added through Add; the range and insert methods do not add to it.
    /// </summary>
    private List<PmImageGalleryItem> _loadOrder = new List<PmImageGalleryItem>();

    public PmImageGalleryItemCollection()
    {
    }

    public PmImageGallery Parent { get; set; }

    public PmImageGalleryItem this[int index]
    {
      get { return base.List[index] as PmImageGalleryItem; }
    }

    public PmImageGalleryItem Add(string aSourceUri)
    {
      PmImageGalleryItem newItem = new PmImageGalleryItem(aSourceUri);

      newItem.Parent = this;

      Add(newItem);

      return newItem;
    }

    /// <summary>
    /// Sets the item's Parent and records it in _loadOrder before adding it to the list; returns
    /// the item's list index.
    /// </summary>
    public int Add(PmImageGalleryItem item)
    {
      _loadOrder.Add(item);
      item.Parent = this;

      return base.List.Add(item);
    }

    /// <summary>
    /// Unlike Add, sets no Parent and leaves _loadOrder unchanged.
    /// </summary>
    public void AddRange(PmImageGalleryItem[] items)
    {
      foreach (PmImageGalleryItem item in items)
      {
        base.List.Add(item);
      }
    }

    public void Insert(int index, PmImageGalleryItem item)
    {
      base.List.Insert(index, item);
    }

    /// <summary>
    /// Inserts items one after another from index, keeping their array order: inserting [a, b] at 2
    /// puts a at 2 and b at 3.
    /// </summary>
    public void InsertRange(int index, PmImageGalleryItem[] items)
    {
      int nextIndex = index;
      foreach (PmImageGalleryItem item in items)
      {
        base.List.Insert(nextIndex++, item);
      }
    }
  }
}
