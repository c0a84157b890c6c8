/*
 * A popup panel that lists the entries of GartetixConstant.AllMacroVariables and, for the selected
 * one, shows a localized name and description. The chosen entry's text is inserted at the caret of
 * the rich edit control passed to the constructor, either by the paste button or by
 * double-clicking an item. Both insertion paths then call CloseUpDropDown, which hides the popup
 * container, also passed to the constructor, and returns focus to the editor. The list stays empty
 * until LoadTextBlockList is called.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.XtraSpellChecker;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking.Helpers;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Constants;

namespace Gartetix.GartetixX.Controls
{
  //! TextBlockSelector
  public partial class TextBlockSelector : XtraUserControl
  {
    PopupControlContainer _popupControlContainerTextBlocks = null;
    RichEditControl _richEditControl = null;


    //! TextBlockSelector
    public TextBlockSelector(PopupControlContainer aPopupControlContainerTextBlocks, RichEditControl aRichEditControl)
    {
      // The designer must create the controls first, because InitializeLanguage then replaces
      // their design-time captions with localized strings.
      InitializeComponent();

      _popupControlContainerTextBlocks = aPopupControlContainerTextBlocks;
      _richEditControl = aRichEditControl;

      InitializeLanguage();
    }

    /**
      <summary>Translate to current language.</summary> 
    */
    //! InitializeLanguage
    void InitializeLanguage()
    {
      labelControlTBheader.Text = ProLocalization.resMan.GetString("TextBlocks");
      simpleButtonTBok.Text = ProLocalization.resMan.GetString("Paste");
      simpleButtonTBclose.Text = ProLocalization.resMan.GetString("Close");
      labelControlTBname.Text = ProLocalization.resMan.GetString("TextBlockName");
    }

    /**
      <summary>Load textblocks from the constant class.</summary> 
    */
    //! LoadTextBlockList
    public void LoadTextBlockList()
    {
      // Clearing first lets the list be reloaded each time the popup opens without duplicating
      // entries.
      listBoxControlTBselect.Items.Clear();

      for (int index=0; index<GartetixConstant.AllMacroVariables.Length; index++)
      {
        listBoxControlTBselect.Items.Add(GartetixConstant.AllMacroVariables[index]);
      }
    }

    /**
      <summary>Textblock selected.</summary> 
    */
    //! listBoxControlTBselect_SelectedValueChanged
    void listBoxControlTBselect_SelectedValueChanged(object sender, EventArgs e)
    {
      if (listBoxControlTBselect.SelectedIndex >= 0)
      {
        simpleButtonTBok.Enabled = true;
        // The resource key is the item text without its first two and last two characters, plus a
        // suffix; an eight-character item gives its four middle characters followed by "_Name".
        // Items must therefore be at least four characters long.
        labelControlTBname.Text = ProLocalization.resMan.GetString(listBoxControlTBselect.SelectedItem.ToString().Substring(2, listBoxControlTBselect.SelectedItem.ToString().Length-4) + "_Name");
        memoEditTBdescription.Text = ProLocalization.resMan.GetString(listBoxControlTBselect.SelectedItem.ToString().Substring(2, listBoxControlTBselect.SelectedItem.ToString().Length-4) + "_Description");
      }
      else
      {
        // With no selection, the paste button is disabled, so AddTextBlock is not reached through
        // this handler's state without a selected item.
        simpleButtonTBok.Enabled = false;
        labelControlTBname.Text = "";
        memoEditTBdescription.Text = "";
      }
    }

    /**
      <summary>Close textblock selector dialog.</summary> 
    */
    //! simpleButtonTBclose_Click
    void simpleButtonTBclose_Click(object sender, EventArgs e)
    {
      CloseUpDropDown();
    }

    /**
      <summary>Add textblock to document. Methode for keyboard.</summary> 
    */
    //! AddTextBlock
    void AddTextBlock(object sender, EventArgs e)
    {
      // Inserts the selected item's text at the current caret. The Begin/EndUpdateDocument pair
      // wraps the edit on the caret's sub-document.
      DevExpress.XtraRichEdit.API.Native.DocumentPosition aPosition = _richEditControl.Document.CaretPosition;
      DevExpress.XtraRichEdit.API.Native.SubDocument aSubDocument = aPosition.BeginUpdateDocument();
      aSubDocument.InsertText(aPosition, listBoxControlTBselect.SelectedItem as string);
      aPosition.EndUpdateDocument(aSubDocument);

      CloseUpDropDown();
    }

    /**
      <summary>Use double click for adding a textblock.</summary> 
    */
    //! listBoxControlTBselect_DoubleClick
    void listBoxControlTBselect_DoubleClick(object sender, EventArgs args)
    {
      if (args != null)
      {
        // This handler uses the item under the mouse pointer, not SelectedItem. It casts args to
        // MouseEventArgs to get that point.
        var aListBoxControl = sender as DevExpress.XtraEditors.ListBoxControl;
        var aPoint = new Point(((MouseEventArgs)args).X, ((MouseEventArgs)args).Y);
        var aIndex = aListBoxControl.IndexFromPoint(aPoint);

        // IndexFromPoint gives a negative index when the double-click lands outside any item, so
        // nothing is inserted and the popup stays open.
        if (aIndex >= 0)
        {
          DevExpress.XtraRichEdit.API.Native.DocumentPosition aPosition = _richEditControl.Document.CaretPosition;
          DevExpress.XtraRichEdit.API.Native.SubDocument aSubDocument = aPosition.BeginUpdateDocument();
          aSubDocument.InsertText(aPosition, aListBoxControl.GetItemText(aIndex));
          aPosition.EndUpdateDocument(aSubDocument);

          CloseUpDropDown();
        }
      }
    }

    /**
      <summary>Close PopupListBoxControl.</summary> 
    */
    //! CloseUpDropDown
    void CloseUpDropDown()
    {
      _popupControlContainerTextBlocks.HidePopup();
      // Focusing the active view's inner control as well as the editor lets typing continue in the
      // document right after the popup closes.
      _richEditControl.Focus();
      _richEditControl.ActiveView.Control.Focus();
    }

    /**
      <summary>Clean up any resources being used.</summary> 
    */
    //! Dispose
    protected override void Dispose(bool disposing)
    {
      // Both references are dropped and the list emptied before the designer components are
      // disposed.
      _popupControlContainerTextBlocks = null;
      _richEditControl = null;
      listBoxControlTBselect.Items.Clear();

      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }
  }
}
