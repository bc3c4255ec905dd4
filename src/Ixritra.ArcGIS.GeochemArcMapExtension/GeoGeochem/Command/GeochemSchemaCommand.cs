/*
 * Wraps nine data-import actions as classes derived from CGX_NET. Each constructor passes its
 * IntPtr handle to the base, and each Run method, marked with CGXAttribute, calls a parameterless
 * static import method on GeochemistryArcMapUtil. The classes hold no state, so the source type
 * and assay or survey target depend only on which class's Run is invoked. Unlike the ArcMap
 * commands, these pass no application object.
 */
using System;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;
using Ixritra.Desktop.GXNet;
namespace GeoGeochem.Command
{
#pragma warning disable 1591
    /// <summary>
    /// Imports Access assay data; all nine classes here follow this same shape.
    /// </summary>
    public class ImportAccessAssayDataCommand : CGX_NET
    {

        /// <summary>
        /// The handle goes straight to the CGX_NET base; this class stores nothing of its own.
        /// </summary>
        public ImportAccessAssayDataCommand(IntPtr i)
            : base(i)
        {

        }

        /// <summary>
        /// The attribute on Run is what marks it for the base framework; its argument is an empty
        /// string in every class here.
        /// </summary>
        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportAccessAssayData();
        }

    }
    public class ImportAccessSurveyDataCommand : CGX_NET
    {

        public ImportAccessSurveyDataCommand(IntPtr i)
            : base(i)
        {

        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportAccessSurveyData();
        }

    }

    public class ImportASCIIAssayDataCommand : CGX_NET
    {

        public ImportASCIIAssayDataCommand(IntPtr i)
            : base(i)
        {

        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportASCIIAssayData();
        }

    }

    /// <summary>
    /// Imports data through GeochemistryArcMapUtil.ImportIoGasData; unlike the other classes, it is
    /// not split into assay and survey variants.
    /// </summary>
    public class ImportIoGasDataCommand : CGX_NET
    {
        public ImportIoGasDataCommand(IntPtr i)
            : base(i)
        {

        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportIoGasData();
        }

    }
    public class ImportASCIISurveyDataCommand : CGX_NET
    {

        public ImportASCIISurveyDataCommand(IntPtr i)
            : base(i)
        {

        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportASCIISurveyData();
        }

    }
    public class ImportExcelAssayDataCommand : CGX_NET
    {

        public ImportExcelAssayDataCommand(IntPtr i)
            : base(i)
        {
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportExcelAssayData();
        }

    }
    public class ImportExcelSurveyDataCommand : CGX_NET
    {

        public ImportExcelSurveyDataCommand(IntPtr i)
            : base(i)
        {
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportExcelSurveyData();
        }

    }

    public class ImportODBCAssayDataCommand : CGX_NET
    {

        public ImportODBCAssayDataCommand(IntPtr i)
            : base(i)
        {
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportODBCAssayData();
        }

    }
    public class ImportODBCSurveyDataCommand : CGX_NET
    {

        public ImportODBCSurveyDataCommand(IntPtr i)
            : base(i)
        {
        }

        [GeoEngine.Core.GXNet.CGXAttribute("")]
        public void Run()
        {
            GeochemistryArcMapUtil.ImportODBCSurveyData();
        }

    }
#pragma warning restore 1591
}
