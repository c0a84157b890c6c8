/*
 * Tests drag-and-drop reordering, deletion and in-place editing in a SortableGalleryControl on a
 * shown form, with groups holding A B C and D. Input goes through the client's protected handlers
 * by reflection. Points come from item bounds in gallery coordinates and are converted to screen
 * or client coordinates as each handler needs. xUnit builds a new instance, form and groups for
 * each test and then calls Dispose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace Gartetix.GartetixX.Controls.Tests
{
  public class SortableGalleryControlTests : IDisposable
  {
    private readonly Form _form = new Form { ClientSize = new Size(500, 300), StartPosition = FormStartPosition.Manual };
    private readonly SortableGalleryControl _gallery = new SortableGalleryControl { Dock = DockStyle.Fill };
    private readonly GalleryItemGroup _group = new GalleryItemGroup { Caption = "One" };
    private readonly GalleryItemGroup _other = new GalleryItemGroup { Caption = "Two" };

    public SortableGalleryControlTests()
    {
      foreach (string caption in new[] { "A", "B", "C" })
        _group.Items.Add(new GalleryItem { Caption = caption, Description = caption + " text" });
      _other.Items.Add(new GalleryItem { Caption = "D" });
      _gallery.Gallery.Groups.Add(_group);
      _gallery.Gallery.Groups.Add(_other);
      _form.Controls.Add(_gallery);
      // Showing the form and pumping messages creates handles and lays out the items, so item
      // bounds are valid before a test reads them.
      _form.Show();
      Application.DoEvents();
    }

    public void Dispose()
    {
      _form.Dispose();
    }

    /// <summary>
    /// Captions joined in order, for example "ABC" for the first group at the start.
    /// </summary>
    private static string Order(GalleryItemGroup aGroup)
    {
      return string.Concat(aGroup.Items.Select(item => item.Caption));
    }

    private GalleryItem Item(string aCaption)
    {
      return _group.Items.Concat(_other.Items).Single(item => item.Caption == aCaption);
    }

    private Rectangle Bounds(string aCaption)
    {
      return _gallery.GalleryInfo.GetGalleryItemInfo(Item(aCaption)).Bounds;
    }

    private static Point Middle(Rectangle aRect)
    {
      return new Point(aRect.X + aRect.Width / 2, aRect.Y + aRect.Height / 2);
    }

    private static void Send(Control aTarget, string aMethod, object aArgs)
    {
      aTarget.GetType().GetMethod(aMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aTarget, new[] { aArgs });
    }

    private void Drop(string aCaption, Point aPoint)
    {
      Point screen = _gallery.PointToScreen(aPoint);
      // DragEventArgs carries screen coordinates, and its data object wraps the dragged
      // GalleryItem itself.
      Send(_gallery.Client, "OnDragDrop", new DragEventArgs(new DataObject(Item(aCaption)), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
    }

    private void Press(Point aPoint, int aClicks)
    {
      // The cursor is placed at the point, and the event gets that same point in the client
      // control's coordinates.
      Cursor.Position = _gallery.PointToScreen(aPoint);
      Point client = _gallery.Client.PointToClient(Cursor.Position);
      Send(_gallery.Client, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, aClicks, client.X, client.Y, 0));
    }

    private TextEdit Editor()
    {
      // While editing, the editor is a TextEdit child of the client; the result is null when no
      // editor is open.
      return _gallery.Client.Controls.OfType<TextEdit>().SingleOrDefault();
    }

    [Fact]
    public void DroppingAnItemOnAnotherMovesItBeforeIt()
    {
      // A dropped on C lands just before C, which leaves B first: BAC.
      Drop("A", Middle(Bounds("C")));

      Assert.Equal("BAC", Order(_group));
    }

    [Fact]
    public void DropPastTheRightEdgeOrInFreeSpaceOrOnItself()
    {
      // A drop onto itself keeps the order, a drop just right of A puts C after A, and a drop in
      // free space far right of D moves B to the end of the other group.
      Drop("B", Middle(Bounds("B")));
      Assert.Equal("ABC", Order(_group));

      Rectangle a = Bounds("A");
      Drop("C", new Point(a.Right + 2, a.Y + 5));
      Assert.Equal("ACB", Order(_group));

      Rectangle d = Bounds("D");
      Drop("B", new Point(d.Right + 100, d.Y + 5));
      Assert.Equal("AC", Order(_group));
      Assert.Equal("DB", Order(_other));
    }

    [Fact]
    public void DeleteRemovesThePressedItem()
    {
      // A single press makes B the pressed item, which Delete then removes.
      Press(Middle(Bounds("B")), 1);
      Send(_gallery.Client, "OnKeyDown", new KeyEventArgs(Keys.Delete));

      Assert.Equal("AC", Order(_group));
    }

    [Fact]
    public void EnterWritesTheEditedCaptionAndEscapeDropsIt()
    {
      GalleryItem b = Item("B");
      // A double press on the caption opens the editor with the caption text; Return writes the
      // text back and closes the editor, and Escape closes it without writing.
      Press(Middle(_gallery.GalleryInfo.GetGalleryItemInfo(b).CaptionBounds), 2);
      Assert.Equal("B", Editor().Text);
      Editor().Text = "New";
      Send(Editor().MaskBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
      Assert.Equal("New", b.Caption);
      Assert.Null(Editor());

      Press(Middle(_gallery.GalleryInfo.GetGalleryItemInfo(b).CaptionBounds), 2);
      Editor().Text = "Dropped";
      Send(Editor().MaskBox, "OnKeyDown", new KeyEventArgs(Keys.Escape));
      Assert.Equal("New", b.Caption);
      Assert.Null(Editor());
    }

    [Fact]
    public void ADoubleClickedDescriptionIsWrittenOnAClick()
    {
      GalleryItem a = Item("A");
      // A double press on the description edits the description; a single press elsewhere closes
      // the editor and writes the text to Description only.
      Press(Middle(_gallery.GalleryInfo.GetGalleryItemInfo(a).DescriptionBounds), 2);
      Assert.Equal("A text", Editor().Text);
      Editor().Text = "Changed";

      Press(Middle(Bounds("C")), 1);

      Assert.Equal("Changed", a.Description);
      Assert.Equal("A", a.Caption);
      Assert.Null(Editor());
    }

    [Fact]
    public void AfterADragEndsWithoutADropAPlainMoveStartsNoOtherDrag()
    {
      // Mono's drag loop runs what is invoked on the form: count each loop there and end it with a posted left button up.
      Assembly winForms = typeof(Control).Assembly;
      // Finds the internal PostMessage by its four parameter types, including the Msg enum.
      MethodInfo post = winForms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null,
        new[] { typeof(IntPtr), winForms.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);
      int drags = 0;
      Action countAndEndDrag = () =>
      {
        drags++;
        post.Invoke(null, new object[] { _gallery.Client.Handle, 0x202, IntPtr.Zero, IntPtr.Zero });
      };
      Point b = Middle(Bounds("B"));
      Press(b, 1);
      // Queued before the move so that it runs inside the drag loop the move starts; a count of 1
      // shows that exactly one drag began.
      _form.BeginInvoke(countAndEndDrag);
      Send(_gallery.Client, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, b.X + 40, b.Y, 0));
      Assert.Equal(1, drags);

      _form.BeginInvoke(countAndEndDrag);
      // With no button down this move must start no drag, so the queued call stays pending and the
      // count stays at 1.
      Send(_gallery.Client, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, b.X + 60, b.Y, 0));
      Assert.Equal(1, drags);
      Application.DoEvents(); // runs the invocation left pending, before the form is disposed
    }
  }
}
