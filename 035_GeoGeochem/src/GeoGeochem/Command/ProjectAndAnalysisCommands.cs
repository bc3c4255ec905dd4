// Written from their callers (GeochemExtension.SetObject and its command fields, the
// GeochemistryArcMapUtil methods they start), in the form of the extension's other commands. The
// project commands (new, open) are plain commands: their methods check the licence themselves
// (GeochemExtension.MakeLicensed) and stop there without one; the others are licensed commands,
// enabled with an open project, a licence and the data they need.
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
    [Guid("7311b889-cc2b-5e38-943f-fed9f737246b")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.NewProjectCommand")]
    public sealed class NewProjectCommand : BaseCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public NewProjectCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "New...";
            m_message = "New Project";
            m_toolTip = "New Project";
            m_name = "NewProjectCommand";
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "newproject");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.NewProject(m_application);
        }
    }

    [Guid("688bbdf0-1248-5239-9dd2-9f8d269a960f")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.OpenProjectCommand")]
    public sealed class OpenProjectCommand : BaseCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public OpenProjectCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Open...";
            m_message = "Open Project";
            m_toolTip = "Open Project";
            m_name = "OpenProjectCommand";
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "openproject");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.OpenProject(m_application);
        }
    }

    [Guid("ea0538f9-96d8-5cf1-964f-63564c3486b2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.SaveAsProjectCommand")]
    public sealed class SaveAsProjectCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public SaveAsProjectCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Save As...";
            m_message = "Save Project As";
            m_toolTip = "Save Project As";
            m_name = "SaveAsProjectCommand";
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "saveasproject");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.SaveAsProject(m_application);
        }
    }

    [Guid("e187422f-f9e0-51f2-9f0a-8ac8844e73f1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.NewSurveyCommand")]
    public sealed class NewSurveyCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public NewSurveyCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "New Survey...";
            m_message = "New Survey";
            m_toolTip = "New Survey";
            m_name = "NewSurveyCommand";
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "newsurvey");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.NewSurvey(m_application);
        }
    }

    [Guid("1b292806-a730-5c3f-a1d5-e25d2ddfa1d1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MergeDataCommand")]
    public sealed class MergeDataCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public MergeDataCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Merge Data...";
            m_message = "Merge Survey and Assay Data";
            m_toolTip = "Merge Survey and Assay Data";
            m_name = "MergeDataCommand";
            RequireData(true, false, false);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "mergedata");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.MergeData(m_application);
        }
    }

    [Guid("7ec49c14-8139-5fac-8d5d-b1d7c7041542")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.LevelDataCommand")]
    public sealed class LevelDataCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public LevelDataCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Level Data...";
            m_message = "Level Assay Data";
            m_toolTip = "Level Assay Data";
            m_name = "LevelDataCommand";
            RequireData(true, true, false);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "leveldata");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.LevelData(m_application);
        }
    }

    [Guid("461733bb-5eae-5985-9177-7bcc24b1c420")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ViewAssayAttributeCommand")]
    public sealed class ViewAssayAttributeCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public ViewAssayAttributeCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "View...";
            m_message = "View Assay Attributes";
            m_toolTip = "View Assay Attributes";
            m_name = "ViewAssayAttributeCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "viewassayattributes");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.ViewAssayAttributes(m_application);
        }
    }

    [Guid("c65555f2-d995-5908-bf59-25e454fa4dc4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.SummaryStatisticsCommand")]
    public sealed class SummaryStatisticsCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public SummaryStatisticsCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Summary Statistics...";
            m_message = "Summary Statistics";
            m_toolTip = "Summary Statistics";
            m_name = "SummaryStatisticsCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "summarystatistics");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.SummaryStatistics(m_application);
        }
    }

    [Guid("bce7e1bd-0138-5193-8c8d-9088f46c6d86")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.SaveStatisticsCommand")]
    public sealed class SaveStatisticsCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public SaveStatisticsCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Save Statistics...";
            m_message = "Save Statistics";
            m_toolTip = "Save Statistics";
            m_name = "SaveStatisticsCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "savestatistics");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.SaveStatistics(m_application);
        }
    }

    [Guid("bf129fe3-c791-52e8-a3b9-fef93333ec6f")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.PlotAttributesAndStatisticsCommand")]
    public sealed class PlotAttributesAndStatisticsCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public PlotAttributesAndStatisticsCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Plot Attributes and Statistics...";
            m_message = "Plot Attributes and Statistics";
            m_toolTip = "Plot Attributes and Statistics";
            m_name = "PlotAttributesAndStatisticsCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "plotattributesandstatistics");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.PlotAttributesAndStatistics(m_application);
        }
    }

    [Guid("3a2cded2-f9bf-5dc4-9e93-777844d3c255")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ProbabilityAnalysisCommand")]
    public sealed class ProbabilityAnalysisCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public ProbabilityAnalysisCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Probability Analysis...";
            m_message = "Probability Analysis";
            m_toolTip = "Probability Analysis";
            m_name = "ProbabilityAnalysisCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "probabilityanalysis");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.ProbabilityAnalysis(m_application);
        }
    }

    [Guid("28dbe419-3043-5677-8073-7c3cd48f20b3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ScatterAnalysisCommand")]
    public sealed class ScatterAnalysisCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public ScatterAnalysisCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Scatter Analysis...";
            m_message = "Scatter Analysis";
            m_toolTip = "Scatter Analysis";
            m_name = "ScatterAnalysisCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "scatteranalysis");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.ScatterAnalysis(m_application);
        }
    }

    [Guid("59fb6585-4371-5a4b-9c59-97d01eecbe85")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.TernaryAnalysisCommand")]
    public sealed class TernaryAnalysisCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public TernaryAnalysisCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Ternary Analysis...";
            m_message = "Ternary Analysis";
            m_toolTip = "Ternary Analysis";
            m_name = "TernaryAnalysisCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "ternaryanalysis");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.TernaryAnalysis(m_application);
        }
    }

    [Guid("47398fd0-952e-5084-9447-5d4e6ce52d26")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MultihistogramReportCommand")]
    public sealed class MultihistogramReportCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public MultihistogramReportCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Multi Histogram Report...";
            m_message = "Multi Histogram Report";
            m_toolTip = "Multi Histogram Report";
            m_name = "MultihistogramReportCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "multihistogramreport");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.MultihistogramReport(m_application);
        }
    }

    [Guid("a9b18248-0323-54ae-b10a-206aa79d720a")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MultiscatterReportCommand")]
    public sealed class MultiscatterReportCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public MultiscatterReportCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Multi Scatter Report...";
            m_message = "Multi Scatter Report";
            m_toolTip = "Multi Scatter Report";
            m_name = "MultiscatterReportCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "multiscatterreport");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.MultiscatterReport(m_application);
        }
    }

    [Guid("5fc84d31-fd25-5d62-b5ab-3ad1249bebf9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.MultiprobabilityReportCommand")]
    public sealed class MultiprobabilityReportCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public MultiprobabilityReportCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Multi Probability Report...";
            m_message = "Multi Probability Report";
            m_toolTip = "Multi Probability Report";
            m_name = "MultiprobabilityReportCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "multiprobabilityreport");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.MultiprobabilityReport(m_application);
        }
    }

    [Guid("235f6780-a1cb-5881-a081-8dad41abdcbf")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.LayerContextCommand")]
    public sealed class LayerContextCommand : GFALicensedCommand
    {
        private IApplication m_application;

        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            MxCommands.Register(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            MxCommands.Unregister(string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID));
        }

        public LayerContextCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Geochemistry Analysis...";
            m_message = "Analysis of the selected layer";
            m_toolTip = "Analysis of the selected layer";
            m_name = "LayerContextCommand";
            RequireData(true, true, true);
        }

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        /// <summary>Enabled for a feature layer selected in the table of contents.</summary>
        public override bool Enabled
        {
            get
            {
                IMxDocument doc = m_application == null ? null : m_application.Document as IMxDocument;
                return doc != null && doc.CurrentContentsView != null && doc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer;
            }
        }

        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;
            m_application = hook as IApplication;
            m_enabled = hook is IMxApplication;
            GeochemistryArcMapUtil.UpdateState(m_application, this, "layercontext");
        }

        public override void OnClick()
        {
            GeochemistryArcMapUtil.HistogramAnalysis(m_application);
        }
    }

}
