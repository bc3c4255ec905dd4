using System;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using GeoEngine.Core.GXNet;

namespace Ixritra.GX.Surface
{
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Surface")]
  public partial class SurfaceValidationProperties : Controls.BaseForm
  {
    public SurfaceValidationProperties()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Unlike the parameterless constructor, this one translates controls at once.
    /// </summary>
    public SurfaceValidationProperties(System.IntPtr pGeo)
      : base(pGeo)
    {
      InitializeComponent();
      TranslateControls();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected override void InitializeForm()
    {
      // Translation and base initialisation stay inside the grow bracket.
      StartGrowFormDuringTranslation();

      TranslateControls(); // needed by CreateGXLogic in case no controls are actually translatable

      base.InitializeForm();

      EndGrowFormDuringTranslation();
    }

    /// <summary>
    /// Validate all the contained controls on this dialog
    /// </summary>
    /// <param name="strINIError">just call by value and set to "", not used</param>
    /// <param name="bUseErrorProvider">true to use error provider, or false to just return info in control validating</param>
    /// <returns>true if all fields validate</returns>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool bSuccess = true;

      // test if base class is OK
      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
        bSuccess = false;

      return (bSuccess);
    }

    /// <summary>
    /// Run as a stand-alone GX
    /// </summary>
    [CGX("")]
    new public void Run()
    {
      if (CSYS.iInteractive() == 0)
      {
        CSYS.Abort(_("This GX must be run interactively"));
      }
      try
      {
        InitializeForm();
        
        if (CSYS.iInteractive() != 0)
          ShowDialog();
      }
      catch (System.ApplicationException exc)
      {
        // An ApplicationException with an empty message ends silently; other exceptions are
        // wrapped as a GX failure.
        if (exc.Message.Length > 0)
          CSYS.Abort(exc.Message);
      }
      catch (Exception exc)
      {
        CSYS.Abort(CreateGXFailureMessage(exc.Message));
      }
    }

    /// <summary>
    /// Show this dialog modally
    /// </summary>
    public void Show(IWin32Window owner, string fileName, string surfaceName, GeoEngine.Core.GXNet.CSURFACEITEM item)
    {
      // Set only while progress is on, so an exception from ComputeExtendedInfo still turns it off
      // in finally, and a normal run does not turn it off twice.
      bool progressed = false;

      try
      {
        InitializeForm();

        editGeosurface.SetValue(fileName);
        editName.SetValue(surfaceName);
        CSYS.Progress(1);
        progressed = true;
        // Same value as the fields' designer defaults, so any count the call leaves unset shows as
        // the default.
        int components = -2147483647, vertices = -2147483647, edges = -2147483647, triangles = -2147483647,
          inconsistent = -2147483647, invalid = -2147483647, intersections = -2147483647; 
        item.ComputeExtendedInfo(ref components, ref vertices, ref edges, ref triangles,
          ref inconsistent, ref invalid, ref intersections);

        CSYS.Progress(0);
        progressed = false;

        editComponents.SetValue(components);
        editEdges.SetValue(edges);
        editTriangles.SetValue(triangles);
        editInconsistent.SetValue(inconsistent);
        editInvalid.SetValue(invalid);
        editIntersections.SetValue(intersections);

        // Modal; finally runs only after the dialog closes, with progress already off.
        ShowDialog(owner);
      }
      catch (System.ApplicationException exc)
      {
        if (exc.Message.Length > 0)
          CSYS.Abort(exc.Message);
      }
      catch (Exception exc)
      {
        CSYS.Abort(CreateGXFailureMessage(exc.Message));
      }
      finally
      {
        if (progressed)
          CSYS.Progress(0);
      }
    }
  }
}
