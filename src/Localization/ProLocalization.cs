using System.Resources;
using DevExpress.Utils;

namespace Gartetix.GartetixX.Localization
{
  /// <summary>
  /// Access to the strings of the current language and the shared tooltip controller.
  /// </summary>
  public static class ProLocalization
  {
    public static ResourceManager resMan = new ResourceManager("Gartetix.GartetixX.Localization.ProStrings", typeof(ProLocalization).Assembly);

    public static ToolTipController TTController = new ToolTipController();
  }
}
