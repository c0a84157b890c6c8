// Stand-in for DevExpress editors used by the text block selector (DevExpress is served by no registry here).
// COMPILE-ONLY SKELETON: issue 5 makes them work.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class ListBoxControl : ListBox, ISupportInitialize
  {
    public IStyleController StyleController { get; set; }

    public string GetItemText(int index)
    {
      return GetItemText(Items[index]);
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }

  public class RepositoryItemMemoEdit : ISupportInitialize
  {
    public bool ReadOnly { get; set; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }

  public class MemoEdit : TextEdit
  {
    public RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();
  }

  public class LabelControl : Label
  {
    public LabelControl()
    {
      Appearance = new AppearanceObject(this);
    }

    public AppearanceObject Appearance { get; }

    public IStyleController StyleController { get; set; }
  }

  public class SimpleButton : Button
  {
    public DefaultBoolean AllowGlyphSkinning { get; set; }

    public IStyleController StyleController { get; set; }
  }
}
