// Stand-in for DevExpress.Utils (DevExpress is served by no registry here): only the members the library calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
  public enum DefaultBoolean
  {
    True,
    False,
    Default
  }

  /// <summary>A list of images that controls pick from by index.</summary>
  public class ImageCollection
  {
    public List<Image> Images { get; } = new List<Image>();
  }

  /// <summary>Names the ImageCollection property an image index refers to.</summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class ImageListAttribute : Attribute
  {
    public ImageListAttribute(string aImageListName)
    {
      ImageListName = aImageListName;
    }

    public string ImageListName { get; }
  }

  /// <summary>Shows a hint for a control and hides it again.</summary>
  public class ToolTipController
  {
    private readonly ToolTip _toolTip = new ToolTip();
    private Control _hintOwner;

    public void ShowHint(string aText, Control aOwner, Point aLocation)
    {
      HideHint();
      _hintOwner = aOwner;
      _toolTip.Show(aText, aOwner, aLocation);
    }

    public void HideHint()
    {
      if (_hintOwner != null)
        _toolTip.Hide(_hintOwner);
      _hintOwner = null;
    }
  }

  public class AppearanceOptions
  {
    private readonly AppearanceObject _owner;
    private bool _useBackColor;

    internal AppearanceOptions(AppearanceObject aOwner)
    {
      _owner = aOwner;
    }

    public bool UseBackColor
    {
      get { return _useBackColor; }
      set { _useBackColor = value; _owner.Apply(); }
    }
  }

  /// <summary>The colours and font of a control; BackColor counts once Options.UseBackColor is set.</summary>
  public class AppearanceObject
  {
    private readonly Control _control;
    private Color _backColor;

    public AppearanceObject(Control aControl)
    {
      _control = aControl;
      Options = new AppearanceOptions(this);
    }

    public AppearanceOptions Options { get; }

    public Color BackColor
    {
      get { return _backColor; }
      // Setting BackColor here leaves Options.UseBackColor as it is, unlike DevExpress, which
      // turns it on; so the colour shows only once UseBackColor is set.
      set { _backColor = value; Apply(); }
    }

    public Font Font
    {
      get { return _control.Font; }
      set { _control.Font = value; }
    }

    internal void Apply()
    {
      if (Options.UseBackColor)
        _control.BackColor = _backColor;
    }
  }
}

namespace DevExpress.Utils.Design
{
  /// <summary>Design-time editor of image indexes; nothing to do at run time.</summary>
  public class ImageIndexesEditor : System.Drawing.Design.UITypeEditor
  {
  }
}

// Namespaces the library imports without using a type from them.
namespace DevExpress.Utils.Commands { internal class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Commands { internal class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Utils { internal class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker { internal class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking.Helpers { internal class NamespaceMarker { } }
