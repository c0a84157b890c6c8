/*
 * Tests the TextBlockSelector inside a popup over a RichEditControl. Choosing a block fills in its
 * name and description. Paste or a double click inserts the block's placeholder at the caret and
 * closes the popup, while Close or an empty choice inserts nothing. Controls are looked up by
 * name, so these tests depend on the selector's control names.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using Xunit;

namespace Gartetix.GartetixX.Controls.Tests
{
  public class TextBlockSelectorTests : IDisposable
  {
    private readonly Form _form = new Form();
    private readonly RichEditControl _richEdit = new RichEditControl { Dock = DockStyle.Fill, Text = "Dear ,\nthanks" };
    private readonly PopupControlContainer _popup = new PopupControlContainer();
    private readonly TextBlockSelector _selector;

    /// <summary>
    /// The popup takes the selector's own size before the selector is docked; the caret is set at
    /// offset 5, after "Dear " and before the comma, where pasted text is expected.
    /// </summary>
    public TextBlockSelectorTests()
    {
      _form.Controls.Add(_richEdit);
      _selector = new TextBlockSelector(_popup, _richEdit);
      _popup.Size = _selector.Size;
      _selector.Dock = DockStyle.Fill;
      _popup.Controls.Add(_selector);
      // The list is loaded before the tests pick items by index.
      _selector.LoadTextBlockList();
      _form.Show();
      ((TextBox)_richEdit.ActiveView.Control).Select(5, 0);
      _popup.ShowPopup(new Point(20, 20));
      Application.DoEvents();
    }

    public void Dispose()
    {
      _popup.Dispose();
      _form.Dispose();
    }

    /// <summary>
    /// Searches all child controls recursively and takes the first match, so a missing name throws.
    /// </summary>
    private T Find<T>(string aName) where T : Control
    {
      return (T)_selector.Controls.Find(aName, true)[0];
    }

    /// <summary>
    /// Sends only OnMouseDown, with a click count of 2, at x 10 and the given y in list
    /// coordinates.
    /// </summary>
    private void DoubleClickList(int aY)
    {
      var list = Find<ListBoxControl>("listBoxControlTBselect");
      typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, aY, 0) });
    }

    [Fact]
    public void PasteInsertsTheSelectedVariableAtTheCaret()
    {
      Assert.Equal("Text Blocks", Find<LabelControl>("labelControlTBheader").Text);
      // Index 2 is the third block, whose placeholder is %%UserName%%.
      Find<ListBoxControl>("listBoxControlTBselect").SelectedIndex = 2;
      Assert.Equal("User Name", Find<LabelControl>("labelControlTBname").Text);
      Assert.Equal("The name of the user who is logged in.", Find<MemoEdit>("memoEditTBdescription").Text);

      var paste = Find<SimpleButton>("simpleButtonTBok");
      Assert.True(paste.Enabled);
      Assert.Equal("Paste", paste.Text);
      paste.PerformClick();

      Assert.Equal("Dear %%UserName%%,\nthanks", _richEdit.Text);
      Assert.False(_popup.Visible);
      Assert.True(_richEdit.ActiveView.Control.Focused);
    }

    [Fact]
    public void EmptySelectionDisablesPasteAndClearsNameAndDescription()
    {
      var list = Find<ListBoxControl>("listBoxControlTBselect");
      // Selecting and then clearing shows that the fields a selection fills are emptied again.
      list.SelectedIndex = 0;
      list.SelectedIndex = -1;

      Assert.False(Find<SimpleButton>("simpleButtonTBok").Enabled);
      Assert.Equal("", Find<LabelControl>("labelControlTBname").Text);
      Assert.Equal("", Find<MemoEdit>("memoEditTBdescription").Text);
    }

    [Fact]
    public void DoubleClickOnAnItemPastesItAndBelowTheItemsDoesNothing()
    {
      int itemHeight = Find<ListBoxControl>("listBoxControlTBselect").ItemHeight;
      // A y of ten item heights falls below the items, so nothing is pasted; halfway into the
      // second row picks index 1, %%CurrentTime%%.
      DoubleClickList(itemHeight * 10);
      Assert.Equal("Dear ,\nthanks", _richEdit.Text);
      Assert.True(_popup.Visible);

      DoubleClickList(itemHeight + itemHeight / 2);
      Assert.Equal("Dear %%CurrentTime%%,\nthanks", _richEdit.Text);
      Assert.False(_popup.Visible);
    }

    [Fact]
    public void CloseHidesThePopupAndInsertsNothing()
    {
      Find<ListBoxControl>("listBoxControlTBselect").SelectedIndex = 1;
      Find<SimpleButton>("simpleButtonTBclose").PerformClick();

      Assert.Equal("Dear ,\nthanks", _richEdit.Text);
      Assert.False(_popup.Visible);
    }
  }
}
