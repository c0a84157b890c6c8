/*
 * A borderless, top-most form kept out of the taskbar, whose whole appearance comes from a bitmap
 * with per-pixel alpha, pushed through the Win32 layered-window call. UpdateWindow copies the
 * bitmap into a memory device context, sends it to the form's current location, and then releases
 * every GDI handle it created.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Gartetix.GartetixX.Controls
{
  public class PmLayeredWindow : Form
  {
    public PmLayeredWindow()
    {
      this.ShowInTaskbar = false;
      this.FormBorderStyle = FormBorderStyle.None;
    }

    public void UpdateWindow(Bitmap image, Byte opacity)
    {
      // Passing -1 for both sizes means the whole image is used.
      UpdateWindow(image, opacity, -1, -1);
    }

    public void UpdateWindow(Bitmap image, Byte opacity, int width, int height)
    {
      IntPtr oldBitmap = IntPtr.Zero;
      IntPtr screenDC = Win32.GetWindowDC(this.Handle);

      IntPtr dibDC = Win32.CreateCompatibleDC(screenDC);
      IntPtr hBitmap = image.GetHbitmap(Color.FromArgb(0));
      oldBitmap = Win32.SelectObject(dibDC, hBitmap);

      Win32.Size size = new Win32.Size(0, 0);
      Win32.Point pointSource = new Win32.Point(0, 0);
      Win32.Point topPos = new Win32.Point(this.Location);

      // If either size is -1 the full image is used; otherwise each side is capped at the image
      // size. Example: a 300 × 200 image with 250 × 500 gives 250 × 200.
      if (width == -1 || height == -1)
      {
        size.Width = image.Width;
        size.Height = image.Height;
      }
      else
      {
        size.Width = Math.Min(image.Width, width);
        size.Height = Math.Min(image.Height, height);
      }

      Win32.BLENDFUNCTION blend = new Win32.BLENDFUNCTION();
      blend.BlendOp = Win32.AC_SRC_OVER;
      // opacity scales the whole window, 255 keeping the bitmap's alpha as it is; AC_SRC_ALPHA
      // makes each pixel's own alpha count as well.
      blend.SourceConstantAlpha = opacity;
      blend.AlphaFormat = Win32.AC_SRC_ALPHA;
      blend.BlendFlags = 0;

      Win32.UpdateLayeredWindow(
        this.Handle,                // handle to the layered window
        screenDC,                   // handle to the screen DC
        ref topPos,                 // new screen position of the layered window
        ref size,                   // new size of the layered window
        dibDC,                      // handle to the surface DC
        ref pointSource,            // layer position
        0,                          // color key
        ref blend,                  // blend function
        Win32.ULW_ALPHA             // uLW_ALPHA
        );

      // The old bitmap is selected back first, because GDI cannot delete a bitmap that is still
      // selected into a DC.
      Win32.SelectObject(dibDC, oldBitmap);
      Win32.DeleteObject(hBitmap);
      Win32.DeleteDC(dibDC);
      Win32.ReleaseDC(this.Handle, screenDC);
    }

    /// <summary>
    /// Select the WindowStyles necessary to retain our transparency
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        // WS_EX_LAYERED is what makes UpdateLayeredWindow apply to this form; WS_EX_NOACTIVATE
        // keeps it from taking focus when shown.
        CreateParams cp = base.CreateParams;
        cp.ExStyle |= Win32.ExtendedWindowStyles.WS_EX_LAYERED | Win32.ExtendedWindowStyles.WS_EX_NOACTIVATE | Win32.ExtendedWindowStyles.WS_EX_TOPMOST;
        return cp;
      }
    }
  }
}
