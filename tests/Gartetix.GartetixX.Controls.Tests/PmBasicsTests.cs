/*
 * Checks that PmBasics.IsDesignMode takes design mode from a parent's site: false with no site or
 * with a site not in design mode, and true once the parent's site is in design mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace Gartetix.GartetixX.Controls.Tests
{
  public class PmBasicsTests
  {
    /// <summary>
    /// Minimal ISite whose DesignMode each test sets; GetService offers no services.
    /// </summary>
    private class Site : ISite
    {
      public bool DesignMode { get; set; }
      public IComponent Component { get; set; }
      public IContainer Container { get; set; }
      public string Name { get; set; }
      public object GetService(Type serviceType) { return null; }
    }

    [Fact]
    public void DesignModeComesFromTheControlOrAParentSite()
    {
      var parent = new Panel();
      var child = new Button();
      parent.Controls.Add(child);
      Assert.False(PmBasics.IsDesignMode(child));

      parent.Site = new Site { Component = parent, DesignMode = false };
      Assert.False(PmBasics.IsDesignMode(child));

      parent.Site = new Site { Component = parent, DesignMode = true };
      Assert.True(PmBasics.IsDesignMode(child));
    }
  }
}
