using System;
using System.Windows.Forms;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls;
using Ixritra.GX.Map;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Map
{
  [Translation("core", "GX/Map")]
  public partial class PlotThematicBar : BaseForm
  {
    /// <summary>
    /// The view the legend is drawn into. Run sets this and the three fields below before showing
    /// the form, so Execute must not run before Run.
    /// </summary>
    private CMVIEW m_hBaseMVIEW;
    private CTPAT m_hTPAT;
    /// <summary>
    /// Per-class flags, read by class index only when the selected-only box is checked; nonzero
    /// means draw that class.
    /// </summary>
    private CVV m_hSelectionVV;
    private string m_strGroup;


    /// <summary>
    /// Creates an instance of this class.
    /// </summary>
    public PlotThematicBar()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Wraps an existing unmanaged Ixritra GX instance.
    /// </summary>
    /// <param name="pGeo">The unmanaged pointer to wrap.</param>
    public PlotThematicBar(System.IntPtr pGeo)
      : base(pGeo)
    {
      InitializeComponent();
    }


    /// <summary>
    /// Ensure correct cleanup of unmanged components before disposal of this instance.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }


    /// <summary>
    /// Prepare the dialog fields for user interaction.
    /// </summary>
    protected override void InitializeForm()
    {
      // Translation can lengthen captions, so the form is allowed to grow while the controls are
      // translated and the base setup runs.
      base.StartGrowFormDuringTranslation();
      this.TranslateControls();

      base.InitializeForm();

      base.EndGrowFormDuringTranslation();
    }


    /// <summary>
    /// Validate relational dependencies of controls and set display appropriately (over-ride)
    /// <param name="strINIError">A text description of the nature of the error if applicable.</param>
    /// <param name="bUseErrorProvider">true to reflect any error in the gui instead of in the INI error text.</param>
    /// <returns></returns>
    public override bool bValidateDialog(ref string strINIError, bool bUseErrorProvider)
    {
      bool reVal = true;
      // No checks of its own; the result is whatever the base validation reports.
      if (!base.bValidateDialog(ref strINIError, bUseErrorProvider))
      {
        reVal = false;
      }

      return reVal;
    }
  }
}
