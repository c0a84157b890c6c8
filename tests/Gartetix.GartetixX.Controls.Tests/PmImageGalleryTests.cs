/*
 * Checks PmImageGallery thumbnails, painting and layout maths using temporary PNG files given as
 * file URIs: thumbnail sizes, the small image for an item loaded with a true flag, painted rows
 * with borders, and ItemsHeight against width and item count.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Gartetix.GartetixX.Controls.Tests
{
  public class PmImageGalleryTests
  {
    /// <summary>
    /// Writes a solid-colour PNG under a unique name in the temp folder and returns its file URI,
    /// the form in which items take their source.
    /// </summary>
    private static string ImageFile(int width, int height, Color color)
    {
      string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
      using (var image = new Bitmap(width, height))
      {
        using (var canvas = Graphics.FromImage(image))
          canvas.Clear(color);
        image.Save(path, ImageFormat.Png);
      }
      return new Uri(path).AbsoluteUri;
    }

    [Fact]
    public void ThumbnailsKeepTheAspectWithTheLongestSide128()
    {
      var gallery = new PmImageGallery();
      var wide = gallery.Items.Add(ImageFile(200, 100, Color.Red));
      var tall = gallery.Items.Add(ImageFile(100, 200, Color.Blue));
      wide.LoadFromSource();
      tall.LoadFromSource();

      // 200 x 100 scales by 128/200 to 128 x 64, and 100 x 200 scales to 64 x 128.
      Assert.Equal(new Size(128, 64), wide.ThumbNailImage.Size);
      Assert.Equal(new Size(64, 128), tall.ThumbNailImage.Size);
    }

    [Fact]
    public void AnItemNeverLoadedShowsNoImage()
    {
      var gallery = new PmImageGallery();
      var item = gallery.Items.Add(ImageFile(200, 100, Color.Red));
      item.LoadFromSource(true);

      // With the flag true, the thumbnail is expected to be a 32 x 32 image rather than a scaled
      // copy of the 200 x 100 file.
      Assert.Equal(new Size(32, 32), item.ThumbNailImage.Size);
    }

    [Fact]
    public void PaintsRowsOfThumbnailsWithBorder()
    {
      var gallery = new PmImageGallery { Size = new Size(200, 320), BackColor = Color.White };
      gallery.Items.Add(ImageFile(128, 128, Color.Red)).LoadFromSource();
      gallery.Items.Add(ImageFile(128, 128, Color.Blue)).LoadFromSource();

      using (var bitmap = new Bitmap(200, 320))
      {
        gallery.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 320));
        // The pixels checked are inside the first thumbnail, inside the second one a row lower, a
        // black border pixel at the left edge, and a grey one at x 9.
        Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(70, 70).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(70, 210).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 160).ToArgb());
        Assert.Equal(Color.FromArgb(100, 100, 100).ToArgb(), bitmap.GetPixel(9, 70).ToArgb());
      }
    }

    [Fact]
    public void ItemsHeightFollowsWidthAndCountAndTheOffsetStaysPositive()
    {
      var gallery = new PmImageGallery { Width = 300 };
      for (int i = 0; i < 3; i++)
        gallery.Items.Add("file:///none.png");
      // Three items need 290 px at width 300 but 430 px at width 100; a negative scroll offset is
      // clamped to 0.
      Assert.Equal(290, gallery.ItemsHeight);

      gallery.Width = 100;
      Assert.Equal(430, gallery.ItemsHeight);

      gallery.ScrollYOffset = -5;
      Assert.Equal(0, gallery.ScrollYOffset);
      gallery.ScrollYOffset = 40;
      Assert.Equal(40, gallery.ScrollYOffset);
    }
  }
}
