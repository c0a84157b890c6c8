/*
 * Draws a vertical scroll bar whose track and thumb show slices of a background image, so the bar
 * works as a small preview of a tall picture. The scroll bar hands itself, as IDetailScrollBar, to
 * PmDetailScrollBarPainter. That painter paints the track areas above and below the thumb and
 * creates PmDetailScrollBarThumbPainter for the thumb. The thumb painter fetches the image on
 * every draw, and the track painter on every normal-state draw. In the move mode the thumb shows a
 * slice whose top follows the thumb's position, and the track areas show the image rows just above
 * and below that slice, so the three pieces form one continuous strip.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace Gartetix.GartetixX.Controls
{
  public class PmDetailScrollBar : DevExpress.XtraEditors.VScrollBar, IDetailScrollBar
  {
    public PmDetailScrollBarDetailMode DetailMode;

    private System.ComponentModel.IContainer components = null;

    public PmDetailScrollBar()
    {
      this.InitializeComponent();
    }

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override Image BackgroundImage
    {
      get => base.BackgroundImage;
      // Setting the image repaints the bar at once, because the painters read the image only while
      // drawing.
      set
      {
        base.BackgroundImage = value;
        this.Invalidate();
      }
    }

    public override ImageLayout BackgroundImageLayout { get; set; }

    /// <summary>
    /// Builds the track painter with the skin of the active look and feel and this bar as the image
    /// source; the mode passed here is DmMove, which selects DrawMovedScrollArea.
    /// </summary>
    protected override ScrollBarPainterBase CreateScrollBarPainter()
    {
      return new PmDetailScrollBarPainter(LookAndFeel.ActiveLookAndFeel, this, PmDetailScrollBarDetailMode.DmMove);
    }

    /// <summary>
    /// Serves the painters through IDetailScrollBar; a null result makes them draw only the skin.
    /// </summary>
    public Image GetBackgroundImage()
    {
      return BackgroundImage;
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
  /// Paints the skinned thumb first and then overlays the matching slice of the background image in
  /// inverted colours at half opacity.
  /// </summary>
  internal class PmDetailScrollBarThumbPainter : SkinScrollBarThumbPainter
  {
    private Image _backgroundImage;
    private readonly IDetailScrollBar _scrollbar;

    public PmDetailScrollBarThumbPainter(ISkinProvider provider, IDetailScrollBar parentScrollbar)
        : base(provider)
    {
      _scrollbar = parentScrollbar;
    }

    public override void DrawObject(ObjectInfoArgs e)
    {
      base.DrawObject(e);

      // Fetched on each draw, so a newly assigned BackgroundImage appears on the next repaint.
      _backgroundImage = _scrollbar.GetBackgroundImage();
      if (_backgroundImage != null)
      {
        // Create a ColorMatrix and modify it to obtain a negative of the image
        ColorMatrix colorMatrix = new ColorMatrix();
        // The diagonal entries negate R, G and B, and row 3 adds 1 to each, giving 1 − value: a
        // channel at 0.2 becomes 0.8.
        colorMatrix.Matrix00 = colorMatrix.Matrix11 = colorMatrix.Matrix22 = -1;
        colorMatrix.Matrix30 = colorMatrix.Matrix31 = colorMatrix.Matrix32 = 1;
        // Matrix33 halves each pixel's alpha, so the inverted slice lets the skinned thumb show
        // through.
        colorMatrix.Matrix33 = 0.5f;

        // Create an ImageAttributes object and set its color matrix
        ImageAttributes attributes = new ImageAttributes();
        attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

        // Alter the bounds of the thumb to match
        Rectangle targetBounds = e.Bounds;
        // Narrows the target by 6 pixels on each side, leaving the skin's edges visible; the image
        // width is stretched into what remains.
        targetBounds.Inflate(-6, 0);

        int imgHeight = e.Bounds.Height;
        // Thumb travel is the bar height less both arrows and the thumb itself. Example: height
        // 300, arrows 17 each and a thumb of 66 give 200.
        int screenHeight = _scrollbar.GetHeight() - 2 * SystemInformation.VerticalScrollBarArrowHeight - imgHeight;
        // Thumb position is measured from the top of the track rather than from the top of the
        // bar.
        int thumbTop = e.Bounds.Top - SystemInformation.VerticalScrollBarArrowHeight;

        // Maps the thumb travel onto the rows where a thumb-high slice can start. With the thumb
        // at the top the slice starts at row 0; with the thumb at the bottom it ends at the
        // image's last row. Example: an image 666 tall, a thumb of 66 and travel of 200 give ratio
        // 3, so thumbTop 100 gives imageTop 300.
        float ratio = (float)(_backgroundImage.Height - imgHeight) / screenHeight;
        int imageTop = (int)(thumbTop * ratio);

        // The slice is exactly as tall as the thumb, so the image keeps its vertical scale and
        // only its width is fitted.
        Rectangle sourceBounds = new Rectangle(0, imageTop, _backgroundImage.Width, imgHeight);

        // Draw the image onto the form
        XPaint.Graphics.DrawImage(((GraphicsInfoArgs)e).Graphics, _backgroundImage, targetBounds, sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel, attributes);
      }
    }
  }

    public class PmPictureBox : PictureBox
    {
        public PmPictureBox()
        {
            // Turns off the control's standard DoubleClick handling.
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            // Stretches the image to the box size, which PmFoldPanelButton sets from DPI scaling
            // and zoom.
            this.SizeMode = PictureBoxSizeMode.StretchImage;
        }
    }

    /// <summary>
    /// Paints the track areas of a PmDetailScrollBar. After the skin is drawn, the area above or
    /// below the thumb receives a part of the background image chosen by the detail mode.
    /// </summary>
    internal class PmDetailScrollBarPainter : SkinScrollBarPainter
    {
        private readonly PmDetailScrollBarDetailMode _detailMode;
        private readonly IDetailScrollBar _scrollbar;
        /// <summary>
        /// Set in DrawNormalScrollArea and reused by DrawPressedScrollArea, which does not fetch
        /// the image itself; it stays null until a normal-state draw has run.
        /// </summary>
        private Image _backgroundImage;

        public PmDetailScrollBarPainter(ISkinProvider provider, IDetailScrollBar scrollbar, PmDetailScrollBarDetailMode detailMode)
            : base(provider)
        {
            _scrollbar = scrollbar;
            _detailMode = detailMode;
        }

        /// <summary>
        /// Maps the whole image onto the whole track, so each area shows the rows in proportion to
        /// its own span. Example: a track 200 high and an image 600 high give ratio 3, so an area
        /// starting 50 pixels below the top arrow and 40 high takes rows 150 to 270.
        /// </summary>
        private void DrawStretchedScrollArea(ScrollBarInfoArgs e, Rectangle bounds, ImageAttributes attributes)
        {
            Rectangle targetBounds = bounds;
            targetBounds.Inflate(-6, 0);

            int arrowHeight = SystemInformation.VerticalScrollBarArrowHeight;

            int viewHeight = e.ScrollBar.GetHeight() - (arrowHeight * 2);
            float ratio = (float)_backgroundImage.Height / viewHeight;

            Rectangle sourceBounds = new Rectangle(0, (int)((bounds.Top - arrowHeight) * ratio), _backgroundImage.Width, (int)((bounds.Height) * ratio));

            // Draw the image onto the form
            XPaint.Graphics.DrawImage(e.Graphics, _backgroundImage, targetBounds, sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel, attributes);
        }

        /// <summary>
        /// Uses the same proportional mapping as DrawStretchedScrollArea: source top and height are
        /// the area's offset within the track and its height, each scaled by image height over
        /// track height.
        /// </summary>
        private void DrawLoupedScrollArea(ScrollBarInfoArgs e, Rectangle bounds, ImageAttributes attributes)
        {
            Rectangle targetBounds = bounds;
            targetBounds.Inflate(-6, 0);

            int arrowHeight = SystemInformation.VerticalScrollBarArrowHeight;

            int viewHeight = e.ScrollBar.GetHeight() - (arrowHeight * 2);
            float ratio = (float)_backgroundImage.Height / viewHeight;

            Rectangle sourceBounds = new Rectangle(0, (int)((bounds.Top - arrowHeight) * ratio), _backgroundImage.Width, (int)((bounds.Height) * ratio));

            // Draw the image onto the form
            XPaint.Graphics.DrawImage(e.Graphics, _backgroundImage, targetBounds, sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel, attributes);
        }

        /// <summary>
        /// Computes the same slice top as the thumb painter, then takes the image rows that border
        /// that slice, drawn at 1:1 vertical scale.
        /// </summary>
        private void DrawMovedScrollArea(ScrollBarInfoArgs e, Rectangle bounds, ImageAttributes attributes)
        {
            // Alter the bounds of the thumb to match
            Rectangle targetBounds = bounds;
            targetBounds.Inflate(-6, 0);

            int thumbHeight = e.ThumbButtonBounds.Height;
            int arrowHeight = SystemInformation.VerticalScrollBarArrowHeight;

            // Travel and ratio match those in the thumb painter's DrawObject, so this area and the
            // thumb agree on imageTop.
            int screenHeight = e.ScrollBar.GetHeight() - (2 * arrowHeight) - thumbHeight;
            int thumbTop = e.ThumbButtonBounds.Top - arrowHeight;

            float ratio = (float)(_backgroundImage.Height - thumbHeight) / screenHeight;
            int imageTop = (int)(thumbTop * ratio);

            Rectangle sourceBounds;
            // An area whose top lies right under the top arrow is the part above the thumb, and it
            // takes the bounds.Height rows ending at imageTop. Any other area lies below the thumb
            // and takes the rows right after the thumb's slice. Example: with imageTop 300, a
            // thumb of 66 and an area 50 high, the area above shows rows 250–300 and the area
            // below shows rows 366–416.
            if (bounds.Top == SystemInformation.VerticalScrollBarArrowHeight)
            {
                // Increment Button
                sourceBounds = new Rectangle(0, imageTop - bounds.Height, _backgroundImage.Width, bounds.Height);
            }
            else
            {
                // Decrement Button
                sourceBounds = new Rectangle(0, imageTop + e.ThumbButtonBounds.Height, _backgroundImage.Width, bounds.Height);
            }

            // Draw the image onto the form
            XPaint.Graphics.DrawImage(e.Graphics, _backgroundImage, targetBounds, sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel, attributes);
        }

        /// <summary>
        /// Draws the skin first, then fetches the image and overlays it; when there is no image,
        /// only the skin remains.
        /// </summary>
        protected override void DrawNormalScrollArea(ScrollBarInfoArgs e, Rectangle bounds, bool isInc)
        {
            base.DrawNormalScrollArea(e, bounds, isInc);

            _backgroundImage = _scrollbar.GetBackgroundImage();
            if (_backgroundImage != null)
            {
                // Create a ColorMatrix and modify it to alter the shade of the image
                ColorMatrix colorMatrix = new ColorMatrix();
                // Matrix33 multiplies each pixel's alpha by 100 for normal-state areas.
                colorMatrix.Matrix33 = 100f;

                // Create an ImageAttributes object and set its color matrix
                ImageAttributes attributes = new ImageAttributes();
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // The switch has no default, so a mode value outside these three cases draws no
                // image.
                switch (_detailMode)
                {
                    case PmDetailScrollBarDetailMode.DmStretch:
                        this.DrawStretchedScrollArea(e, bounds, attributes);
                        break;

                    case PmDetailScrollBarDetailMode.DmLoupe:
                        this.DrawLoupedScrollArea(e, bounds, attributes);
                        break;

                    case PmDetailScrollBarDetailMode.DmMove:
                        this.DrawMovedScrollArea(e, bounds, attributes);
                        break;
                }
            }
        }

        protected override void DrawPressedScrollArea(ScrollBarInfoArgs e, Rectangle bounds, bool isInc)
        {
            base.DrawPressedScrollArea(e, bounds, isInc);

            // Relies on the image left by the most recent normal-state draw.
            if (_backgroundImage != null)
            {
                // Create a ColorMatrix and modify it to alter the shade of the image
                ColorMatrix colorMatrix = new ColorMatrix();
                // A Matrix33 of 1 leaves the identity matrix unchanged, so pressed areas show the
                // image's own alpha instead of the boosted alpha of the normal state.
                colorMatrix.Matrix33 = 1f;

                // Create an ImageAttributes object and set its color matrix
                ImageAttributes attributes = new ImageAttributes();
                attributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                switch (_detailMode)
                {
                    case PmDetailScrollBarDetailMode.DmStretch:
                        this.DrawStretchedScrollArea(e, bounds, attributes);
                        break;

                    case PmDetailScrollBarDetailMode.DmLoupe:
                        this.DrawLoupedScrollArea(e, bounds, attributes);
                        break;

                    case PmDetailScrollBarDetailMode.DmMove:
                        this.DrawMovedScrollArea(e, bounds, attributes);
                        break;
                }
            }
        }

        /// <summary>
        /// Passes the same skin provider and scroll bar on, so the thumb reads the same image as
        /// the track.
        /// </summary>
        protected override ObjectPainter CreateScrollBarThumbPainter()
        {
            return new PmDetailScrollBarThumbPainter(Provider, _scrollbar);
        }
    }
}
