using System.Drawing;

namespace Gartetix.GartetixX.Controls
{
  /// <summary>
  /// What the detail scroll bar painters read from their scroll bar.
  /// </summary>
  public interface IDetailScrollBar
  {
    Image GetBackgroundImage();

    int GetHeight();
  }

  /// <summary>
  /// How the scroll areas show the background image.
  /// </summary>
  public enum PmDetailScrollBarDetailMode
  {
    DmStretch,
    DmLoupe,
    DmMove
  }
}
