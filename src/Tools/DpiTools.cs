using System;
using System.Drawing;

namespace Gartetix.GartetixX.Tools
{
  public static class DpiTools
  {
    private static float _dpiScaling = -1;

    /// <summary>
    /// The screen's DPI over the 96 DPI that the controls are designed for.
    /// </summary>
    public static float DpiScaling
    {
      get
      {
        if (_dpiScaling < 0)
        {
          using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
            _dpiScaling = screen.DpiX / 96f;
        }
        return _dpiScaling;
      }
    }
  }
}
