/*
 * Builds one window that lays out the library's controls in a scrolling flow panel and then runs
 * the message loop. Each Add method sets up one demo, using sample images drawn in code.
 * Command-line arguments are image paths for the thumbnail gallery; with none, the gallery gets
 * one placeholder address. A flow break after most demos starts a new row, but none follows the
 * detail scroll bar, so it shares a row with the sortable gallery (48 + 660 pixels fit in 960).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gartetix.GartetixX.Controls;

namespace Gartetix.GartetixX.Example
{
  /// <summary>
  /// Shows the library's controls on one form: mono Example.exe [image files for the thumbnail gallery]
  /// </summary>
  public static class Program
  {
    [STAThread]
    public static void Main(string[] args)
    {
      // Visual styles only take effect for controls created after this call, so it comes before
      // the form is built.
      Application.EnableVisualStyles();

      Form form = new Form { Text = "Gartetix controls", ClientSize = new Size(960, 820) };
      FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
      form.Controls.Add(panel);

      AddFoldPanelButton(panel);
      AddThumbnailGallery(panel, args);
      AddDetailScrollBar(panel);
      AddSortableGallery(panel);
      AddTextBlockSelector(panel);

      Application.Run(form);
    }

    private static void AddFoldPanelButton(FlowLayoutPanel aPanel)
    {
      Label status = new Label { AutoSize = true, Text = "Click the button" };
      PmFoldPanelButton button = new PmFoldPanelButton();
      button.ImageList = new DevExpress.Utils.ImageCollection();
      // The three images fill indexes 0, 1 and 2, which the normal, hover and pressed image
      // indexes below refer to.
      foreach (Color color in new[] { Color.SteelBlue, Color.Orange, Color.DarkRed })
      {
        Bitmap image = new Bitmap(16, 16);
        using (Graphics canvas = Graphics.FromImage(image))
          canvas.FillEllipse(new SolidBrush(color), 1, 1, 14, 14);
        button.ImageList.Images.Add(image);
      }
      button.ImageIndex = 0;
      button.HoverImageIndex = 1;
      button.PressedImageIndex = 2;
      button.ScaleButton(2);
      button.OnButtonClick += sender => status.Text = "Button clicked at " + DateTime.Now.ToLongTimeString();
      aPanel.Controls.Add(button);
      aPanel.Controls.Add(status);
      // The break after the status label makes the next demo start on a new row.
      aPanel.SetFlowBreak(status, true);
    }

    private static void AddThumbnailGallery(FlowLayoutPanel aPanel, string[] aImageFiles)
    {
      PmImageGallery gallery = new PmImageGallery { Size = new Size(600, 170), BackColor = Color.White };
      foreach (string file in aImageFiles)
        gallery.Items.Add(new Uri(System.IO.Path.GetFullPath(file)).AbsoluteUri).LoadFromSource();
      if (aImageFiles.Length == 0)
        gallery.Items.Add("file:///no/image/given");
      // One forward wheel notch has a Delta of 120, which lowers ScrollYOffset by 30.
      gallery.MouseWheel += (sender, e) => gallery.ScrollYOffset -= e.Delta / 4;
      aPanel.Controls.Add(gallery);
      aPanel.SetFlowBreak(gallery, true);
    }

    private static void AddTextBlockSelector(FlowLayoutPanel aPanel)
    {
      DevExpress.XtraRichEdit.RichEditControl richEdit = new DevExpress.XtraRichEdit.RichEditControl { Size = new Size(600, 120), Text = "Dear ,\r\nthe text blocks go where the caret is." };
      DevExpress.XtraBars.PopupControlContainer popup = new DevExpress.XtraBars.PopupControlContainer();
      TextBlockSelector selector = new TextBlockSelector(popup, richEdit);
      // The popup takes the selector's designed size before the selector is docked to fill it.
      popup.Size = selector.Size;
      selector.Dock = DockStyle.Fill;
      popup.Controls.Add(selector);
      selector.LoadTextBlockList();
      Button button = new Button { AutoSize = true, Text = "Text blocks..." };
      // The popup opens just under the button: its bottom-left corner is converted to screen
      // coordinates.
      button.Click += (sender, e) => popup.ShowPopup(button.PointToScreen(new Point(0, button.Height)));
      aPanel.Controls.Add(button);
      aPanel.SetFlowBreak(button, true);
      aPanel.Controls.Add(richEdit);
    }

    private static void AddDetailScrollBar(FlowLayoutPanel aPanel)
    {
      // A tall page preview: text lines with a coloured picture now and then.
      Bitmap page = new Bitmap(36, 1200);
      using (Graphics canvas = Graphics.FromImage(page))
      {
        canvas.Clear(Color.White);
        for (int top = 10; top < page.Height; top += 8)
        {
          // top advances in steps of 8 from 10, so this hits 242, where 242 % 240 = 2; a picture
          // is drawn there and top jumps past it to 306. Later pictures come roughly every 240
          // pixels.
          if (top % 240 < 8)
          {
            canvas.FillRectangle(new SolidBrush(Color.FromArgb(top % 256, 120, 200)), 4, top, 28, 60);
            top += 64;
          }
          // (top * 7) % 21 lies between 0 and 20, so lines are 8 to 28 pixels wide; at top 10, 70
          // % 21 = 7 gives a width of 15.
          canvas.FillRectangle(Brushes.DimGray, 4, top, 8 + top * 7 % 21, 3);
        }
      }
      PmDetailScrollBar scrollBar = new PmDetailScrollBar { Size = new Size(48, 260), BackgroundImage = page };
      scrollBar.Maximum = 999;
      scrollBar.LargeChange = 100;
      scrollBar.Value = 300;
      aPanel.Controls.Add(scrollBar);
    }

    private static void AddSortableGallery(FlowLayoutPanel aPanel)
    {
      SortableGalleryControl gallery = new SortableGalleryControl { Size = new Size(660, 200) };
      DevExpress.XtraBars.Ribbon.GalleryItemGroup group = new DevExpress.XtraBars.Ribbon.GalleryItemGroup { Caption = "Drag to sort, Delete to remove, double-click a text to edit it" };
      Color[] colors = { Color.SteelBlue, Color.Orange, Color.DarkRed, Color.SeaGreen, Color.MediumPurple };
      for (int i = 0; i < colors.Length; i++)
      {
        Bitmap image = new Bitmap(48, 48);
        using (Graphics canvas = Graphics.FromImage(image))
          canvas.FillRectangle(new SolidBrush(colors[i]), 4, 4, 40, 40);
        // For a known colour, Name is its name, such as SteelBlue.
        group.Items.Add(new DevExpress.XtraBars.Ribbon.GalleryItem { Caption = "Item " + (i + 1), Description = colors[i].Name, Image = image });
      }
      gallery.Gallery.Groups.Add(group);
      aPanel.Controls.Add(gallery);
      aPanel.SetFlowBreak(gallery, true);
    }
  }
}
