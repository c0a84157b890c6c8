/*
 * Holds process-wide caches for report painting: fonts keyed by string, and background brush
 * pairs. Static properties hand out icons from IconResources. ClearAllRememberedFontsAndBrushes
 * disposes every cached font and brush, empties the caches and forces a garbage collection. Any
 * font or brush taken from a cache before that call is disposed afterwards and must not be used
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Gartetix.GartetixX.Controls
{
  public static class ReportPaintingTools
  {
    #region Font and Colour definitions

    /// <summary>
    /// Shared font caches; every non-null entry is disposed by ClearAllRememberedFontsAndBrushes.
    /// </summary>
    public static Dictionary<string, Font> gTemplateFonts = new Dictionary<string, Font>();
    public static Dictionary<string, Font> gCoreDataTemplateFonts = new Dictionary<string, Font>();

    public static void ClearAllRememberedFontsAndBrushes()
    {
      foreach (var item in gTemplateFonts)
      {
        if (item.Value != null)
          item.Value.Dispose();
      }

      foreach (var item in gCoreDataTemplateFonts)
      {
        if (item.Value != null)
          item.Value.Dispose();
      }

      // The dictionaries are cleared only after their values are disposed, since clearing first
      // would lose the references needed for disposal.
      gTemplateFonts.Clear();
      gCoreDataTemplateFonts.Clear();

      //Background colours
      foreach (var item in gTemplateColors)
      {
        if (item.Value.Item1 != null)
          item.Value.Item1.Dispose();
        if (item.Value.Item2 != null)
          item.Value.Item2.Dispose();
      }

      gTemplateColors.Clear();

      GC.Collect();
    }

    /// <summary>
    /// Holds a pair of brushes per key, either of which may be null; both are disposed when the
    /// caches are cleared.
    /// </summary>
    public static Dictionary<string, Tuple<SolidBrush, SolidBrush>> gTemplateColors = new Dictionary<string, Tuple<SolidBrush, SolidBrush>>();

    #endregion Font and Colour definitions

    #region Constants

    /// <summary>
    /// This and each icon property below forward to IconResources on every get; nothing is cached
    /// here.
    /// </summary>
    public static Image IconAdd
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.BlueDraft_Add_32x32;
      }
    }

    public static Image IconAdd_Selected
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.BlueDraft_Add_Selected_32x32;
      }
    }

    #endregion Constants

    public static Image gIcon_IsResponsibleArrow
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.InvolvedResponsibleArrow;
      }
    }

    public static Image gIcon_IsResponsibleCheck
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.InvolvedResponsibleCheck;
      }
    }

    public static Image gIcon_IsResponsibleAsterisk
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.InvolvedResponsibleAsterisk;
      }
    }

    public static Image gIcon_SmallBulletCircleEmpty
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.BulletCircleEmpty_Small;
      }
    }

    public static Image gIcon_SmallBulletCircleFilled
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.BulletCircleFilled_Small;
      }
    }

    /// <summary>
    /// Поддержка новой фиолетовой панели посылки
    /// </summary>
    public static Image Icon_DocumentColored
    {
      get
      {
        return GartetixX.Controls.IconResources.Documents_32x32;
      }
    }

    public static Image Icon_ImagesColored
    {
      get
      {
        return GartetixX.Controls.IconResources.Image_32x32;
      }
    }

    public static Image Icon_DocumentsAndImagesColored
    {
      get
      {
        return GartetixX.Controls.IconResources.DocumentsAndImages_32x32;
      }
    }

    public static Image gIcon_Document
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.Document_Black;
      }
    }

    public static Image gIcon_Image
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.Image_Black;
      }
    }

    public static Image Icon_RedExclamation
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.RedExclamation_32x32;
      }
    }

    public static Image Icon_EmptyExclamation
    {
      get
      {
        return Gartetix.GartetixX.Controls.IconResources.EmptyExclamation_32x32;
      }
    }
  }
}
