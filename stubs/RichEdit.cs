// Stand-in for DevExpress.XtraRichEdit and the popup container (DevExpress is served by no registry here).
// COMPILE-ONLY SKELETON: issue 5 makes them work.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraBars
{
  public class PopupControlContainer : Panel
  {
    public void HidePopup()
    {
    }
  }
}

namespace DevExpress.XtraRichEdit.API.Native
{
  public class DocumentPosition
  {
    public SubDocument BeginUpdateDocument()
    {
      return null;
    }

    public void EndUpdateDocument(SubDocument document)
    {
    }
  }

  public class SubDocument
  {
    public void InsertText(DocumentPosition position, string text)
    {
    }
  }

  public class Document : SubDocument
  {
    public DocumentPosition CaretPosition
    {
      get { return new DocumentPosition(); }
    }
  }
}

namespace DevExpress.XtraRichEdit
{
  public class RichEditView
  {
    public Control Control { get; internal set; }
  }

  public class RichEditControl : Control
  {
    public Document Document { get; } = new Document();

    public RichEditView ActiveView { get; } = new RichEditView();
  }
}
