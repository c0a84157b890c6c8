/*
 * Drives a PmFoldPanelButton through its inner PictureBox, invoking the picture's protected mouse
 * handlers by reflection. Checks which image from the ImageCollection the picture shows, which
 * events fire, and how ScaleButton sizes the button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using Gartetix.GartetixX.Tools;
using Xunit;

namespace Gartetix.GartetixX.Controls.Tests
{
  public class PmFoldPanelButtonTests
  {
    /// <summary>
    /// Calls a non-public instance handler such as OnMouseEnter, looked up on the control's runtime
    /// type, in place of real input.
    /// </summary>
    private static void Raise(Control control, string method, EventArgs e)
    {
      control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    /// <summary>
    /// Three blank 16 x 16 images, so that index 0 serves as normal, 1 as hover and 2 as pressed
    /// below; ImageIndex 0 makes image 0 the starting picture.
    /// </summary>
    private static PmFoldPanelButton CreateButton(out ImageCollection images)
    {
      images = new ImageCollection();
      for (int i = 0; i < 3; i++)
        images.Images.Add(new Bitmap(16, 16));
      return new PmFoldPanelButton { ImageList = images, ImageIndex = 0 };
    }

    [Fact]
    public void ShowsHoverAndPressedImagesAndRaisesItsEvents()
    {
      var button = CreateButton(out var images);
      button.HoverImageIndex = 1;
      button.PressedImageIndex = 2;
      // The picture is expected as the button's first child, and the mouse is simulated on it
      // rather than on the button.
      var picture = (PictureBox)button.Controls[0];
      int clicks = 0, hovers = 0;
      button.OnButtonClick += sender => clicks++;
      button.OnButtonHover += sender => hovers++;
      var mouse = new MouseEventArgs(MouseButtons.Left, 1, 4, 4, 0);

      Assert.Same(images.Images[0], picture.Image);
      Raise(picture, "OnMouseEnter", EventArgs.Empty);
      Assert.Same(images.Images[1], picture.Image);
      Raise(picture, "OnMouseHover", EventArgs.Empty);
      Raise(picture, "OnMouseDown", mouse);
      Assert.Same(images.Images[2], picture.Image);
      Raise(picture, "OnMouseUp", mouse);
      Assert.Same(images.Images[1], picture.Image);
      Raise(picture, "OnClick", EventArgs.Empty);
      Raise(picture, "OnMouseLeave", EventArgs.Empty);
      Assert.Same(images.Images[0], picture.Image);
      Assert.Equal(1, clicks);
      Assert.Equal(1, hovers);
    }

    [Fact]
    public void WithoutHoverOrPressedImagesTheImageStays()
    {
      var button = CreateButton(out var images);
      var picture = (PictureBox)button.Controls[0];
      var mouse = new MouseEventArgs(MouseButtons.Left, 1, 4, 4, 0);

      Raise(picture, "OnMouseEnter", EventArgs.Empty);
      Raise(picture, "OnMouseDown", mouse);
      Assert.Same(images.Images[0], picture.Image);
      Raise(picture, "OnMouseUp", mouse);
      Assert.Same(images.Images[0], picture.Image);

      // Index 7 is past the three images, so the picture keeps image 0, while -1 clears it.
      button.ImageIndex = 7;
      Assert.Same(images.Images[0], picture.Image);
      button.ImageIndex = -1;
      Assert.Null(picture.Image);
    }

    [Fact]
    public void ScaleButtonSizesItByZoomAndDpi()
    {
      var button = CreateButton(out _);
      button.ScaleButton(2);
      // The expected side is 16 times zoom 2 times the DPI factor, truncated; at a factor of 1.0
      // that is 32.
      int side = (int)(16 * 2 * DpiTools.DpiScaling);
      Assert.Equal(new Size(side, side), button.MinimumSize);
      Assert.Equal(new Size(side, side), button.MaximumSize);
    }
  }
}
