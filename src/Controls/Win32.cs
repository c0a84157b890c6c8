/*
 * Declares the user32 and gdi32 functions, flags and structures that put a bitmap with per-pixel
 * alpha into a layered window. UpdateLayeredWindow reads from a source device context:
 * CreateCompatibleDC makes one, and SelectObject puts a bitmap in it. DeleteDC, DeleteObject and
 * ReleaseDC then free the handles that GetWindowDC and the other calls gave out.
 */
using System;
using System.Runtime.InteropServices;

namespace Gartetix.GartetixX.Controls
{
  /// <summary>
  /// user32/gdi32 calls that put a layered window on screen (Windows only).
  /// </summary>
  internal static class Win32
  {
    public const byte AC_SRC_OVER = 0x00;
    /// <summary>
    /// With AC_SRC_ALPHA the bitmap's own alpha channel is used, and Windows expects its colours to
    /// be premultiplied by that alpha.
    /// </summary>
    public const byte AC_SRC_ALPHA = 0x01;
    /// <summary>
    /// ULW_ALPHA makes UpdateLayeredWindow blend with pblend; crKey is not used then.
    /// </summary>
    public const int ULW_ALPHA = 0x00000002;

    public static class ExtendedWindowStyles
    {
      public const int WS_EX_TOPMOST = 0x00000008;
      /// <summary>
      /// UpdateLayeredWindow works only on a window with WS_EX_LAYERED; WS_EX_NOACTIVATE keeps the
      /// window from taking focus.
      /// </summary>
      public const int WS_EX_LAYERED = 0x00080000;
      public const int WS_EX_NOACTIVATE = 0x08000000;
    }

    /// <summary>
    /// The sequential layout of two ints matches the native SIZE and POINT, so both can be passed
    /// by ref.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Size
    {
      public int Width;
      public int Height;

      public Size(int aWidth, int aHeight)
      {
        Width = aWidth;
        Height = aHeight;
      }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Point
    {
      public int X;
      public int Y;

      public Point(int aX, int aY)
      {
        X = aX;
        Y = aY;
      }

      public Point(System.Drawing.Point aPoint)
        : this(aPoint.X, aPoint.Y)
      {
      }
    }

    /// <summary>
    /// Pack = 1 keeps the four bytes in the native BLENDFUNCTION layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BLENDFUNCTION
    {
      public byte BlendOp;
      public byte BlendFlags;
      public byte SourceConstantAlpha;
      public byte AlphaFormat;
    }

    [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
    public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

    [DllImport("user32.dll", ExactSpelling = true)]
    public static extern IntPtr GetWindowDC(IntPtr hWnd);

    [DllImport("user32.dll", ExactSpelling = true)]
    public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

    [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
    public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

    [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
    public static extern bool DeleteDC(IntPtr hdc);

    /// <summary>
    /// SelectObject returns the object that was selected before, which is usually selected back
    /// before the DC is deleted.
    /// </summary>
    [DllImport("gdi32.dll", ExactSpelling = true)]
    public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

    [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
    public static extern bool DeleteObject(IntPtr hObject);
  }
}
