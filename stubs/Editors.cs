// Stand-in for DevExpress editors used by the text block selector (DevExpress is served by no registry here).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  /// <summary>A list box whose DoubleClick carries the MouseEventArgs of the click, once per double-click.</summary>
  public class ListBoxControl : ListBox, ISupportInitialize
  {
    public IStyleController StyleController { get; set; }

    public string GetItemText(int index)
    {
      return GetItemText(Items[index]);
    }

    /// <summary>As in DevExpress, a list that has items starts with the first one selected.</summary>
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      if (SelectedIndex < 0 && Items.Count > 0)
        SelectedIndex = 0;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      if (e.Button == MouseButtons.Left && e.Clicks == 2)
        base.OnDoubleClick(e);
    }

    /// <summary>WinForms' own double-click (with or without mouse data) is dropped: OnMouseDown raises it.</summary>
    protected override void OnDoubleClick(EventArgs e)
    {
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }

  /// <summary>The settings of a MemoEdit; ReadOnly makes its text box read-only.</summary>
  public class RepositoryItemMemoEdit : ISupportInitialize
  {
    private readonly TextBox _box;

    internal RepositoryItemMemoEdit(TextBox aBox)
    {
      _box = aBox;
    }

    public bool ReadOnly
    {
      get { return _box.ReadOnly; }
      set { _box.ReadOnly = value; }
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }

  /// <summary>A multi-line text editor.</summary>
  public class MemoEdit : TextEdit
  {
    public MemoEdit()
    {
      Properties = new RepositoryItemMemoEdit(MaskBox);
    }

    public RepositoryItemMemoEdit Properties { get; }

    internal override TextBox CreateMaskBox()
    {
      return new MultiLineTextBox();
    }
  }

  /// <summary>A multi-line text box; Mono resets its height when its handle is made, so it asks its parent to lay it out again.</summary>
  internal class MultiLineTextBox : TextBox
  {
    public MultiLineTextBox()
    {
      Multiline = true;
      ScrollBars = ScrollBars.Vertical;
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      if (Parent != null)
        Parent.PerformLayout();
    }
  }

  /// <summary>A label that sizes itself to its text.</summary>
  public class LabelControl : Label
  {
    public LabelControl()
    {
      Appearance = new AppearanceObject(this);
      AutoSize = true;
    }

    public AppearanceObject Appearance { get; }

    public IStyleController StyleController { get; set; }
  }

  /// <summary>A button showing its image before its text.</summary>
  public class SimpleButton : Button
  {
    public SimpleButton()
    {
      TextImageRelation = TextImageRelation.ImageBeforeText;
    }

    public DefaultBoolean AllowGlyphSkinning { get; set; }

    public IStyleController StyleController { get; set; }
  }
}
