/*
 * Defines eight ArcMap commands for the geochemistry extension, each a sealed COM class that
 * derives from GFALicensedCommand and leaves the real work to a static method on
 * GeochemistryArcMapUtil. When COM registration runs, each class adds its CLSID key to the ArcMap
 * commands category through MxCommands, and its constructor sets the caption, message, tooltip,
 * name and category. ArcMap then calls OnCreate with the application as hook; the command stores
 * it in m_application, sets m_enabled from the hook's type, and passes itself with its own key
 * string to GeochemistryArcMapUtil.UpdateState. OnClick later hands the same stored application to
 * the matching utility action, so OnCreate must have run first.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;

using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem.Command
{
    /// <summary>
    /// Command for editing assay attributes. The Guid is its CLSID, so changing it makes this a
    /// different COM class from anything already registered. ClassInterfaceType.None means COM
    /// callers reach it only through the interfaces it implements.
    /// </summary>
    [Guid("087847c6-6154-44df-9409-630ff7f9990d")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.EditAssayAttributeCommand")]
    public sealed class EditAssayAttributeCommand : GFALicensedCommand
    {
        #region Class Members

        /// <summary>
        /// Host application saved by OnCreate and read by OnClick. It stays null if the hook was
        /// null or was not an IApplication, because the as cast then yields null.
        /// </summary>
        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        /// <summary>
        /// Run by .NET COM registration (regasm) for this type, not by the extension itself; it
        /// only forwards to the category helper.
        /// </summary>
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Builds this class's CLSID registry path and adds it to the ArcMap commands category. The
        /// doubled braces in the format string escape to literal braces, so the Guid above gives
        /// HKEY_CLASSES_ROOT\CLSID\{087847c6-6154-44df-9409-630ff7f9990d}.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);
        }
        /// <summary>
        /// Builds the same key as the registration helper, so MxCommands.Unregister removes the
        /// entry that Register added.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);
        }

        #endregion
        #region Constructor
        /// <summary>
        /// Sets the texts ArcMap shows for this command and the category it is listed under, taken
        /// from ConfigurationUtil.GFACategory.
        /// </summary>
        public EditAssayAttributeCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Edit...";
            m_message = "Edit Assay Attributes";
            m_toolTip = "Edit Assay Attributes";
            m_name = "EditAssayAttributeCommand";

            // Passes three true flags to the base class; the two extract commands pass false for
            // the first one.
            RequireData(true, true, true);
        }
        #endregion
        #region BaseTool Overridden Class Methods
        /// <summary>
        /// Public setter that overwrites whatever m_enabled value OnCreate chose; it does not touch
        /// m_application.
        /// </summary>
        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        /// <summary>
        /// Stores the host and chooses the initial enabled state before calling the shared
        /// UpdateState, so that call runs with m_application already set.
        /// </summary>
        public override void OnCreate(object hook)
        {
            // With a null hook, m_application stays null, m_enabled keeps its prior value, and
            // UpdateState is not called.
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            // Enabled only when the host is ArcMap (IMxApplication); any other host disables it.
            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            // Passes the application, this command and the key "editassayattributes" to the shared
            // utility. Each command uses its own lowercase key here.
            GeochemistryArcMapUtil.UpdateState(m_application, this, "editassayattributes");
        }

        /// <summary>
        /// The whole action lives in the utility; the command only supplies the application it
        /// stored in OnCreate.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.EditAssayAttributes(m_application);
        }
        #endregion
    }

    /// <summary>
    /// Command for editing assay batch attributes. It repeats the pattern of the assay edit command
    /// under its own CLSID and ProgId.
    /// </summary>
    [Guid("3ceed0a7-2011-4859-8a45-5d30be6d5e1a")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.EditBatchCommand")]
    public sealed class EditBatchCommand : GFALicensedCommand
    {
        #region Class Members

        /// <summary>
        /// Set in OnCreate and read in OnClick; null if the hook was null or not an IApplication.
        /// </summary>
        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Registers HKEY_CLASSES_ROOT\CLSID\{3ceed0a7-2011-4859-8a45-5d30be6d5e1a} in the ArcMap
        /// commands category; the braces come from the escaped {{ and }}.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);
        }
        /// <summary>
        /// Removes the same key that the registration helper added.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);
        }

        #endregion
        #region Constructor
        /// <summary>
        /// The caption differs from the message and tooltip text, so the menu label and hover text
        /// do not match.
        /// </summary>
        public EditBatchCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Edit Assay Batch Attributes";
            m_message = "Assay Field Attributes";
            m_toolTip = "Assay Field Attributes";
            m_name = "EditBatchCommand";

            // Uses the same three true flags as the assay edit command.
            RequireData(true, true, true);
        }
        #endregion

        #region BaseTool Overridden Class Methods
        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }
        /// <summary>
        /// Saves the host, enables the command only under ArcMap, then reports it to the utility
        /// with the key "editbatch".
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            GeochemistryArcMapUtil.UpdateState(m_application, this, "editbatch");
        }

        /// <summary>
        /// Hands the stored application to GeochemistryArcMapUtil.EditBatch.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.EditBatch(m_application);
        }
        #endregion
    }
    /// <summary>
    /// Command for editing project attributes, registered under its own CLSID.
    /// </summary>
    [Guid("f40ca7a2-f620-46be-b4b7-d5ff1d2b1195")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.EditProjectCommand")]
    public sealed class EditProjectCommand : GFALicensedCommand
    {
        #region Class Members

        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Adds HKEY_CLASSES_ROOT\CLSID\{f40ca7a2-f620-46be-b4b7-d5ff1d2b1195} to the ArcMap
        /// commands category.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);

        }
        /// <summary>
        /// Removes the key built the same way as at registration.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);

        }

        #endregion
        #region Constructor
        /// <summary>
        /// Unlike the assay, batch, export and extract commands, this constructor makes no
        /// RequireData call; it only sets texts, name and category.
        /// </summary>
        public EditProjectCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Edit Attributes...";
            m_message = "Edit Attributes";
            m_toolTip = "Edit Attributes";
            m_name = "EditProjectCommand";
        }
        #endregion

        #region BaseTool Overridden Class Methods

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        /// <summary>
        /// Returns early on a null hook. Otherwise it saves the hook as IApplication, enables the
        /// command only for IMxApplication, and reports it to the utility with the key
        /// "editproject".
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            GeochemistryArcMapUtil.UpdateState(m_application, this, "editproject");
        }

        /// <summary>
        /// Passes the stored application to GeochemistryArcMapUtil.EditProject.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.EditProject(m_application);
        }
        #endregion
    }

    /// <summary>
    /// Command for editing survey attributes, registered under its own CLSID.
    /// </summary>
    [Guid("c57e7d08-260e-47ad-b982-cd59158b4b55")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.EditSurveyCommand")]
    public sealed class EditSurveyCommand : GFALicensedCommand
    {
        #region Class Members

        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Adds HKEY_CLASSES_ROOT\CLSID\{c57e7d08-260e-47ad-b982-cd59158b4b55} to the ArcMap
        /// commands category.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);

        }
        /// <summary>
        /// Removes the key built the same way as at registration.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);

        }

        #endregion
        #region Constructor
        /// <summary>
        /// Like the project command, it makes no RequireData call.
        /// </summary>
        public EditSurveyCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Edit Survey Attributes...";
            m_message = "Edit Survey Attributes";
            m_toolTip = "Edit Survey Attributes";
            m_name = "EditSurveyCommand";
        }
        #endregion

        #region BaseTool Overridden Class Methods
        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }
        /// <summary>
        /// Same steps as the other commands, with the key "editsurvey" passed to the utility's
        /// UpdateState.
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            GeochemistryArcMapUtil.UpdateState(m_application, this, "editsurvey");
        }

        /// <summary>
        /// Passes the stored application to GeochemistryArcMapUtil.EditSurvey.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.EditSurvey(m_application);
        }
        #endregion
    }

    /// <summary>
    /// Command for exporting assay field attributes, registered under its own CLSID.
    /// </summary>
    [Guid("b6e6c411-9780-4b2d-ab17-1b988469b9aa")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ExportAssayAttributeCommand")]
    public sealed class ExportAssayAttributeCommand : GFALicensedCommand
    {
        #region Class Members

        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Adds HKEY_CLASSES_ROOT\CLSID\{b6e6c411-9780-4b2d-ab17-1b988469b9aa} to the ArcMap
        /// commands category.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);
        }
        /// <summary>
        /// Removes the key built the same way as at registration.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);
        }

        #endregion
        #region Constructor
        public ExportAssayAttributeCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Export...";
            m_message = "Export Assay Field Attributes";
            m_toolTip = "Export Assay Field Attributes";
            m_name = "ExportAssayAttributeCommand";
            // Uses the same three true flags as the assay and batch edit commands.
            RequireData(true, true, true);
        }
        #endregion
        #region BaseTool Overridden Class Methods
        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        /// <summary>
        /// Returns early on a null hook. Otherwise it enables the command only under ArcMap and
        /// reports it with the key "exportassayattributes".
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            GeochemistryArcMapUtil.UpdateState(m_application, this, "exportassayattributes");
        }

        /// <summary>
        /// Passes the stored application to GeochemistryArcMapUtil.ExportAssayAttributes.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.ExportAssayAttributes(m_application);
        }
        #endregion
    }
    /// <summary>
    /// Command for extracting duplicates, registered under its own CLSID.
    /// </summary>
    [Guid("56fe7fdc-61fb-4a66-bc8d-1d2e19a0cb5d")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ExtractDuplicateCommand")]
    public sealed class ExtractDuplicateCommand : GFALicensedCommand
    {
        #region Class Members

        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Adds HKEY_CLASSES_ROOT\CLSID\{56fe7fdc-61fb-4a66-bc8d-1d2e19a0cb5d} to the ArcMap
        /// commands category.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);

        }
        /// <summary>
        /// Removes the key built the same way as at registration.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);

        }

        #endregion
        #region Constructor
        public ExtractDuplicateCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Extract Duplicates";
            m_message = "Extract Duplicates";
            m_toolTip = "Extract Duplicates";
            m_name = "ExtractDuplicateCommand";
            // The first flag is false here, as in the standards extract command, while the other
            // commands that call RequireData pass true.
            RequireData(false, true, true);
        }
        #endregion

        #region BaseTool Overridden Class Methods
        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        /// <summary>
        /// Returns early on a null hook. Otherwise it enables the command only under ArcMap and
        /// reports it with the key "extractduplicate".
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            GeochemistryArcMapUtil.UpdateState(m_application, this, "extractduplicate");
        }

        /// <summary>
        /// Passes the stored application to GeochemistryArcMapUtil.ExtractDuplicate.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.ExtractDuplicate(m_application);
        }
        #endregion
    }

    /// <summary>
    /// Command for extracting standards, registered under its own CLSID.
    /// </summary>
    [Guid("3fe5c1bb-5c2b-447b-9412-b57f18161d4f")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.ExtractStandardCommand")]
    public sealed class ExtractStandardCommand : GFALicensedCommand
    {
        #region Class Members

        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Adds HKEY_CLASSES_ROOT\CLSID\{3fe5c1bb-5c2b-447b-9412-b57f18161d4f} to the ArcMap
        /// commands category.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);
        }
        /// <summary>
        /// Removes the key built the same way as at registration.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);
        }

        #endregion
        #region Constructor
        public ExtractStandardCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Extract Standards";
            m_message = "Extract Standards";
            m_toolTip = "Extract Standards";
            m_name = "ExtractStandardCommand";
            // Passes the same flags as the duplicates extract command: false, then true, true.
            RequireData(false, true, true);
        }
        #endregion
        #region BaseTool Overridden Class Methods

        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }

        /// <summary>
        /// Returns early on a null hook. Otherwise it enables the command only under ArcMap and
        /// reports it with the key "extractstandard".
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            GeochemistryArcMapUtil.UpdateState(m_application, this, "extractstandard");
        }

        /// <summary>
        /// Passes the stored application to GeochemistryArcMapUtil.ExtractStandard.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.ExtractStandard(m_application);
        }
        #endregion
    }

    /// <summary>
    /// Command for histogram analysis. It is the only command here that overrides Enabled and sets
    /// WorksWithOldDrillholeFC.
    /// </summary>
    [Guid("315ff32e-2114-4a8e-945d-569b929d5c08")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("GeoGeochem.Command.HistogramAnalysisCommand")]
    public sealed class HistogramAnalysisCommand : GFALicensedCommand
    {
        #region Class Members

        private ESRI.ArcGIS.Framework.IApplication m_application;
        #endregion

        #region COM Registration Function(s)
        [ComRegisterFunction()]
        [ComVisible(false)]
        static void RegisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Registration 
            ArcGISCategoryRegistration(registerType);
        }

        [ComUnregisterFunction()]
        [ComVisible(false)]
        static void UnregisterFunction(Type registerType)
        {
            // Required for ArcGIS Component Category Unregistration 
            ArcGISCategoryUnregistration(registerType);
        }

        /// <summary>
        /// Adds HKEY_CLASSES_ROOT\CLSID\{315ff32e-2114-4a8e-945d-569b929d5c08} to the ArcMap
        /// commands category.
        /// </summary>
        private static void ArcGISCategoryRegistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Register(regKey);
        }
        /// <summary>
        /// Removes the key built the same way as at registration.
        /// </summary>
        private static void ArcGISCategoryUnregistration(Type registerType)
        {
            string regKey = string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", registerType.GUID);
            MxCommands.Unregister(regKey);
        }

        #endregion
        #region Constructor
        public HistogramAnalysisCommand()
        {
            m_category = ConfigurationUtil.GFACategory;
            m_caption = "Histogram Analysis...";
            m_message = "Histogram Analysis";
            m_toolTip = "Histogram Analysis";
            m_name = "HistogramAnalysisCommand";
            RequireData(true, true, true);
            // Set in addition to the three true RequireData flags; no other command in this file
            // sets it.
            WorksWithOldDrillholeFC = true;
        }
        #endregion
        #region BaseTool Overridden Class Methods

        /// <summary>
        /// Returns true whenever the item selected in the current document's contents view is a
        /// feature layer, ignoring m_enabled and the base class. For any other selection it falls
        /// back to base.Enabled.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Reads the document through m_application, so this getter depends on OnCreate
                // having saved an ArcMap application first.
                IMxDocument doc = m_application.Document as IMxDocument;
                if (doc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer)
                {
                    return true;
                }
                return base.Enabled;
            }
        }

        /// <summary>
        /// Sets m_enabled, but the Enabled override above still returns true while a feature layer
        /// is selected.
        /// </summary>
        public void UpdateState(bool flag)
        {
            m_enabled = flag;
        }
        /// <summary>
        /// Returns early on a null hook. Otherwise it saves the host, enables the command only
        /// under ArcMap, and reports it with the key "histogramanalysis".
        /// </summary>
        public override void OnCreate(object hook)
        {
            if (hook == null)
                return;

            m_application = hook as ESRI.ArcGIS.Framework.IApplication;

            if (hook is ESRI.ArcGIS.ArcMapUI.IMxApplication)
                m_enabled = true;
            else
                m_enabled = false;

            GeochemistryArcMapUtil.UpdateState(m_application, this, "histogramanalysis");
        }

        /// <summary>
        /// Passes the stored application to GeochemistryArcMapUtil.HistogramAnalysis.
        /// </summary>
        public override void OnClick()
        {
            GeochemistryArcMapUtil.HistogramAnalysis(m_application);
        }
        #endregion
    }
}
