// The project and analysis commands that GeochemExtension.SetObject and its command fields name,
// each starting a GeochemistryArcMapUtil method, in the form of the extension's other commands; what
// they share stands in one base. The project commands (new, open) are enabled without a project or
// a licence: their methods check the licence themselves (GeochemExtension.MakeLicensed) and stop
// there without one; the others are enabled with an open project, a licence and the data they need.
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
    /// <summary>Registration in ArcMap's command category (regasm calls the bases' registration functions for each command).</summary>
    internal static class GeochemCommandInfo
    {
        /// <summary>
        /// Builds the command's class key from its GUID; the doubled braces are literal braces. For
        /// example, NewProjectCommand becomes
        /// HKEY_CLASSES_ROOT\CLSID\{7311b889-cc2b-5e38-943f-fed9f737246b}.
        /// </summary>
        public static void Register(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public static void Unregister(Type registerType)
        {
            // Must build the same key as Register, or the category entry written at registration
            // would not be removed.
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }
    }

    /// <summary>
    /// A command that hands itself to the extension and, clicked, runs its GeochemistryArcMapUtil
    /// method. Licensed unless made for the project (new, open): those are enabled in ArcMap
    /// without a project or a licence, and their methods check the licence.
    /// </summary>
    public abstract class GeochemUtilCommand : GFALicensedCommand
    {
        /// <summary>
        /// key is handed to GeochemistryArcMapUtil.UpdateState in OnCreate, click is the method
        /// OnClick runs, and licensed chooses which rule Enabled uses.
        /// </summary>
        private readonly string key;
        private readonly Action<IApplication> click;
        private readonly bool licensed;
        /// <summary>
        /// Stays null until OnCreate gets a non-null hook, and also when the hook is not an
        /// IApplication; both click and LayerContextCommand read it as it is.
        /// </summary>
        protected IApplication m_application;

        /// <summary>
        /// licensed defaults to true, and only NewProjectCommand and OpenProjectCommand pass false.
        /// The message also serves as the tooltip.
        /// </summary>
        protected GeochemUtilCommand(string name, string caption, string message, string key, Action<IApplication> click, bool licensed = true)
        {
            this.licensed = licensed;
            m_category = ConfigurationUtil.GFACategory;
            m_caption = caption;
            m_message = message;
            m_toolTip = message;
            m_name = name;
            this.key = key;
            this.click = click;
        }

        /// <summary>
        /// Declared once on the abstract base; registration calls it with each concrete type, so
        /// every sealed command is registered under its own GUID.
        /// </summary>
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType) { GeochemCommandInfo.Register(registerType); }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType) { GeochemCommandInfo.Unregister(registerType); }

        public override bool Enabled
        {
            // Licensed commands follow GFALicensedCommand.Enabled. The two project commands return
            // m_enabled, which OnCreate and UpdateState set.
            get { return licensed ? base.Enabled : m_enabled; }
        }

        public void UpdateState(bool flag)
        {
            // This value is what Enabled returns for commands built with licensed false.
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            // With a null hook nothing is stored: m_application stays null, m_enabled is unchanged
            // and UpdateState is not called.
            if (hook == null)
                return;
            m_application = hook as IApplication;
            // Starts true only when the hook implements IMxApplication; this happens before
            // GeochemistryArcMapUtil.UpdateState is called with this command and its key.
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, key);
        }

        public override void OnClick()
        {
            // The util method gets m_application as stored, which is null if OnCreate never
            // received an IApplication.
            click(m_application);
        }
    }

    /// <summary>
    /// Registration writes the GUID and ProgId, and COM finds the command by them. Changing either
    /// turns the command into a different COM class.
    /// </summary>
    [Guid("7311b889-cc2b-5e38-943f-fed9f737246b")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.NewProjectCommand")]
    public sealed class NewProjectCommand : GeochemUtilCommand
    {
        /// <summary>
        /// The final false makes this an unlicensed command: Enabled returns m_enabled and does not
        /// use the base's licence-based rule.
        /// </summary>
        public NewProjectCommand()
            : base("NewProjectCommand", "New...", "New Project", "newproject", GeochemistryArcMapUtil.NewProject, false)
        {
        }
    }

    [Guid("688bbdf0-1248-5239-9dd2-9f8d269a960f")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.OpenProjectCommand")]
    public sealed class OpenProjectCommand : GeochemUtilCommand
    {
        public OpenProjectCommand()
            : base("OpenProjectCommand", "Open...", "Open Project", "openproject", GeochemistryArcMapUtil.OpenProject, false)
        {
        }
    }

    [Guid("ea0538f9-96d8-5cf1-964f-63564c3486b2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.SaveAsProjectCommand")]
    public sealed class SaveAsProjectCommand : GeochemUtilCommand
    {
        public SaveAsProjectCommand()
            : base("SaveAsProjectCommand", "Save As...", "Save Project As", "saveasproject", GeochemistryArcMapUtil.SaveAsProject)
        {
        }
    }

    [Guid("e187422f-f9e0-51f2-9f0a-8ac8844e73f1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.NewSurveyCommand")]
    public sealed class NewSurveyCommand : GeochemUtilCommand
    {
        public NewSurveyCommand()
            : base("NewSurveyCommand", "New Survey...", "New Survey", "newsurvey", GeochemistryArcMapUtil.NewSurvey)
        {
        }
    }

    [Guid("1b292806-a730-5c3f-a1d5-e25d2ddfa1d1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MergeDataCommand")]
    public sealed class MergeDataCommand : GeochemUtilCommand
    {
        public MergeDataCommand()
            : base("MergeDataCommand", "Merge Data...", "Merge Survey and Assay Data", "mergedata", GeochemistryArcMapUtil.MergeData)
        {
            // The three flags go to the base's RequireData. Merge data sets only the first, level
            // data the first two, and the view, statistics, analysis and report commands all
            // three.
            RequireData(true, false, false);
        }
    }

    [Guid("7ec49c14-8139-5fac-8d5d-b1d7c7041542")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.LevelDataCommand")]
    public sealed class LevelDataCommand : GeochemUtilCommand
    {
        public LevelDataCommand()
            : base("LevelDataCommand", "Level Data...", "Level Assay Data", "leveldata", GeochemistryArcMapUtil.LevelData)
        {
            RequireData(true, true, false);
        }
    }

    [Guid("461733bb-5eae-5985-9177-7bcc24b1c420")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ViewAssayAttributeCommand")]
    public sealed class ViewAssayAttributeCommand : GeochemUtilCommand
    {
        public ViewAssayAttributeCommand()
            : base("ViewAssayAttributeCommand", "View...", "View Assay Attributes", "viewassayattributes", GeochemistryArcMapUtil.ViewAssayAttributes)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("c65555f2-d995-5908-bf59-25e454fa4dc4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.SummaryStatisticsCommand")]
    public sealed class SummaryStatisticsCommand : GeochemUtilCommand
    {
        public SummaryStatisticsCommand()
            : base("SummaryStatisticsCommand", "Summary Statistics...", "Summary Statistics", "summarystatistics", GeochemistryArcMapUtil.SummaryStatistics)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("bce7e1bd-0138-5193-8c8d-9088f46c6d86")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.SaveStatisticsCommand")]
    public sealed class SaveStatisticsCommand : GeochemUtilCommand
    {
        public SaveStatisticsCommand()
            : base("SaveStatisticsCommand", "Save Statistics...", "Save Statistics", "savestatistics", GeochemistryArcMapUtil.SaveStatistics)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("bf129fe3-c791-52e8-a3b9-fef93333ec6f")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.PlotAttributesAndStatisticsCommand")]
    public sealed class PlotAttributesAndStatisticsCommand : GeochemUtilCommand
    {
        public PlotAttributesAndStatisticsCommand()
            : base("PlotAttributesAndStatisticsCommand", "Plot Attributes and Statistics...", "Plot Attributes and Statistics", "plotattributesandstatistics", GeochemistryArcMapUtil.PlotAttributesAndStatistics)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("3a2cded2-f9bf-5dc4-9e93-777844d3c255")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ProbabilityAnalysisCommand")]
    public sealed class ProbabilityAnalysisCommand : GeochemUtilCommand
    {
        public ProbabilityAnalysisCommand()
            : base("ProbabilityAnalysisCommand", "Probability Analysis...", "Probability Analysis", "probabilityanalysis", GeochemistryArcMapUtil.ProbabilityAnalysis)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("28dbe419-3043-5677-8073-7c3cd48f20b3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ScatterAnalysisCommand")]
    public sealed class ScatterAnalysisCommand : GeochemUtilCommand
    {
        public ScatterAnalysisCommand()
            : base("ScatterAnalysisCommand", "Scatter Analysis...", "Scatter Analysis", "scatteranalysis", GeochemistryArcMapUtil.ScatterAnalysis)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("59fb6585-4371-5a4b-9c59-97d01eecbe85")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.TernaryAnalysisCommand")]
    public sealed class TernaryAnalysisCommand : GeochemUtilCommand
    {
        public TernaryAnalysisCommand()
            : base("TernaryAnalysisCommand", "Ternary Analysis...", "Ternary Analysis", "ternaryanalysis", GeochemistryArcMapUtil.TernaryAnalysis)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("47398fd0-952e-5084-9447-5d4e6ce52d26")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MultihistogramReportCommand")]
    public sealed class MultihistogramReportCommand : GeochemUtilCommand
    {
        public MultihistogramReportCommand()
            : base("MultihistogramReportCommand", "Multi Histogram Report...", "Multi Histogram Report", "multihistogramreport", GeochemistryArcMapUtil.MultihistogramReport)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("a9b18248-0323-54ae-b10a-206aa79d720a")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MultiscatterReportCommand")]
    public sealed class MultiscatterReportCommand : GeochemUtilCommand
    {
        public MultiscatterReportCommand()
            : base("MultiscatterReportCommand", "Multi Scatter Report...", "Multi Scatter Report", "multiscatterreport", GeochemistryArcMapUtil.MultiscatterReport)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("5fc84d31-fd25-5d62-b5ab-3ad1249bebf9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MultiprobabilityReportCommand")]
    public sealed class MultiprobabilityReportCommand : GeochemUtilCommand
    {
        public MultiprobabilityReportCommand()
            : base("MultiprobabilityReportCommand", "Multi Probability Report...", "Multi Probability Report", "multiprobabilityreport", GeochemistryArcMapUtil.MultiprobabilityReport)
        {
            RequireData(true, true, true);
        }
    }

    [Guid("235f6780-a1cb-5881-a081-8dad41abdcbf")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.LayerContextCommand")]
    public sealed class LayerContextCommand : GeochemUtilCommand
    {
        public LayerContextCommand()
            : base("LayerContextCommand", "Geochemistry Analysis...", "Analysis of the selected layer", "layercontext", GeochemistryArcMapUtil.HistogramAnalysis)
        {
            // Enabled is overridden below without calling base.Enabled, so here enabling depends
            // on the table-of-contents selection alone.
            RequireData(true, true, true);
        }

        /// <summary>Enabled for a feature layer selected in the table of contents.</summary>
        public override bool Enabled
        {
            get
            {
                // Null before OnCreate has stored an application, and also when its Document is
                // not an IMxDocument; in both cases Enabled is false.
                IMxDocument doc = m_application == null ? null : m_application.Document as IMxDocument;
                // Each null is checked before use. With nothing selected, SelectedItem is null and
                // the is test gives false, so the command is disabled.
                return doc != null && doc.CurrentContentsView != null && doc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer;
            }
        }
    }
}
