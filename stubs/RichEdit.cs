// Stand-in for DevExpress.XtraRichEdit and the popup container (DevExpress is served by no registry here).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraBars
{
  /// <summary>A panel that ShowPopup shows in a borderless top-level window and HidePopup hides.</summary>
  public class PopupControlContainer : Panel
  {
    private Form _form;

    public PopupControlContainer()
    {
      Visible = false;
    }

    public void ShowPopup(Point screenLocation)
    {
      if (_form == null)
      {
        _form = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, TopMost = true };
        _form.Controls.Add(this);
      }
      Location = Point.Empty;
      Visible = true;
      _form.ClientSize = Size;
      _form.Location = screenLocation;
      _form.Show();
    }

    public void HidePopup()
    {
      if (_form != null)
        _form.Hide();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && _form != null)
      {
        Form form = _form;
        _form = null;
        form.Controls.Remove(this);
        form.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}

namespace DevExpress.XtraRichEdit.API.Native
{
  /// <summary>A character position in a document.</summary>
  public class DocumentPosition
  {
    internal DocumentPosition(SubDocument aDocument, int aOffset)
    {
      Document = aDocument;
      Offset = aOffset;
    }

    internal SubDocument Document { get; }
    internal int Offset { get; }

    public SubDocument BeginUpdateDocument()
    {
      return Document;
    }

    public void EndUpdateDocument(SubDocument document)
    {
    }
  }

  /// <summary>The text of an editor's text box.</summary>
  public class SubDocument
  {
    internal SubDocument(TextBox aBox)
    {
      Box = aBox;
    }

    internal TextBox Box { get; }

    /// <summary>Inserts the text at the position and puts the caret after it.</summary>
    public void InsertText(DocumentPosition position, string text)
    {
      Box.Text = Box.Text.Insert(position.Offset, text);
      Box.Select(position.Offset + text.Length, 0);
    }
  }

  public class Document : SubDocument
  {
    internal Document(TextBox aBox) : base(aBox)
    {
    }

    /// <summary>The position of the text box's caret.</summary>
    public DocumentPosition CaretPosition
    {
      get { return new DocumentPosition(this, Box.SelectionStart); }
    }
  }
}

namespace DevExpress.XtraRichEdit
{
  public class RichEditView
  {
    public Control Control { get; internal set; }
  }

  /// <summary>A text editor: a multi-line text box (ActiveView.Control) and its Document.</summary>
  public class RichEditControl : Control
  {
    private readonly TextBox _box = new DevExpress.XtraEditors.MultiLineTextBox { Dock = DockStyle.Fill };

    public RichEditControl()
    {
      Controls.Add(_box);
      ActiveView.Control = _box;
      Document = new Document(_box);
    }

    public Document Document { get; }

    public RichEditView ActiveView { get; } = new RichEditView();

    public override string Text
    {
      get { return _box.Text; }
      set { _box.Text = value; }
    }

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      _box.Focus();
    }
  }
}
