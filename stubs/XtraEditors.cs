// Stand-in for DevExpress.XtraEditors (DevExpress is served by no registry here): only the members the library calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  /// <summary>Something that gives editors a common look, such as a LayoutControl.</summary>
  public interface IStyleController
  {
  }

  /// <summary>A user control with a DevExpress appearance.</summary>
  public class XtraUserControl : UserControl
  {
    public XtraUserControl()
    {
      Appearance = new AppearanceObject(this);
    }

    public AppearanceObject Appearance { get; }
  }

  /// <summary>A single-line text editor; MaskBox is the text box the user types in.</summary>
  public class TextEdit : Control
  {
    public TextEdit()
    {
      MaskBox = CreateMaskBox();
      MaskBox.Dock = DockStyle.Fill;
      MaskBox.KeyDown += (sender, e) => OnKeyDown(e);
      MaskBox.TextChanged += (sender, e) => OnTextChanged(e);
      Controls.Add(MaskBox);
    }

    public TextBox MaskBox { get; }

    public IStyleController StyleController { get; set; }

    public override string Text
    {
      get { return MaskBox.Text; }
      set { MaskBox.Text = value; }
    }

    internal virtual TextBox CreateMaskBox()
    {
      return new TextBox();
    }

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      MaskBox.Focus();
    }

    public new bool Focus()
    {
      return MaskBox.Focus();
    }
  }
}
