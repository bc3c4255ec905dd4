/*
 * Shows a survey spatial reference to the user and lets them replace it or attach a local
 * coordinate transform. The constructor stores both incoming objects, and SetSpatialReference
 * writes the reference's description into the form through the static
 * SetProjectionInformationToControls. Edit opens the ArcGIS spatial reference editor and routes
 * any returned reference back through SetSpatialReference. Local CS opens CoordinateTransformGUI
 * and keeps its transform only on OK. After the dialog closes, callers read the SpatialReference
 * and CoordinateTransformObj properties.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI
{
  /// <summary>
  /// This class is used to set the data's projection information (the projection
  /// information is outside the geodatabase).
  /// </summary>
  public partial class CoordinateSystemGUI : ParamBaseForm
  {

    /// <summary>
    /// Gets the <c>ESRI.ArcGIS.Geometry.ISpatialReference</c> for this <c>CoordinateSystemGUI</c>.
    /// </summary>
    public ESRI.ArcGIS.Geometry.ISpatialReference SpatialReference
    {
      get
      {
        return (this.spatialReference);
      }
    }

    /// <summary>
    /// Assigned only in SetSpatialReference, so the value always matches what the text boxes show.
    /// </summary>
    private ESRI.ArcGIS.Geometry.ISpatialReference spatialReference = null;

    public Ixritra.Geochemistry.GUI.CoordinateTransformObj CoordinateTransformObj
    {
      get
      {
        return (this.coordinateTransformObj);
      }
    }

    /// <summary>
    /// May be null if the caller passed null; it is replaced only when the local CS dialog returns
    /// OK.
    /// </summary>
    private Ixritra.Geochemistry.GUI.CoordinateTransformObj coordinateTransformObj = null;

    // Constructor.
    public CoordinateSystemGUI (ESRI.ArcGIS.Geometry.ISpatialReference incomingSpatialReference, Ixritra.Geochemistry.GUI.CoordinateTransformObj incomingCoordinateTransformObj)
    {
      // Designer required.
      InitializeComponent ();  // Required for Windows Form Designer support.
      
      // The check must come after InitializeComponent and before SetSpatialReference, because that
      // method writes to designer-created text boxes and reads members of the reference; the
      // transform object is not checked and may be null.
      if (null == incomingSpatialReference)
        throw new ArgumentNullException("incomingSpatialReference");    

        this.SetSpatialReference (incomingSpatialReference);
        this.coordinateTransformObj = incomingCoordinateTransformObj;
    }

    /// <summary>
    /// Sets the spatial reference and updates the displayed projection information.
    /// </summary>
    /// <param name="incomingSpatialReference"></param>
    void SetSpatialReference (ISpatialReference incomingSpatialReference)
    {

      this.spatialReference = incomingSpatialReference;
      // The full multi-line description goes into the collapsible read-only box, and only the name
      // goes into the summary box beside the heading.
      CoordinateSystemGUI.SetProjectionInformationToControls (this.spatialReference, this.textBoxIncoming, this.labelIncoming);
    }

    /// <summary>
    /// Gets the projection information from a spatial reference,
    /// and sets it to the controls.
    /// </summary>
    /// <param name="incomingSpatialReference"></param>
    /// <param name="fullTextBox"></param>
    /// <param name="summaryTextBox"></param>
    static void SetProjectionInformationToControls (ISpatialReference incomingSpatialReference, System.Windows.Forms.TextBox fullTextBox, System.Windows.Forms.TextBox summaryTextBox)
    {

      // The geographic case is tested first and the projected case second; any other kind of
      // reference, such as an unknown one, shows "Unknown" in both boxes.
      if (((ISpatialReference) incomingSpatialReference) is IGeographicCoordinateSystem)
      {

        IGeographicCoordinateSystem t_incomingSpatialReference = ((ISpatialReference) incomingSpatialReference) as IGeographicCoordinateSystem;

        // The geographic text is two lines, the system name and then "Datum: " followed by the
        // datum name.
        string fullText = string.Empty;
        fullText += t_incomingSpatialReference.Name + "\r\n";
        fullText += "Datum: " + t_incomingSpatialReference.Datum.Name + "\r\n";

        fullTextBox.Text = fullText;
        summaryTextBox.Text = t_incomingSpatialReference.Name;
      }
      else if (((ISpatialReference) incomingSpatialReference) is IProjectedCoordinateSystem)
      {
        // Set parameter values.
        IParameter[] parameterC = new IParameter[16];
        
        IProjectedCoordinateSystem4GEN t_incomingSpatialReference = ((ISpatialReference) incomingSpatialReference) as IProjectedCoordinateSystem4GEN;
        // The array passed in has 16 slots; any slot GetParameters does not fill stays null and is
        // skipped by the loop below.
        t_incomingSpatialReference.GetParameters (ref parameterC);

        string tmpText = string.Empty;
        // The text is built in this order: name, projection, a blank line, one "Name: Value" line
        // per parameter, linear unit, a blank line, then the geographic system and its datum.
        tmpText += t_incomingSpatialReference.Name + "\r\n";
        tmpText += "Projection: " + t_incomingSpatialReference.Projection.Name + "\r\n";
        tmpText += "\r\n";

        // Parameters
        for (int i = 0; i < parameterC.Length; i++)
        {
          IParameter parameter = parameterC[i];
          if (null != parameter)
          {
            tmpText += parameter.Name + ": " + parameter.Value + "\r\n";
          }
        }

        tmpText += "Linear Unit: " + t_incomingSpatialReference.CoordinateUnit.Name + "\r\n";
        tmpText += "\r\n";

        tmpText += t_incomingSpatialReference.GeographicCoordinateSystem.Name + "\r\n";
        tmpText += "Datum: " + t_incomingSpatialReference.GeographicCoordinateSystem.Datum.Name + "\r\n";

        fullTextBox.Text = tmpText;
        summaryTextBox.Text = t_incomingSpatialReference.Name;

      }
      else
      {
        // Unknown spatial reference.
        fullTextBox.Text = "Unknown";
        summaryTextBox.Text = "Unknown";
      }
    }

    private void btnLocalCS_Click (object sender, EventArgs e)
    {

      Ixritra.Geochemistry.GUI.CoordinateTransformGUI guiCT = 
        new Ixritra.Geochemistry.GUI.CoordinateTransformGUI(this.coordinateTransformObj);
      // A Cancel result leaves the previous transform object in place.
      if (DialogResult.OK == guiCT.ShowDialog())
      {

        this.coordinateTransformObj = guiCT.CurrentLocalCoordinateTransform;
      }
    }

    private void btnOK_Click (object sender, EventArgs e)
    {
      try
      {
        // Setting DialogResult to None keeps the modal form open so the user can correct the
        // input; OK closes it.
        if (!this.bValidateDialog())
        {
          this.DialogResult = DialogResult.None;
          return;
        }
        this.DialogResult = DialogResult.OK;
      }
      catch (System.Exception ex)
      {
        // An empty exception message shows no box, but the form still stays open.
        if (0 < ex.Message.Length)
        {
          MessageBox.Show (ex.Message);
        }
        GeoEngine.Core.GXNet.CSYS.iClearErrAP ();
        this.DialogResult = DialogResult.None;
        return;
      }
    }

    private void btnDifferentCS_Click (object sender, EventArgs e)
    {

      ISpatialReferenceDialog2 spatRefDialog = new SpatialReferenceDialogClass ();
      // The current reference seeds the editor, and the form's window handle parents the modal
      // dialog.
      ISpatialReference outSRef = spatRefDialog.DoModalEdit (this.spatialReference,                       // In   SpatialReference...
                                                             false,                        // In   ShowHelperClasses...
                                                             false,                        // In   LauchHelperClass...
                                                             false,                        // In   InvokedByExportUI
                                                             false,                        // In   RestrictToCoordinateSystem
                                                             true,                         // In   CanShowDialog
                                                             true,                         // In   UseDatasetExtent
                                                             true,                         // In   UseDomainExtent,
                                                              this.Handle.ToInt32());  // In   WindowHandle
      // A null result leaves the stored reference and the displayed text unchanged.
      if (null != outSRef)
      {
        this.SetSpatialReference (outSRef);
      }
    }
  }
}
