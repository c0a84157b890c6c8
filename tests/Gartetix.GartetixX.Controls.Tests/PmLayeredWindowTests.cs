/*
 * Reads the protected CreateParams by reflection and checks that a PmLayeredWindow is borderless,
 * hidden from the taskbar and carries three extended style bits.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Gartetix.GartetixX.Controls.Tests
{
  public class PmLayeredWindowTests
  {
    [Fact]
    public void IsABorderlessLayeredTopmostWindowOutsideTheTaskbar()
    {
      var window = new PmLayeredWindow();
      var createParams = (CreateParams)typeof(PmLayeredWindow).GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);

      Assert.False(window.ShowInTaskbar);
      Assert.Equal(FormBorderStyle.None, window.FormBorderStyle);
      // The mask keeps only these three bits, so other extended styles may also be set.
      Assert.Equal(0x80000 | 0x8000000 | 0x8, createParams.ExStyle & (0x80000 | 0x8000000 | 0x8));
    }
  }
}
