// Stand-in for DevExpress.XtraLayout (DevExpress is served by no registry here).
// The controls keep the Location/Size the Designer gives them, which already fit their items' bounds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout.Utils
{
  public struct Padding
  {
    public Padding(int left, int right, int top, int bottom)
    {
      Left = left;
      Right = right;
      Top = top;
      Bottom = bottom;
    }

    public int Left { get; }
    public int Right { get; }
    public int Top { get; }
    public int Bottom { get; }
  }
}

namespace DevExpress.XtraLayout
{
  public class BaseLayoutItem : ISupportInitialize
  {
    public string Name { get; set; }
    public Point Location { get; set; }
    public Size Size { get; set; }
    public bool TextVisible { get; set; } = true;
    public Size TextSize { get; set; }
    public bool AllowHotTrack { get; set; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }

  public class LayoutControlItem : BaseLayoutItem
  {
    public Control Control { get; set; }
  }

  public class EmptySpaceItem : BaseLayoutItem
  {
  }

  public class SplitterItem : BaseLayoutItem
  {
  }

  public class LayoutControlGroup : BaseLayoutItem
  {
    public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
    public bool GroupBordersVisible { get; set; } = true;
    public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
    public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
  }

  public class OptionsCustomizationForm
  {
    public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
  }

  /// <summary>Hosts the layout's controls where the Designer puts them; Root describes the items.</summary>
  public class LayoutControl : Control, ISupportInitialize, IStyleController
  {
    /// <summary>
    /// Root is only stored in this stub. DevExpress's LayoutControl places and sizes its controls
    /// from the layout items; here the items move no control.
    /// </summary>
    public LayoutControlGroup Root { get; set; }

    public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
