/*
 * Checks that ReportPaintingTools icons load as bitmaps, and that clearing its static font and
 * brush caches both disposes what they held and empties them.
 */
using System;
using System.Drawing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gartetix.GartetixX.Controls.Tests
{
  public class ReportPaintingToolsTests
  {
    [Fact]
    public void IconsComeFromIconResources()
    {
      Assert.IsType<Bitmap>(ReportPaintingTools.IconAdd);
      Assert.IsType<Bitmap>(ReportPaintingTools.Icon_EmptyExclamation);
    }

    [Fact]
    public void ClearingDisposesAndEmptiesTheCaches()
    {
      // The caches are public static dictionaries, so the test fills them directly; the null
      // entries check that clearing gets past missing values.
      var font = new Font(FontFamily.GenericSansSerif, 10);
      var back = new SolidBrush(Color.Red);
      ReportPaintingTools.gTemplateFonts["a"] = font;
      ReportPaintingTools.gCoreDataTemplateFonts["b"] = null;
      ReportPaintingTools.gTemplateColors["c"] = Tuple.Create(back, (SolidBrush)null);

      ReportPaintingTools.ClearAllRememberedFontsAndBrushes();

      Assert.Empty(ReportPaintingTools.gTemplateFonts);
      Assert.Empty(ReportPaintingTools.gCoreDataTemplateFonts);
      Assert.Empty(ReportPaintingTools.gTemplateColors);
      using (var canvas = Graphics.FromImage(new Bitmap(4, 4)))
      {
        // Drawing with the disposed font and brush is expected to throw, which is how the test
        // sees that they were disposed.
        Assert.ThrowsAny<Exception>(() => canvas.DrawString("x", font, Brushes.Black, 0, 0));
        Assert.ThrowsAny<Exception>(() => canvas.FillRectangle(back, 0, 0, 2, 2));
      }
    }
  }
}
