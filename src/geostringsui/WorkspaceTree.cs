/*
 * Declares an add-or-edit mode flag and a read-only view of a feature's display settings: name,
 * description, polygon flag, fill and edge styles, and a symbology XML string.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GeostringsUI
{
    /// <summary>
    /// Defines the import state of a feature property (Add or Edit)
    /// </summary>
    public enum FeaturePropertyManageType
    {
        Add, Edit
    }

    interface IFeatureProperties
    {
        string FeatureName { get; }
        string Description { get; }
        bool IsPolygon { get; }
        
        int FillType { get; }
        double FillSize { get; }
        int FillThickness { get; }
        double FillDensity { get; }
        /// <summary>
        /// Colours here are Color values, whereas the dialog's paint code converts feature colours
        /// to integers.
        /// </summary>
        Color FillColour { get; }
        Color FillBackColour { get; }

        int EdgeType { get; }
        double EdgeThickness { get; }
        double EdgePitch { get; }
        Color EdgeColour { get; }

        string EsriSymbologyXML { get; }
    }

}
