/*
 * Holds helpers for the geochemistry ArcGIS add-in: a serialization binder that redirects
 * geochemistry type names to one fixed assembly, a wrapper that turns an integer window handle
 * into an IWin32Window, a routine that loads, edits and saves a survey's spatial reference and
 * local coordinate transform, and a plain settings holder. Most of the logic is in the coordinate
 * system routine. It reads the survey's stored system objects from the data source workspace,
 * shows CoordinateSystemGUI, and on OK replaces the stored records with the edited values. The
 * binder, the window wrapper and the settings class keep no state shared with the others.
 */
namespace Ixritra.Geochemistry.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO;
    using System.Runtime.Serialization;

    using ESRI.ArcGIS.ArcMapUI;
    using ESRI.ArcGIS.Geometry;

    using Ixritra.GX.Controls;

    using Ixritra.Geochemistry.Objects;
    using Ixritra.Geochemistry.GUI;
    using Ixritra.Geochemistry.Dao.Workspace;
    /// <summary>
    /// NoVersionSerializationBinder Class.
    /// Specifies types during deserialization.
    /// </summary>
    internal sealed class NoVersionSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// Specifies types during deserialization.
        /// </summary>
        /// <param name="assemblyName">Name of the assembly.</param>
        /// <param name="typeName">Name of the type.</param>
        /// <returns>Loaded type object.</returns>
        public override Type BindToType(string assemblyName, string typeName)
        {
            try
            {
                // Any type whose full name starts with Ixritra.Geochemistry is resolved against
                // the fixed assembly name, whatever assembly name and version the stream recorded.
                // Other types keep their recorded assembly name.
                if (typeName.StartsWith("Ixritra.Geochemistry"))
                {
                    // change the assemblyName only for geochemistry for GIS
                    assemblyName = "Ixritra.ArcGIS.GeochemForArcGIS";
                }
                // This builds an assembly-qualified name such as "TypeName, AssemblyName". This
                // overload of Type.GetType returns null when the type cannot be found, rather than
                // throwing.
                return Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
            }
            catch (Exception ex)
            {
                // The new exception carries the original message and stack trace as text only. The
                // original exception is not attached as the inner exception.
                throw new Exception("Version issues on Serialization - BindToType()" + ex.Message + ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// Win32Window class.
    /// A generic class that implements IWin32Window.
    /// </summary>
    public class Win32Window : IWin32Window
    {
        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        private IntPtr m_Handle;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="hWnd">Handle to the window.</param>
        public Win32Window(int hWnd)
        {
            // The handle arrives as an int and is widened to IntPtr, so WinForms APIs that take an
            // IWin32Window owner can use it.
            m_Handle = new IntPtr(hWnd);
        }

        #region IWin32Window Members

        /// <summary>
        /// The window handle.
        /// </summary>
        public IntPtr Handle
        {
            get { return m_Handle; }
        }
        #endregion
    }

    /// <summary>
    /// Used to assigned Spatial Reference to Geochem survey.
    /// </summary>
    public static class CoordinateSystem
    {
        /// <summary>
        /// Shows dialog to allow user to perform datum-forward transformation and
        /// apply ESRI Spatial Reference on the survey.
        /// </summary>
        /// <param name="survey">The survey to apply Spatial Reference.</param>
        public static void ShowEditSurveyCoordinateSystem(Survey survey)
        {
            // Every failure while loading, showing the dialog or saving is reported in an error
            // box and not rethrown, so the caller cannot tell whether anything was saved.
            try
            {
                CoordinateTransformObj coordinateTransformObj = null;
                ISpatialReference spatialReference = null;
                IDataSourceWorkspace workspace = DataSourceFactory.GetDataSourceWorkspace();

                string spatialReferenceFilepath = null;
                // Only records named SurveyCoordinateSystem that have a non-empty location supply
                // the PRJ path. If several match, the last one wins. Records that are not used are
                // disposed here, but matched records are not.
                List<SystemObj> systemObjs = workspace.GetSystemObjByRef(SystemInfoType.SurveyCoordinateSystem.ToString(), survey.ID);
                foreach (SystemObj systemObj in systemObjs)
                {
                    if (systemObj.Name.Equals(SystemInfoType.SurveyCoordinateSystem.ToString()) &&
                        !string.IsNullOrEmpty(systemObj.SystemObjectLocation))
                    {
                        spatialReferenceFilepath = systemObj.SystemObjectLocation;
                    }
                    else
                    {
                        systemObj.Dispose();
                    }
                }

                if (!string.IsNullOrEmpty(spatialReferenceFilepath))
                {
                    try
                    {
                        ISpatialReferenceFactory spatialReferenceFactory = new SpatialReferenceEnvironmentClass();
                        spatialReference = spatialReferenceFactory.CreateESRISpatialReferenceFromPRJFile(spatialReferenceFilepath);
                        // The PRJ file is deleted as soon as it has been read.
                        System.IO.File.Delete(spatialReferenceFilepath);
                    }
                    catch (Exception)
                    {
                        // A failure in either the read or the delete discards the reference. In
                        // both cases the unknown coordinate system set below is used instead.
                        spatialReference = null;
                    }
                }
                // This guarantees that the dialog always receives a non-null spatial reference.
                if (spatialReference == null)
                {
                    spatialReference = new UnknownCoordinateSystemClass();
                }

                // The last record with a stored object wins. If its cast fails, the transform
                // becomes null, which also discards any earlier match. Every record is disposed
                // after it is inspected.
                systemObjs = workspace.GetSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
                foreach (SystemObj systemObj in systemObjs)
                {
                    if (systemObj.Name.Equals(SystemInfoType.LocalCoordinateTransform.ToString()) &&
                        systemObj.HasObject)
                    {
                        try
                        {
                            object o = systemObj.SystemObject;
                            coordinateTransformObj = (CoordinateTransformObj)o;
                        }
                        catch (Exception)
                        {
                            coordinateTransformObj = null;
                        }
                    }
                    systemObj.Dispose();
                }

                // If the dialog is cancelled, neither the stored reference nor the transform is
                // touched.
                CoordinateSystemGUI gui = new CoordinateSystemGUI(spatialReference, coordinateTransformObj);
                if (gui.ShowDialog() == DialogResult.OK)
                {
                    spatialReference = gui.SpatialReference;
                    coordinateTransformObj = gui.CoordinateTransformObj;

                    // The old record is deleted before the new one is created, so each save leaves
                    // a single coordinate system record for this survey.
                    workspace.DeleteSystemObjByRef(SystemInfoType.SurveyCoordinateSystem.ToString(), survey.ID);
                    // The edited reference is exported to a fresh temporary file with the ser
                    // extension. That path is then passed to the new record.
                    string filepath = ConfigurationUtil.GetTempFile("ser");
                    ISpatialReferenceFactory spatialReferenceFctory = new SpatialReferenceEnvironmentClass();
                    spatialReferenceFctory.ExportESRISpatialReferenceToPRJFile(filepath, spatialReference);
                    SystemObj prjSystemObj = new SystemObj(0, SystemInfoType.SurveyCoordinateSystem.ToString(), string.Empty,
                                                            null, true, filepath, SystemInfoType.SurveyCoordinateSystem.ToString(),
                                                    survey.ID, string.Empty, string.Empty, DateTime.Now);
                    workspace.CreateSystemObj(prjSystemObj);
                    prjSystemObj.Dispose();

                    // The stored transform is removed unconditionally. A new record is written
                    // only when a transform exists and is enabled, so clearing or disabling it in
                    // the dialog deletes it.
                    workspace.DeleteSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
                    if (coordinateTransformObj != null && coordinateTransformObj.Enabled)
                    {
                        workspace.DeleteSystemObjByRef(SystemInfoType.LocalCoordinateTransform.ToString(), survey.ID);
                        // The transform object itself is stored in the record, with a null file
                        // location.
                        SystemObj systemObj = new SystemObj(0, "LocalCoordinateTransform", string.Empty,
                                                            coordinateTransformObj, true, null, SystemInfoType.LocalCoordinateTransform.ToString(),
                                                    survey.ID, string.Empty, string.Empty, DateTime.Now);
                        workspace.CreateSystemObj(systemObj);
                        systemObj.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The box shows a fixed summary line, the exception message, and a details section
                // made of the message plus the stack trace.
                MessageBoxGUI2.Show(null, "Operation to set survey coordinate system failed.", ex.Message, ex.Message + "\r\n" + ex.StackTrace, MessageType.Error);
            }
        }
    }


    /// <summary>
    /// Shares the personal geodaatbase name from the Intialize geodatabase form and the Load geodatabase form.
    /// Tracks the data and workspace location.
    /// </summary>
    public class GeochemSettings
    {
        /// <summary>
        /// Stays None until a provider is assigned through the constructor or the property.
        /// </summary>
        private DataProvider currentDataProvider = DataProvider.None;
        private string currentWorkspaceLocation;
        private string personalGeodatabaseName;
        private string personalGeodatabaseSource;

        public GeochemSettings()
        {
        }

        /// <summary>
        /// Sets all four values at once. The parameterless constructor leaves the provider as None
        /// and the strings as null.
        /// </summary>
        public GeochemSettings(DataProvider dataprovider, string workspacelocation,  string personalgeodatabasename, string personalgeodatabasesource)
        {
            currentDataProvider = dataprovider;
            currentWorkspaceLocation = workspacelocation;	    
            personalGeodatabaseName = personalgeodatabasename;
           personalGeodatabaseSource = personalgeodatabasesource;
        }

        public DataProvider CurrentDataProvider
        {
            set { currentDataProvider = value; }
            get { return currentDataProvider; }
        }

        public string CurrentWorkspaceLocation
        {
            set { currentWorkspaceLocation = value; }
            get { return currentWorkspaceLocation; }
        }

        public string PersonalGeodatabaseName
        {
            set { personalGeodatabaseName = value; }
            get { return personalGeodatabaseName; }
        }
        public string PersonalGeodatabaseSource
        {
            set { personalGeodatabaseSource = value; }
            get { return personalGeodatabaseSource; }
        }
    }
}
