using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Gartetix.GartetixX.Controls.Tests
{
  public class PmDetailScrollBarTests
  {
    // 40 x 200 with 16 px arrows: the thumb is 16 px tall in a 168 px track and moves 152 px over Value 0 .. 90.
    private static PmDetailScrollBar NewBar(Image aImage)
    {
      return new PmDetailScrollBar { Size = new Size(40, 200), Maximum = 99, LargeChange = 10, BackgroundImage = aImage };
    }

    // A tall page: its upper half red, its lower half blue.
    private static Bitmap Page(int aAlpha)
    {
      Bitmap page = new Bitmap(28, 1000);
      using (Graphics g = Graphics.FromImage(page))
      {
        g.FillRectangle(new SolidBrush(Color.FromArgb(aAlpha, Color.Red)), 0, 0, 28, 500);
        g.FillRectangle(new SolidBrush(Color.FromArgb(aAlpha, Color.Blue)), 0, 500, 28, 500);
      }
      return page;
    }

    private static Bitmap Shot(Control aControl)
    {
      Bitmap shot = new Bitmap(aControl.Width, aControl.Height);
      aControl.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
      return shot;
    }

    private static void Mouse(Control aControl, string aWhat, int aY)
    {
      // OnMouseDown and OnMouseUp are protected, so they are reached by reflection. X is fixed at
      // 20, the middle of the 40 px bar.
      typeof(Control).GetMethod("OnMouse" + aWhat, BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(aControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, aY, 0) });
    }

    // aTop drawn with alpha aAlpha over aBottom.
    private static Color Over(Color aTop, int aAlpha, Color aBottom)
    {
      // Integer division truncates. For Cyan over Control, R is (0 * 128 + Control.R * 127) / 255.
      return Color.FromArgb((aTop.R * aAlpha + aBottom.R * (255 - aAlpha)) / 255,
        (aTop.G * aAlpha + aBottom.G * (255 - aAlpha)) / 255, (aTop.B * aAlpha + aBottom.B * (255 - aAlpha)) / 255);
    }

    private static void AssertColor(Color aExpected, Bitmap aShot, int aY)
    {
      Color actual = aShot.GetPixel(20, aY);
      // A tolerance of 3 per channel absorbs rounding in the blend.
      Assert.True(System.Math.Abs(aExpected.R - actual.R) <= 3 && System.Math.Abs(aExpected.G - actual.G) <= 3
        && System.Math.Abs(aExpected.B - actual.B) <= 3, "expected " + aExpected + " at y " + aY + ", got " + actual);
    }

    // The normal area path scales alpha by 100: GDI+ clamps that to opaque, libgdiplus wraps 255 * 100 to 156,
    // so an opaque page shows its colour, over the plain area at 61 % here.
    private static void AssertShows(Color aExpected, Bitmap aShot, int aY)
    {
      Color actual = aShot.GetPixel(20, aY);
      Assert.True(System.Math.Abs(aExpected.R - actual.R) <= 100 && System.Math.Abs(aExpected.G - actual.G) <= 100
        && System.Math.Abs(aExpected.B - actual.B) <= 100, "expected " + aExpected + " at y " + aY + ", got " + actual);
    }

    [Fact]
    public void AreasShowTheImageNextToTheThumbAndTheThumbItsNegative()
    {
      using (PmDetailScrollBar bar = NewBar(Page(255)))
      {
        Bitmap shot = Shot(bar);
        // At Value 0 the thumb spans y 16 .. 32, so y 100 is in the area below it, which shows the
        // upper, red half of the page.
        AssertShows(Color.Red, shot, 100);
        // y 24 is inside the thumb, which shows the negative of red, cyan, at alpha 128.
        AssertColor(Over(Color.Cyan, 128, SystemColors.Control), shot, 24);

        bar.Value = 90;
        shot = Shot(bar);
        // At Value 90 the thumb is at the bottom, and the area above it shows the lower, blue
        // half.
        AssertShows(Color.Blue, shot, 100);
        // The thumb now spans y 168 .. 184, and 176 is its middle. The negative of blue is yellow.
        AssertColor(Over(Color.Yellow, 128, SystemColors.Control), shot, 176);
      }
    }

    [Fact]
    public void WithoutAnImageItIsAPlainScrollBar()
    {
      using (PmDetailScrollBar bar = NewBar(null))
      {
        Bitmap shot = Shot(bar);
        // Without an image the area is ControlLight and the thumb is Control.
        AssertColor(SystemColors.ControlLight, shot, 100);
        AssertColor(SystemColors.Control, shot, 24);
      }
    }

    [Fact]
    public void APressedAreaPagesAndIsDrawnPressedUntilTheMouseIsUp()
    {
      // Partly transparent: a normal area shows it opaque (151 * 100 is clamped to 255 by GDI+, wrapped to 252
      // by libgdiplus), a pressed one lets the pressed shade through.
      using (PmDetailScrollBar bar = NewBar(Page(151)))
      {
        // y 150 is below the thumb, so the press pages down by LargeChange, 10.
        Mouse(bar, "Down", 150);
        Assert.Equal(10, bar.Value);
        Bitmap shot = Shot(bar);
        AssertColor(Over(Color.Red, 151, SystemColors.ControlDarkDark), shot, 150);
        // At Value 10 the thumb starts near y 33, so y 20 is an area above it that is not pressed
        // and shows the page opaque.
        AssertColor(Color.Red, shot, 20);

        Mouse(bar, "Up", 150);
        AssertColor(Color.Red, Shot(bar), 150);
        // The press on the area above the thumb pages back up by 10, to 0.
        Mouse(bar, "Down", 20);
        Assert.Equal(0, bar.Value);
      }
    }
  }
}
