using ArcGIS = ESRI.ArcGIS;
using Ixritra.GX.Geochem;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ixritra.Geochemistry.GUI.Control;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Utilities;

namespace GeoGeochem
{
	/// <summary>
	/// The class has no fields. State shared between its methods lives in GeochemExtension.Instance
	/// (selected tree node, data-source view, active form), in the workspace returned by
	/// DataSourceFactory, and in the CSYS settings groups used by the design tool.
	/// </summary>
	class GeochemistryArcMapUtil
	{
		/// <summary>
		///  Main methods of create new project
		/// </summary>
		/// <param name="m_application"></param>
		public static void NewProject(ArcGIS.Framework.IApplication m_application)
		{
			// When MakeLicensed returns false, the command ends before the GX context or any
			// dialog is created. OpenProject has the same gate, and no other command in this class
			// checks the licence.
			if (!GeochemExtension.MakeLicensed(m_application))
				return;

			// The GX context lives for the whole command. The using block disposes it on every
			// exit path, including the early return in the catch block.
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ProjectGUI", "V1", 2047, 0, 0))
			{
				try
				{
					// A null second argument gives the dialog no existing project. EditProject
					// passes an existing Project in the same place.
					Ixritra.Geochemistry.GUI.ProjectGUI newprojectGUI = new Ixritra.Geochemistry.GUI.ProjectGUI(m_application, null);

					// Only OK moves on. Cancel leaves the tree untouched, adds no view, offers no
					// survey and logs nothing.
					if (newprojectGUI.ShowDialog() == DialogResult.OK)
					{

						// The tree view is refreshed before the data-source view is added, and a
						// new survey is offered straight after the project is created.
						UpdateDataSourceTOCControlView(m_application, "newproject", null);
						// The data-source contents view is added only once. If the document
						// already has it, no second copy is added.
						if (!ConfigurationUtil.GetDataSourceView(m_application))
						{
							DataSourceTOCControl dsview = new DataSourceTOCControl();
							ArcGIS.ArcMapUI.IContentsView icv = dsview;
							// The control is passed through its IContentsView interface because
							// AddDataSourceView takes a contents view. The final true is passed as
							// it stands.
							ConfigurationUtil.AddDataSourceView(m_application, icv, true);
						}

						// NewSurvey reads the project list again and puts the survey into the
						// first project in it. With several projects in the workspace, the target
						// is that first entry, not a project handed back by this dialog.
						NewSurvey(m_application);

						// The activity is logged only after the dialog succeeded. An exception
						// thrown before this call skips the log and goes to the catch below, and
						// the three vectors are passed empty.
						Ixritra.Engine.Core.SWIG.IQualeRoSWIG.LogActivity(Ixritra.Engine.Core.SWIG.LogClass.Geochemistry, "Geochem New Project", "", "1", new Ixritra.Engine.Core.SWIG.utf8str_vector(), new Ixritra.Engine.Core.SWIG.utf8str_vector(), new Ixritra.Engine.Core.SWIG.utf8str_vector());
					}
				}
				catch (Exception e)
				{
					// An exception with an empty message is not shown at all.
					if (String.IsNullOrEmpty(e.Message))
						return;
					// The user sees a fixed headline, while the detail text carries the exception
					// message and its stack trace joined by a CRLF. The owner window is null.
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Creating new geodatabase and project failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		///  Main methods of open project
		/// </summary>
		/// <param name="m_application"></param>
		public static void OpenProject(ArcGIS.Framework.IApplication m_application)
		{
			if (!GeochemExtension.MakeLicensed(m_application))
				return;

			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ProjectGUI", "V1", 2047, 0, 0))
			{
				try
				{
					// The static OpenProject shows its own dialog, parented to the ArcMap main
					// window through a Win32Window built from hWnd. A true result leads to the
					// refresh, the view check and the log below, and false ends the command with
					// no further step.
					if (Ixritra.Geochemistry.GUI.ProjectGUI.OpenProject(m_application, new Ixritra.Geochemistry.Utilities.Win32Window(m_application.hWnd)))
					{

						// The "openproject" command string tells the extension what kind of
						// refresh is needed. Unlike NewProject, no survey dialog follows an open.
						UpdateDataSourceTOCControlView(m_application, "openproject", null);

						if (!Ixritra.Geochemistry.Utilities.ConfigurationUtil.GetDataSourceView(m_application))
						{
							DataSourceTOCControl dsview = new DataSourceTOCControl();
							ArcGIS.ArcMapUI.IContentsView icv = dsview;
							// This is the same add-once rule as in NewProject, written with fully
							// qualified names.
							Ixritra.Geochemistry.Utilities.ConfigurationUtil.AddDataSourceView(m_application, icv, true);
						}

						// The log entry is written only on the success path, with its own activity
						// text.
						Ixritra.Engine.Core.SWIG.IQualeRoSWIG.LogActivity(Ixritra.Engine.Core.SWIG.LogClass.Geochemistry, "Geochem Open Project", "", "1", new Ixritra.Engine.Core.SWIG.utf8str_vector(), new Ixritra.Engine.Core.SWIG.utf8str_vector(), new Ixritra.Engine.Core.SWIG.utf8str_vector());
					}

				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Operation to open file geodatabase and project failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		///  Main methods of save as project
		/// </summary>
		/// <param name="m_application"></param>
		public static void SaveAsProject(ArcGIS.Framework.IApplication m_application)
		{
			// This loops over every project, but the first save that succeeds returns, and any
			// exception also returns, so at most one project is saved.
			List<Project> projectlist = DataSourceFactory.GetDataSourceWorkspace().GetAllProject();
			// With an empty project list the loop body never runs, so no save dialog appears and
			// no message is shown. When SaveAsProject returns false the loop goes on, so the
			// dialog can open again once for each remaining project.
			foreach (var p in projectlist)
			{
				// Each pass creates and disposes its own GX context.
				using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ProjectGUI", "V1", 2047, 0, 0))
				{
					try
					{
						if (Ixritra.Geochemistry.GUI.ProjectGUI.SaveAsProject(m_application, new Ixritra.Geochemistry.Utilities.Win32Window(m_application.hWnd)))
						{
							// The "saveasgeodatabase" refresh runs before the return, while the GX
							// context is still alive.
							UpdateDataSourceTOCControlView(m_application, "saveasgeodatabase", null);
							return;
						}

					}
					catch (Exception e)
					{
						if (String.IsNullOrEmpty(e.Message))
							return;
						Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Operation to save as project failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
						return;
					}
					finally
					{
					}
				}
			}
		}

		/// <summary>
		///  Main methods of edit project
		/// </summary>
		/// <param name="m_application"></param>
		public static void EditProject(ArcGIS.Framework.IApplication m_application)
		{
			// The project list is fetched once, before the loop starts.
			List<Project> projectlist = DataSourceFactory.GetDataSourceWorkspace().GetAllProject();
			// A project dialog opens once for each project in turn. An exception stops the loop
			// after its message is shown.
			foreach (var p in projectlist)
			{
				using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ProjectGUI", "V1", 2047, 0, 0))
				{
					try
					{
						// Passing p opens the dialog on that project's existing data, where
						// NewProject passes null.
						Ixritra.Geochemistry.GUI.ProjectGUI projectGUI = new Ixritra.Geochemistry.GUI.ProjectGUI(m_application, p);
						// The dialog result is not read, and no tree refresh is requested after
						// the edit.
						projectGUI.ShowDialog();

					}
					catch (Exception e)
					{
						if (String.IsNullOrEmpty(e.Message))
							return;
						Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Operation to edit project failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
						return;
					}
					finally
					{
					}
				}
			}
		}

		/// <summary>
		///  Main methods of close project
		/// </summary>
		/// <param name="m_application"></param>
		public static void CloseProject(ArcGIS.Framework.IApplication m_application)
		{
			// In this loop, views whose name matches the data-source TOC title are hidden and all
			// others are kept. The name check ignores case.
			ArcGIS.ArcMapUI.IMxDocument doc = (ArcGIS.ArcMapUI.IMxDocument)m_application.Document;
			// Views that stay visible are collected here so that the first of them can become the
			// current view below.
			List<ArcGIS.ArcMapUI.IContentsView> list = new List<ArcGIS.ArcMapUI.IContentsView>();

			ArcGIS.ArcMapUI.IContentsView v = null;
			// ContentsViewCount is read again on each pass. The loop itself neither adds nor
			// removes views, so each index from zero up to the count is visited once.
			for (int n = 0; n < doc.ContentsViewCount; n++)
			{
				// An error on one view is swallowed. That view is then neither kept nor hidden,
				// and the loop moves on to the next index.
				try
				{
					v = doc.get_ContentsView(n);
					if (!v.Name.ToLower().Equals(Ixritra.Geochemistry.Utilities.ConfigurationUtil.DataSourceTOCControlTitle.ToLower()))
					{
						list.Add(v);
					}
					else
					{
						v.Visible = false;
					}
				}
				catch
				{ }
			}

			// On ArcGIS 9.4 or later, the first remaining view is made current. On older versions,
			// the views are cleared and added back without the data-source view.
			if (Ixritra.Geochemistry.Utilities.ConfigurationUtil.isRunningInArcGIS94orBeyond())
			{
				if (list.Count > 0)
					doc.CurrentContentsView = list[0];
			}
			else
			{
				ESRI.ArcGIS.ArcMapUI.IContentsViewEdit icontentviewedit = doc as ESRI.ArcGIS.ArcMapUI.IContentsViewEdit;
				// When no other view remains, the list is left empty and no current view is set.
				icontentviewedit.ClearContentsViews();
				// Views are added back in the same order they were read, so list[0] is the first
				// surviving view.
				if (list.Count > 0)
				{
					foreach (var l in list)
					{
						icontentviewedit.AddContentsView(l);
					}
					// The first view is made visible explicitly and then made current, and
					// UpdateContents redraws the table of contents.
					list[0].Visible = true;
					doc.CurrentContentsView = list[0];
					doc.UpdateContents();
				}
			}

			// The settings object is read from the workspace that is about to be disconnected and
			// reset.
			GeochemSettings chemSetting = DataSourceFactory.GetDataSourceWorkspace().GeochemSystemSettings;
			// Settings are reset only for a file geodatabase. Otherwise the provider is left as it
			// is and the tree view is not refreshed.
			if (chemSetting.CurrentDataProvider == DataProvider.FileGeodatabase)
			{
				// The provider goes back to Ixritra and the three location fields are blanked, so
				// no geodatabase path remains in the saved settings.
				chemSetting.CurrentDataProvider = DataProvider.Ixritra;
				chemSetting.CurrentWorkspaceLocation = string.Empty;
				chemSetting.PersonalGeodatabaseName = string.Empty;
				chemSetting.PersonalGeodatabaseSource = string.Empty;
				// Settings are saved before the geodatabase is disconnected and the factory is
				// reset, so the next workspace that is built reads the cleared location.
				PropertiesUtil.SaveSettings(chemSetting);
				FileGDBDataSourceWorkspace.DisconnectFileGeodatabase();
				DataSourceFactory.ReSet();
				// With no survey argument, the "closeproject" refresh is requested only after the
				// disconnect and the factory reset, and only in this file-geodatabase branch.
				UpdateDataSourceTOCControlView(m_application, "closeproject", null);
			}
			return;
		}

		/// <summary>
		///  Main methods of new survey
		/// </summary>
		/// <param name="m_application"></param>
		public static void NewSurvey(ArcGIS.Framework.IApplication m_application)
		{
			// The project list comes from the current workspace. When it is empty, the method
			// returns with no message and no dialog.
			List<Project> projectlist = DataSourceFactory.GetDataSourceWorkspace().GetAllProject();
			// A survey is created only when at least one project exists, and it always goes in the
			// first project.
			if (projectlist.Count > 0)
			{
				using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("SurveyGUI", "V1", 2047, 0, 0))
				{
					try
					{
						try
						{
							// Events are turned off while the survey dialog is open. The inner
							// finally turns them back on before the outer catch runs.
							DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
							// The dialog is built for projectlist[0] with no existing survey.
							// EditSurvey passes the survey to change and a different operation
							// type.
							Ixritra.Geochemistry.GUI.SurveyGUI surveyGUI = new Ixritra.Geochemistry.GUI.SurveyGUI(projectlist[0], null, DataSourceOperationType.N);
							if (surveyGUI.ShowDialog() == DialogResult.OK)
							{
								// The refresh gets the survey the dialog produced, read from
								// CurrentSurvey.
								UpdateDataSourceTOCControlView(m_application, "newsurvey", surveyGUI.CurrentSurvey);
								// The return still runs the inner finally, so events are back on
								// before the method leaves.
								return;
							}
						}
						finally
						{
							DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
						}
					}
					catch (Exception e)
					{
						if (String.IsNullOrEmpty(e.Message))
							return;
						Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Operation to create new survey failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
					}
					finally
					{
					}
				}
			}
		}

		/// <summary>
		/// Main methods of menu item Edit Survey
		/// </summary>
		/// <param name="m_application"></param>
		public static void EditSurvey(ArcGIS.Framework.IApplication m_application)
		{
			// GetCurrentSurvey can open the new-survey dialog when no survey exists, so this
			// command may first ask the user to create one. A null result after that ends the
			// command.
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("SurveyGUI", "V1", 2047, 0, 0))
			{
				try
				{
					// The owning project is looked up inside the outer try, so a failed lookup is
					// reported by the error box below.
					Project project = DataSourceFactory.GetDataSourceWorkspace().GetProjectOfSurvey(survey);
					try
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
						// The existing survey and its project are handed to the dialog, with a
						// different operation type from NewSurvey.
						Ixritra.Geochemistry.GUI.SurveyGUI surveyGUI = new Ixritra.Geochemistry.GUI.SurveyGUI(project, survey, DataSourceOperationType.U);
						if (surveyGUI.ShowDialog() == DialogResult.OK)
						{
							// The refresh passes the same survey object that was edited, not a
							// value read back from the dialog.
							UpdateDataSourceTOCControlView(m_application, "editsurvey", survey);
							return;
						}
					}
					finally
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
					}
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Operation to edit survey failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Get Current Arc Map Application
		/// </summary>
		/// <returns></returns>
		public static ArcGIS.Framework.IApplication GetCurrentArcMapApplication()
		{
			// This creates AppRef, which returns the application of the process that is running.
			// The call works only inside the host process. (Mono activates no COM class by CLSID:
			// the class is created by its type.)
			System.Type type = typeof(ArcGIS.Framework.AppRefClass);
			object obj = System.Activator.CreateInstance(type);
			// The as cast gives null if the object does not expose IApplication, and that null
			// goes back to the caller unchanged.
			ArcGIS.Framework.IApplication thisApplication = obj as ArcGIS.Framework.IApplication;
			return thisApplication;
		}

		/// <summary>
		/// Resolves the survey that a command should act on. Most callers in this class treat a
		/// null result as a signal to end the command without a message.
		/// </summary>
		public static Survey GetCurrentSurvey()
		{
			// The survey is taken from the selected tree node first: a survey node gives its own
			// survey, and its child nodes give their parent's survey.
			DataSourceTreeNode dstn = GetDataSourceTreeNode(GetCurrentArcMapApplication());
			if (dstn != null)
			{
				if (dstn.NodeType == DataSourceTreeNodeType.OP_Survey)
				{
					// The cast expects a survey node to carry a Survey object. Any other object
					// type throws InvalidCastException here.
					return ((Survey)dstn.NodeObject);
				}
				else if (dstn.NodeType == DataSourceTreeNodeType.OP_Standard
					|| dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
					|| dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
					|| dstn.NodeType == DataSourceTreeNodeType.OP_Batch
					 || dstn.NodeType == DataSourceTreeNodeType.OP_DisplayedDuplicate
					 || dstn.NodeType == DataSourceTreeNodeType.OP_DisplayedStandard)
				{
					// These child node types reach their survey through Parent, and the cast
					// expects that parent node to hold a Survey.
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					return ((Survey)dsparent.NodeObject);
				}
			}

			// Without a fitting node, the first survey is used. If there are no surveys, the user
			// is asked to create one, and null is returned when that is cancelled.
			List<Survey> surveylist = DataSourceFactory.GetDataSourceWorkspace().GetAllSurvey();
			if (surveylist.Count > 0)
				return surveylist[0];

			// NewSurvey does nothing when there is no project. In that case the second read below
			// is also empty and null comes back.
			NewSurvey(GetCurrentArcMapApplication());
			// The list is read again because NewSurvey does not return the survey it created.
			surveylist = DataSourceFactory.GetDataSourceWorkspace().GetAllSurvey();
			if (surveylist.Count > 0)
				return surveylist[0];

			return null;
		}

		/// <summary>
		/// Import ASCII assay data
		/// </summary>
		public static void ImportASCIIAssayData()
		{
			// A null survey ends the import before the dialog is built.
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The dialog is seeded with the resolved survey, but the user can pick another. The
			// values below are read only after OK.
			Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI importascii = new Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI(survey);
			if (importascii.ShowDialog() == DialogResult.OK)
			{
				// The dialog's choice replaces the survey found earlier, so the import, the batch
				// and the refresh all use the survey picked in the dialog.
				survey = importascii.CurrentSurvey;
				string importdatasource = importascii.ImportDataSource;
				string importtemplate = importascii.ImportTemplate;
				string datasetname = importascii.DatasetName;
				string assayattributefile = importascii.AssayAttributeFile;
				bool convertneg = importascii.IsConvertNegative;
				int maxfieldschannels = importascii.MaximumFieldsChannels;
				Ixritra.Geochemistry.Objects.BatchObj bo = importascii.BatchInfo;
				// The batch info from the dialog is pointed at the chosen survey before it goes to
				// the import.
				bo.SampleSurvey = survey;

				try
				{
					// Workspace events stay off for the whole import and refresh. The finally
					// block turns them back on even when the import throws.
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					// Templates for ASCII imports get the "i3" extension. The database,
					// spreadsheet and table imports use "i4".
					importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i3");
					// The template is passed by ref, and the dialog takes the resolved path only
					// when the import succeeds.
					if (IxritraDatabaseImport.ImportAsciiAssay(importdatasource, ref importtemplate, datasetname, assayattributefile, bo, survey, convertneg, maxfieldschannels))
						importascii.ImportTemplate = importtemplate;
					// The tree is refreshed whether ImportAsciiAssay returned true or false. Only
					// an exception skips the refresh.
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportASCIIAssayData", survey);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
		}

		/// <summary>
		/// Import ioGAS data
		/// </summary>
		public static void ImportIoGasData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;
            
			Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI importascii = new Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI(survey);
			// The ASCII assay dialog is reused here, switched to ioGAS mode before it is shown.
			importascii.SetupIoGasImport();
			if (importascii.ShowDialog() == DialogResult.OK)
			{
				survey = importascii.CurrentSurvey;
				string importdatasource = importascii.ImportDataSource;
				string importtemplate = importascii.ImportTemplate;
				string datasetname = importascii.DatasetName;
				string assayattributefile = importascii.AssayAttributeFile;
				bool convertneg = importascii.IsConvertNegative;
				int maxfieldschannels = importascii.MaximumFieldsChannels;
				Ixritra.Geochemistry.Objects.BatchObj bo = importascii.BatchInfo;
				bo.SampleSurvey = survey;
				// The temp folder is where the archive's data.csv is extracted, and dataFile
				// points at that extracted copy.
				string tempPath = System.IO.Path.GetTempPath();
				string dataFile = System.IO.Path.Combine(tempPath, "data.csv");
				// The fixed "data.csv" from the archive is renamed after the source file, so
				// "run7.zip" is imported as "run7.csv" in the temp folder. An older file with that
				// name is deleted first, because File.Move fails when the target exists.
				string renamedFile = System.IO.Path.Combine(tempPath, System.IO.Path.GetFileNameWithoutExtension(importdatasource) + ".csv");
				try
				{
                    ArcGIS.esriSystem.ZipArchive zipfile = new ArcGIS.esriSystem.ZipArchiveClass();
                    zipfile.OpenArchive(importdatasource);
                    // The archive has to hold an entry named "data.csv". If the entry is missing
                    // or cannot be extracted, the catch below shows the error and nothing is
                    // imported.
                    zipfile.ExtractFile("data.csv", tempPath);
                    zipfile.CloseArchive();
                    // The existing file is deleted before the move, because File.Move throws when
                    // the target file is already there.
                    if (System.IO.File.Exists(renamedFile)) System.IO.File.Delete(renamedFile);
					// After the move, data.csv no longer exists in the temp folder, and only the
					// renamed copy remains.
					System.IO.File.Move(dataFile, renamedFile);
				}
				catch(Exception e)
				{
					// This error uses a plain MessageBox, not MessageBoxGUI. The return comes
					// before events are turned off, so there is no event state to restore.
					MessageBox.Show("Error encountered: " + e.Message, "Geochemistry ioGAS Data Import",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
                
				try
				{
					// Workspace events are switched off while the import runs, and the finally
					// block always switches them back on.
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i3");
					// The renamed CSV, not the archive path, is the import source. The template
					// still goes through the same "i3" handling as an ASCII import.
					if (IxritraDatabaseImport.ImportAsciiAssay(renamedFile, ref importtemplate, datasetname, assayattributefile, bo, survey, convertneg, maxfieldschannels))
						importascii.ImportTemplate = importtemplate;
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportASCIIAssayData", survey);
					// The temp CSV is deleted only after a successful import. If the import
					// throws, the file stays in the temp folder until the next run replaces it.
					System.IO.File.Delete(renamedFile);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
		}
        
		/// <summary>
		/// Import ODBC assay data
		/// </summary>
		public static void ImportODBCAssayData()
		{

			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The ODBC dialog yields no data-source path. Only the template, dataset, attribute
			// file and batch info are read back from it.
			Ixritra.Geochemistry.GUI.ImportODBCAssayDataGUI importodbc = new Ixritra.Geochemistry.GUI.ImportODBCAssayDataGUI(survey);
			if (importodbc.ShowDialog() == DialogResult.OK)
			{
				survey = importodbc.CurrentSurvey;
				string importtemplate = importodbc.ImportTemplate;
				string datasetname = importodbc.DatasetName;
				string assayattributefile = importodbc.AssayAttributeFile;
				Ixritra.Geochemistry.Objects.BatchObj bo = importodbc.BatchInfo;
				bo.SampleSurvey = survey;

				try
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
					// The data source is passed as an empty string and the template holds the
					// connection settings. The last argument, 200, is passed as it stands.
					IxritraDatabaseImport.ImportODBCAssay(string.Empty, importtemplate, datasetname, assayattributefile, bo, survey, false, "Import ODBC Assay Data", 200);
					// The result of ImportODBCAssay is not read, so the refresh follows whenever
					// the import returns without throwing.
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportODBCAssayData", survey);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
		}

		/// <summary>
		/// Import GDB assay data
		/// </summary>
		public static void ImportGDBAssayData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The dialog is seeded with the resolved survey. The user can change it, and the
			// choice is read back after OK.
			Ixritra.Geochemistry.GUI.ImportGDBAssayDataGUI importgdb = new Ixritra.Geochemistry.GUI.ImportGDBAssayDataGUI(survey);
			// This coordinate system object is created but never passed on.
			ESRI.ArcGIS.Geometry.UnknownCoordinateSystemClass spaStruct = new ESRI.ArcGIS.Geometry.UnknownCoordinateSystemClass();
			// Cancel returns before any COM pointer is taken, so the finally block below has
			// nothing to release.
			if (importgdb.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// GetDataset returns the dataset the user picked in the dialog, which is then wrapped
			// for the GX layer below.
			ESRI.ArcGIS.Geodatabase.IDataset pdataset = importgdb.GetDataset();
			IntPtr pUnk = IntPtr.Zero;

			try
			{
				{
					// GetIUnknownForObject adds a COM reference. The finally block releases it,
					// and it is released only when the pointer is not zero.
					pUnk = Marshal.GetIUnknownForObject(pdataset);
					// The IUnknown pointer is cut down to 32 bits by ToInt32, so this call works
					// only in a 32-bit process.
					using (Ixritra.Desktop.GXNet.CARCDB gdb = Ixritra.Desktop.GXNet.CARCDB.FromIUnknown(pUnk.ToInt32()))
					{
						// The dialog values are read only after the CARCDB wrapper exists, and the
						// dialog's survey replaces the one resolved at the start.
						survey = importgdb.CurrentSurvey;
						string importtemplate = importgdb.ImportTemplate;
						string datasetname = importgdb.DatasetName;
						string assayattributefile = importgdb.AssayAttributeFile;
						Ixritra.Geochemistry.Objects.BatchObj bo = importgdb.BatchInfo;
						bo.SampleSurvey = survey;

						try
						{
							DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
							importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
							// The import reads the wrapper, not the ArcObjects dataset. The
							// wrapper is disposed when the using block ends, before the IUnknown
							// reference is released in the outer finally.
							IxritraDatabaseImport.ImportFCTableAssay(gdb, importtemplate, datasetname, assayattributefile, bo, survey, false);
							UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportGeodatabaseAssayData", survey);
						}
						finally
						{
							DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
						}
					}
				}
			}
			finally
			{
				// Release RCW
				if (pUnk != IntPtr.Zero)
					Marshal.Release(pUnk);
			}
		}

		/// <summary>
		/// Import geodatabase assay data
		/// </summary>
		public static void ImportFCTableAssayData()
		{
			// handle is filled in by the table picker and starts at zero.
			int handle = 0;
			// pWorkspace stays null until the picker returns, which lets the finally block tell
			// whether there is anything to dispose.
			Ixritra.Desktop.GXNet.CARCDB pWorkspace = null;

			try
			{
				// SelTblExGUI sets handle to -1 when the user cancels. It returns a workspace
				// whose Handle is 0 when the map has no XY feature class or table that can be
				// imported.
				pWorkspace = Ixritra.Desktop.GXNet.CARCDB.SelTblExGUI(ref handle);

				if (handle == -1)
				{
					// The return value of Cancel is not used, and the code below goes on to check
					// the workspace whatever Cancel does.
					GeoEngine.Core.GXNet.CSYS.Cancel();
				}

				// This check runs after the cancel check, so a cancelled picker also reaches it.
				if (pWorkspace.Handle == 0)
				{
					DialogResult dr = MessageBox.Show("There is currently no XY Feature Classes or Table data sources loaded in this MXD that can be imported." +
						"\r\n\r\nDou you want to add data to the MXD at this time?", "Geochemistry Data Import", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
					if (dr == DialogResult.No)
					{
						GeoEngine.Core.GXNet.CSYS.Cancel();
					}
					else
					{
						// The Add Data dialog opens on the focus map, and the table picker is then
						// run a second time so newly added layers can be chosen.
						ArcGIS.ArcMapUI.AddDataDialogClass addData = new ESRI.ArcGIS.ArcMapUI.AddDataDialogClass();
						// The Add Data dialog is wired to the current document and its focus map,
						// both obtained through AppRef rather than from an application passed in.
						ArcGIS.ArcMapUI.IMxDocument pMxDoc = (ArcGIS.ArcMapUI.IMxDocument)GetCurrentArcMapApplication().Document;
						ArcGIS.Carto.IMap map = pMxDoc.FocusMap;
						addData.Document = pMxDoc;
						addData.Map = map;

						bool success = false;
						// The dialog sets success. A false value leads to Cancel, and the picker
						// call below follows in this code either way.
						addData.Show(0, ref success);
						if (!success)
						{
							GeoEngine.Core.GXNet.CSYS.Cancel();
						}

						// The first workspace is replaced here without being disposed, and only
						// the last one is disposed in the finally block.
						pWorkspace = Ixritra.Desktop.GXNet.CARCDB.SelTblExGUI(ref handle);

						// A second cancel, or a picker that still finds nothing, leads to Cancel
						// again. Otherwise the newly picked workspace is the one used below.
						if (handle == -1)
						{
							GeoEngine.Core.GXNet.CSYS.Cancel();
						}
						else
						if (pWorkspace.Handle == 0)
						{
							MessageBox.Show("No XY Feature Classes or Table data sources found for import.", "Geochemistry Data Import",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							GeoEngine.Core.GXNet.CSYS.Cancel();
						}
					}
				}



				// The survey is looked up only after the source table is chosen. If no survey is
				// found, the method returns and the finally block still disposes the workspace.
				Survey survey = GetCurrentSurvey();
				if (survey == null)
					return;

				// The table import dialog is built only after a source workspace and a survey are
				// known.
				Ixritra.Geochemistry.GUI.ImportFCTableAssayDataGUI importfctable = new Ixritra.Geochemistry.GUI.ImportFCTableAssayDataGUI(survey);

				if (importfctable.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				survey = importfctable.CurrentSurvey;
				string importtemplate = importfctable.ImportTemplate;
				string datasetname = importfctable.DatasetName;
				string assayattributefile = importfctable.AssayAttributeFile;
				Ixritra.Geochemistry.Objects.BatchObj bo = importfctable.BatchInfo;
				bo.SampleSurvey = survey;

				try
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
					// The import source is the workspace chosen in the picker, not a dataset taken
					// from the dialog.
					IxritraDatabaseImport.ImportFCTableAssay(pWorkspace, importtemplate, datasetname, assayattributefile, bo, survey, false);
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportFCTableAssayData", survey);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
			finally
			{
				// Release RCW
				if (pWorkspace != null)
					pWorkspace.Dispose();
			}
		}

		/// <summary>
		/// Import Excel assay data
		/// </summary>
		public static void ImportExcelAssayData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The Excel import reuses the ASCII assay dialog, switched to Excel mode.
			Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI importascii = new Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI(survey);
			importascii.SetupExcelImport();
			if (importascii.ShowDialog() == DialogResult.OK)
			{
				survey = importascii.CurrentSurvey;
				string importdatasource = importascii.ImportDataSource;
				string importtemplate = importascii.ImportTemplate;
				string datasetname = importascii.DatasetName;
				string assayattributefile = importascii.AssayAttributeFile;
				bool convertneg = importascii.IsConvertNegative;
				int maxfieldschannels = importascii.MaximumFieldsChannels;
				Ixritra.Geochemistry.Objects.BatchObj bo = importascii.BatchInfo;
				bo.SampleSurvey = survey;

				try
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					// Excel assay templates take "i4", where ASCII assay templates take "i3".
					importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
					// The template goes by value here, so unlike the ASCII path the dialog's
					// ImportTemplate is not updated after the import.
					IxritraDatabaseImport.ImportExcelAssay(importdatasource, importtemplate, datasetname, assayattributefile, bo, survey, convertneg, maxfieldschannels);
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportExcelAssayData", survey);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
		}

		/// <summary>
		/// Import Access assay data
		/// </summary>
		public static void ImportAccessAssayData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The Access import reuses the ASCII assay dialog in Access mode. The rest of the flow
			// matches the Excel path.
			Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI importascii = new Ixritra.Geochemistry.GUI.ImportASCIIAssayDataGUI(survey);
			importascii.SetupAccessImport();
			if (importascii.ShowDialog() == DialogResult.OK)
			{
				survey = importascii.CurrentSurvey;
				string importdatasource = importascii.ImportDataSource;
				string importtemplate = importascii.ImportTemplate;
				string datasetname = importascii.DatasetName;
				string assayattributefile = importascii.AssayAttributeFile;
				bool convertneg = importascii.IsConvertNegative;
				int maxfieldschannels = importascii.MaximumFieldsChannels;
				Ixritra.Geochemistry.Objects.BatchObj bo = importascii.BatchInfo;
				bo.SampleSurvey = survey;

				try
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
					// The import's result is not read. The refresh follows whenever the import
					// returns without throwing.
					IxritraDatabaseImport.ImportAccessAssay(importdatasource, importtemplate, datasetname, assayattributefile, bo, survey, convertneg, maxfieldschannels);
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportAccessAssayData", survey);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
		}

		/// <summary>
		/// Import ASCIISurveyData 
		/// </summary>
		public static void ImportASCIISurveyData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// Survey imports use their own dialog. Unlike assay imports, they carry no batch info,
			// attribute file or negative-value option.
			Ixritra.Geochemistry.GUI.ImportASCIISurveyDataGUI importascii = new Ixritra.Geochemistry.GUI.ImportASCIISurveyDataGUI(survey);
			if (importascii.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			survey = importascii.CurrentSurvey;
			string importdatasource = importascii.ImportDataSource;
			string importtemplate = importascii.ImportTemplate;
			string datasetname = importascii.DatasetName;

			try
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
				importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i3");
				// The survey import's return value is not read before the refresh.
				IxritraDatabaseImport.ImportAsciiSurvey(importdatasource, importtemplate, datasetname, survey);
				UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportASCIISurveyData", survey);
			}
			finally
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
			}
		}

		/// <summary>
		/// Design locations
		/// </summary>
		public static void DesignSurveyData()
		{
			// A null workspace or an empty project list leads to the error box at the end of the
			// method.
			IDataSourceWorkspace m_dataSource = DataSourceFactory.GetDataSourceWorkspace();
			if (m_dataSource != null && m_dataSource.GetAllProject().Count > 0)
			{
				// The design tool works only on the surveys of the first project.
				Project project = m_dataSource.GetAllProject()[0];
				List<Survey> surveylist = m_dataSource.GetSurveyOfProject(project);
				if (surveylist.Count == 0)
				{
					// GetCurrentSurvey is called only for its side effect, which asks the user to
					// create a survey when there are none.
					GetCurrentSurvey();
					// The list is read again after the possible new-survey dialog.
					surveylist = m_dataSource.GetSurveyOfProject(project);
				}

				// If the user declined to create a survey, the list is still empty and the command
				// ends without a message.
				if (surveylist.Count > 0)
				{
					for (int i = 0; i < surveylist.Count; i++)
					{
						// Survey names go to the design tool as SURVEYNAME_0 to SURVEYNAME_n-1,
						// followed by their count.
						GeoEngine.Core.GXNet.CSYS.SetString("DESIGNSURVEY", "SURVEYNAME_" + i.ToString(), surveylist[i].Name);
					}
					// With surveys A and B, the group gets SURVEYNAME_0 = A, SURVEYNAME_1 = B and
					// SURVEYNAMECOUNT = 2.
					GeoEngine.Core.GXNet.CSYS.SetInt("DESIGNSURVEY", "SURVEYNAMECOUNT", surveylist.Count);

					// The current survey comes from the tree selection or from the first stored
					// survey, so it can name a survey outside this project's list. The import
					// below only matches names from the list.
					Survey cursurvey = GetCurrentSurvey();
					if (cursurvey != null)
					{
						GeoEngine.Core.GXNet.CSYS.SetString("DESIGNSURVEY", "CURRENTSURVEYNAME", cursurvey.Name);
					}

					// "Locations" is the dataset name handed to the tool. The tool's answer is
					// read back after it runs.
					GeoEngine.Core.GXNet.CSYS.SetString("DESIGNSURVEY", "DATASETNAME", "Locations");

					// The output paths are cleared before the tool runs, so a path left from an
					// earlier run cannot be taken for new output.
					GeoEngine.Core.GXNet.CSYS.SetString("DESIGNSURVEY", "OUTPUTGDBFILE", string.Empty);
					GeoEngine.Core.GXNet.CSYS.SetString("DESIGNSURVEY", "OUTPUTGDBFILE_ONELINE", string.Empty);
					GeoEngine.Core.GXNet.CSYS.SetString("DESIGNSURVEY", "OUTPUTSHPFILE", string.Empty);
                    // The outputs are read back as soon as iRunGX returns, from the same
                    // DESIGNSURVEY group the inputs were written to.
                    GeoEngine.Core.GXNet.CSYS.iRunGX("geogxnet.dll(Ixritra.GX.Geochemistry.DesignSurvey;Run)");

					string designsurveyname = string.Empty;
					string designdatasetname = string.Empty;
					string designgdbfile = string.Empty;
					string designgdbfilesingleline = string.Empty;
					string designshpfile = string.Empty;

					// The survey name, dataset name and three output paths are all read from the
					// group into the local strings declared above.
					GeoEngine.Core.GXNet.CSYS.GtString("DESIGNSURVEY", "CURRENTSURVEYNAME", ref designsurveyname);
					GeoEngine.Core.GXNet.CSYS.GtString("DESIGNSURVEY", "DATASETNAME", ref designdatasetname);
					GeoEngine.Core.GXNet.CSYS.GtString("DESIGNSURVEY", "OUTPUTGDBFILE", ref designgdbfile);
					GeoEngine.Core.GXNet.CSYS.GtString("DESIGNSURVEY", "OUTPUTGDBFILE_ONELINE", ref designgdbfilesingleline);
					GeoEngine.Core.GXNet.CSYS.GtString("DESIGNSURVEY", "OUTPUTSHPFILE", ref designshpfile);

					// Results are imported only when the tool wrote the single-line output file,
					// and only into the survey whose name matches the one the tool returned.
					if (System.IO.File.Exists(designgdbfilesingleline))
					{
						// Survey names are compared exactly, case included, and only the first
						// match is processed because of the break below.
						foreach (var s in surveylist)
						{
							if (s.Name == designsurveyname)
							{
								// sourcetbl and tempprjfile are declared outside the try so that
								// the finally block can clean them up.
								GeoEngine.Core.GXNet.CDB sourcetbl = null;
								string tempprjfile = string.Empty;

								try
								{
									// Events stay off for the overwrite prompt, the import, the
									// shapefile work and the refresh.
									DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);

									// IsOverwrite stays true when the survey has no detail rows
									// yet, so an empty survey is filled without a prompt.
									bool IsOverwrite = true;
									// When the survey already has detail rows, the user is asked
									// before they are deleted. Answering No skips the import.
									if (m_dataSource.GetSurveyDetailOfSurvey(s).Count > 0)
									{
										DialogResult dr = MessageBox.Show("Overwrite existing survey table?", "Design Survey",
										 MessageBoxButtons.YesNo, MessageBoxIcon.Question);
										if (dr == DialogResult.Yes)
										{
											// Yes deletes the old detail rows before the new table
											// is opened, so the import starts from an empty survey
											// table.
											m_dataSource.DeleteSurveyDetailOfSurvey(s);
										}
										else
										{
											IsOverwrite = false;
										}
									}

									if (IsOverwrite)
									{
										// The single-line output is opened as a GX database. The
										// "SUPER" and empty-string arguments are passed as they
										// stand.
										sourcetbl = GeoEngine.Core.GXNet.CDB.Open(designgdbfilesingleline, "SUPER", "");
										if (sourcetbl != null)
										{
											// The design table is written into the matched survey
											// under the returned dataset name, with an unknown
											// coordinate system.
											IxritraDatabaseImport.ImportIxritraSurveyGDBtoGeodatabase(sourcetbl, designdatasetname, new ESRI.ArcGIS.Geometry.UnknownCoordinateSystemClass(), s, "Design Survey");

											if (System.IO.File.Exists(designshpfile))
											{
												// The .prj path sits beside the shapefile and takes
												// its base name. For example, out\grid.shp gives
												// out\grid.prj, made absolute through GetFullPath.
												string prjfile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(designshpfile)),
												string.Format("{0}.prj", System.IO.Path.GetFileNameWithoutExtension(designshpfile)));
												if (System.IO.File.Exists(prjfile))
												{
													// Any old .prj next to the shapefile is removed, and
													// a copy is made of the survey's projection file
													// only when exactly one projection record exists and
													// it reads as a geographic or projected system.
													System.IO.File.Delete(prjfile);
												}

												// Projection records are looked up by the
												// SURVEYPROJECTION type and the survey's ID.
												List<SystemObj> sysobjlist = m_dataSource.GetSystemObjByRef(SystemInfoType.SURVEYPROJECTION.ToString(), s.ID);
												if (sysobjlist.Count == 1)
												{
													// The stored location of that single record becomes
													// tempprjfile, which the finally block also handles.
													tempprjfile = sysobjlist[0].SystemObjectLocation;
													if (System.IO.File.Exists(tempprjfile))
													{
														ESRI.ArcGIS.Geometry.SpatialReferenceEnvironmentClass sre = new ESRI.ArcGIS.Geometry.SpatialReferenceEnvironmentClass();
														// The spatial reference is built from the file's
														// contents so that its kind can be tested before the
														// copy.
														ESRI.ArcGIS.Geometry.ISpatialReference ispatialref = sre.CreateESRISpatialReferenceFromPRJFile(tempprjfile);
														if (ispatialref is ESRI.ArcGIS.Geometry.IGeographicCoordinateSystem || ispatialref is ESRI.ArcGIS.Geometry.IProjectedCoordinateSystem)
														{
															// The copy is allowed to overwrite an existing file.
															System.IO.File.Copy(tempprjfile, prjfile, true);
														}
													}
												}
												// The shapefile is loaded into the map whether or
												// not a .prj was copied beside it.
												Ixritra.Desktop.GXNet.CARCMAP.LoadShape(designshpfile, "", "");
											}
											// This refresh runs only on the overwrite path, after
											// the table opened.
											UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "DesignSurveyDataCommand", s);
										}
									}
								}
								finally
								{
									if (sourcetbl != null)
										sourcetbl.Dispose();

									// The temporary projection file and the design output are
									// deleted in every case, including after an error or when the
									// user declines to overwrite.
									if (System.IO.File.Exists(tempprjfile))
										System.IO.File.Delete(tempprjfile);

									if (System.IO.File.Exists(designgdbfilesingleline))
										System.IO.File.Delete(designgdbfilesingleline);

									DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
								}
								// The break ends the survey loop after the first name match,
								// whether the import ran or was declined.
								break;
							}
						}
					}
				}
			}
			else
			{
				// This message covers both a null workspace and a workspace that holds no
				// projects.
				MessageBox.Show("There are no Geochemistry projects.", "Design Survey Location Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Import ODBC survey data
		/// </summary>
		public static void ImportODBCSurveyData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The ODBC survey dialog works from the resolved survey, which the user may change.
			Ixritra.Geochemistry.GUI.ImportODBCSurveyDataGUI importodbc = new Ixritra.Geochemistry.GUI.ImportODBCSurveyDataGUI(survey);
			// The dataset name is preset before the dialog opens, so the user can keep "Locations"
			// or change it.
			importodbc.DatasetName = "Locations";
			if (importodbc.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			survey = importodbc.CurrentSurvey;
			string importtemplate = importodbc.ImportTemplate;
			string datasetname = importodbc.DatasetName;
			try
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
				importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
				// The data-source argument is empty here as well, and the source details travel in
				// the template.
				IxritraDatabaseImport.ImportODBCSurvey(string.Empty, importtemplate, datasetname, survey);
				UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportODBCSurveyData", survey);
			}
			finally
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
			}
		}

		/// <summary>
		/// Import GDB survey data
		/// </summary>
		public static void ImportGDBSurveyData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			Ixritra.Geochemistry.GUI.ImportGDBSurveyDataGUI importgdb = new Ixritra.Geochemistry.GUI.ImportGDBSurveyDataGUI(survey);
			// This dialog is preset to "Locations" before it opens, as the ODBC survey dialog is.
			importgdb.DatasetName = "Locations";
			if (importgdb.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			survey = importgdb.CurrentSurvey;
			string importtemplate = importgdb.ImportTemplate;
			string datasetname = importgdb.DatasetName;
			// The picked dataset is read only after OK. A cancelled dialog returned earlier,
			// before any COM reference was taken.
			ESRI.ArcGIS.Geodatabase.IDataset pdataset = importgdb.GetDataset();
			IntPtr pUnk = IntPtr.Zero;

			try
			{
				// GetIUnknownForObject adds a COM reference, and the finally block balances it
				// with Marshal.Release. The pointer is cut down to 32 bits by ToInt32.
				pUnk = Marshal.GetIUnknownForObject(pdataset);
				using (Ixritra.Desktop.GXNet.CARCDB gdb = Ixritra.Desktop.GXNet.CARCDB.FromIUnknown(pUnk.ToInt32()))
				{
					try
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
						importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
						// The GX wrapper of the picked dataset is the import source. It is
						// disposed before the IUnknown reference is released.
						IxritraDatabaseImport.ImportFCTableSurvey(gdb, importtemplate, datasetname, survey);
						UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportGeodatabaseSurveyData", survey);
					}
					finally
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
					}
				}
			}
			finally
			{
				// Release RCW
				if (pUnk != IntPtr.Zero)
					Marshal.Release(pUnk);
			}
		}

		/// <summary>
		///  Import geodatabase survey data
		/// </summary>
		public static void ImportFCTableSurveyData()
		{
			// Table picking, the empty-map prompt and the Add Data retry follow the same steps as
			// in ImportFCTableAssayData.
			int handle = 0;
			Ixritra.Desktop.GXNet.CARCDB pWorkspace = null;

			try
			{
				// SelTblExGUI sets handle to -1 when the user cancels. It returns a workspace
				// whose Handle is 0 when the map has no XY feature class or table that can be
				// imported.
				pWorkspace = Ixritra.Desktop.GXNet.CARCDB.SelTblExGUI(ref handle);

				if (handle == -1)
				{
					// The result of Cancel is not read here either, and the workspace check below
					// follows.
					GeoEngine.Core.GXNet.CSYS.Cancel();
				}

				if (pWorkspace.Handle == 0)
				{
					DialogResult dr = MessageBox.Show("There is currently no XY Feature Classes or Table data sources loaded in this MXD that can be imported." +
						"\r\n\r\nDou you want to add data to the MXD at this time?", "Geochemistry Data Import", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
					if (dr == DialogResult.No)
					{
						GeoEngine.Core.GXNet.CSYS.Cancel();
					}
					else
					{
						ArcGIS.ArcMapUI.AddDataDialogClass addData = new ESRI.ArcGIS.ArcMapUI.AddDataDialogClass();
						ArcGIS.ArcMapUI.IMxDocument pMxDoc = (ArcGIS.ArcMapUI.IMxDocument)GetCurrentArcMapApplication().Document;
						ArcGIS.Carto.IMap map = pMxDoc.FocusMap;
						addData.Document = pMxDoc;
						addData.Map = map;

						bool success = false;
						addData.Show(0, ref success);
						if (!success)
						{
							GeoEngine.Core.GXNet.CSYS.Cancel();
						}

						// The picker is run again after data is added, and this result replaces
						// the first workspace.
						pWorkspace = Ixritra.Desktop.GXNet.CARCDB.SelTblExGUI(ref handle);

						// A second cancel or an empty result leads to Cancel again, and the second
						// case also shows an error box first.
						if (handle == -1)
						{
							GeoEngine.Core.GXNet.CSYS.Cancel();
						}
						else if (pWorkspace.Handle == 0)
						{
							MessageBox.Show("No XY Feature Classes or Table data sources found for import.", "Geochemistry Data Import",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							GeoEngine.Core.GXNet.CSYS.Cancel();
						}
					}
				}

				Survey survey = GetCurrentSurvey();
				if (survey == null)
					return;

				Ixritra.Geochemistry.GUI.ImportFCTableSurveyDataGUI importfctable = new Ixritra.Geochemistry.GUI.ImportFCTableSurveyDataGUI(survey);
				// "Locations" is preset as the dataset name for this survey import too.
				importfctable.DatasetName = "Locations";
				if (importfctable.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				survey = importfctable.CurrentSurvey;
				string importtemplate = importfctable.ImportTemplate;
				string datasetname = importfctable.DatasetName;

				try
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
					// The picker's workspace is the import source. It is disposed in the outer
					// finally.
					IxritraDatabaseImport.ImportFCTableSurvey(pWorkspace, importtemplate, datasetname, survey);
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportFCTableSurveyData", survey);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
			finally
			{
				// Release RCW
				if (pWorkspace != null)
					pWorkspace.Dispose();
			}
		}

		/// <summary>
		/// Import Excel survey data
		/// </summary>
		public static void ImportExcelSurveyData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The Excel survey import reuses the ASCII survey dialog, switched to Excel mode, and
			// takes an "i4" template.
			Ixritra.Geochemistry.GUI.ImportASCIISurveyDataGUI importascii = new Ixritra.Geochemistry.GUI.ImportASCIISurveyDataGUI(survey);
			importascii.SetupExcelImport();
			if (importascii.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			survey = importascii.CurrentSurvey;
			string importdatasource = importascii.ImportDataSource;
			string importtemplate = importascii.ImportTemplate;
			string datasetname = importascii.DatasetName;

			try
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
				importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
				IxritraDatabaseImport.ImportExcelSurvey(importdatasource, importtemplate, datasetname, survey);
				UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportExcelSurveyData", survey);
			}
			finally
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
			}
		}

		/// <summary>
		/// Import Access survey data
		/// </summary>
		public static void ImportAccessSurveyData()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			Ixritra.Geochemistry.GUI.ImportASCIISurveyDataGUI importascii = new Ixritra.Geochemistry.GUI.ImportASCIISurveyDataGUI(survey);
			// The Access survey import reuses the ASCII survey dialog in Access mode, with the
			// same "i4" template handling as Excel.
			importascii.SetupAccessImport();
			if (importascii.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			survey = importascii.CurrentSurvey;
			string importdatasource = importascii.ImportDataSource;
			string importtemplate = importascii.ImportTemplate;
			string datasetname = importascii.DatasetName;

			try
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
				importtemplate = SetupTemplateDirectoryAndExtension(importtemplate, "i4");
				IxritraDatabaseImport.ImportAccessSurvey(importdatasource, importtemplate, datasetname, survey);
				UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportAccessSurveyData", survey);
			}
			finally
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
			}
		}

		/// <summary>
		/// Import Acquire Point Data
		/// </summary>
		public static void ImportAcquirePoint()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// acQuire point imports read a template, dataset and batch info from the dialog, but
			// no data-source path.
			Ixritra.Geochemistry.GUI.ImportacQuirePointDataGUI importacquirepoint = new Ixritra.Geochemistry.GUI.ImportacQuirePointDataGUI(survey);
			if (importacquirepoint.ShowDialog() == DialogResult.OK)
			{
				survey = importacquirepoint.CurrentSurvey;
				string importtemplate = importacquirepoint.ImportTemplate;
				string datasetname = importacquirepoint.DatasetName;
				Ixritra.Geochemistry.Objects.BatchObj bo = importacquirepoint.BatchInfo;
				bo.SampleSurvey = survey;

				try
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
					// The template is passed exactly as the dialog returned it, because
					// SetupTemplateDirectoryAndExtension is not applied on this path.
					IxritraDatabaseImport.ImportAcquirePointData(importtemplate, datasetname, bo, survey);
					UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportAcquirePoint", survey);
				}
				finally
				{
					DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
				}
			}
		}

		/// <summary>
		/// Import Drillhole Data
		/// </summary>
		public static void ImportDrillhole()
		{
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			// The drillhole dialog supplies the survey, dataset name and batch info. The import
			// itself runs in ImportFromDrillHole.
			Ixritra.Geochemistry.GUI.ImportDrillholeDataGUI importdh = new Ixritra.Geochemistry.GUI.ImportDrillholeDataGUI(survey);
			if (importdh.ShowDialog() == DialogResult.OK)
			{
				survey = importdh.CurrentSurvey;
				string datasetname = importdh.DatasetName;
				Ixritra.Geochemistry.Objects.BatchObj bo = importdh.BatchInfo;
				bo.SampleSurvey = survey;


				// A GX context for the drillhole import wraps both the import and its refresh.
				using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ImportDrillhole", "V1", 2047, 0, 0))
				{
					try
					{
						// The importer is built before events are turned off. If its constructor
						// throws, the finally still calls ChangeEventState(true).
						Ixritra.GX.Geochem.ImportFromDrillHole importDH = new Ixritra.GX.Geochem.ImportFromDrillHole(survey, bo, datasetname);
                        // Events are turned off inside the try, and the finally always turns them
                        // back on, even when the import constructor throws.
                        DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
						// ImportFromDH returns a DialogResult, and only OK triggers the refresh.
						if (importDH.ImportFromDH() == DialogResult.OK)
						{
							UpdateDataSourceTOCControlView(GetCurrentArcMapApplication(), "ImportDrillhole", survey);
						}
					}
					catch (Exception e)
					{
						// An empty message skips the error box, but the finally still restores
						// events and the using block still disposes the context.
						if (String.IsNullOrEmpty(e.Message))
							return;
						Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "ImportDrillhole failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
					}
					finally
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
					}
				}
			}
		}

		/// <summary>
		/// Edit Batch
		/// </summary>
		/// <param name="m_application"></param>
		public static void EditBatch(ArcGIS.Framework.IApplication m_application)
		{

			// A location set, attribute set or batch node opens the dialog on that node's table.
			// Any other selection, or none, falls through to the generic dialog.
			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
					 || dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
					 || dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
				{
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					Survey cursurvey = ((Survey)dsparent.NodeObject);
					SystemObj so = (SystemObj)dstn.NodeObject;
					// The location handed to BatchGUI is the Name of the node's SystemObj.
					string location = so.Name;

					Ixritra.Geochemistry.GUI.BatchGUI batchGUI = new Ixritra.Geochemistry.GUI.BatchGUI(cursurvey, location);
					batchGUI.ShowDialog();
					return;
				}
			}

			// With null survey and location, the choice of dataset is left to the dialog.
			Ixritra.Geochemistry.GUI.BatchGUI batchGUIDlg = new Ixritra.Geochemistry.GUI.BatchGUI(null, null);
			// Without a fitting node, the dialog opens only when it offers at least one dataset.
			if (batchGUIDlg.cbDataset.Items.Count > 0)
			{
				batchGUIDlg.ShowDialog();
				return;
			}
		}

		/// <summary>
		/// Main methods of Merge Data
		/// </summary>
		/// <param name="m_application"></param>
		public static void MergeData(ArcGIS.Framework.IApplication m_application)
		{
			// Merge needs a survey, and GetCurrentSurvey may first offer to create one.
			Survey survey = GetCurrentSurvey();
			if (survey == null)
				return;

			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("MergeDataGUI", "V1", 2047, 0, 0))
			{
				try
				{
					try
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
						// The merge dialog is built and shown while events are off, and the
						// refresh runs before the inner finally turns them back on.
						Ixritra.Geochemistry.GUI.MergeDataGUI mergeGUI = new Ixritra.Geochemistry.GUI.MergeDataGUI(survey);
						if (mergeGUI.ShowDialog() == DialogResult.OK)
						{
							UpdateDataSourceTOCControlView(m_application, "mergedata", survey);
						}
					}
					finally
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
					}
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Merging survey and assay data failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Main methods of levelling data
		/// </summary>
		/// <param name="m_application"></param>
		public static void LevelData(ArcGIS.Framework.IApplication m_application)
		{
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("LevelDataGUI", "V1", 2047, 0, 0))
			{
				try
				{
					// survey stays null and tablename stays empty unless a location set, attribute
					// set or batch node is selected. The level dialog then opens with those
					// defaults.
					Survey survey = null;
					string tablename = string.Empty;

					DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
					if (dstn != null)
					{
						if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
							|| dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
							|| dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
						{
							DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
							survey = ((Survey)dsparent.NodeObject);
							SystemObj so = (SystemObj)dstn.NodeObject;
							tablename = so.Name;
						}
					}

					try
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
						Ixritra.Geochemistry.GUI.LevelDataGUI levelGUI = new Ixritra.Geochemistry.GUI.LevelDataGUI(survey, tablename);
						if (levelGUI.ShowDialog() == DialogResult.OK)
						{
							// The "leveldata" refresh passes the survey from the tree, which may
							// be null.
							UpdateDataSourceTOCControlView(m_application, "leveldata", survey);
						}
					}
					finally
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
					}
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Levelling assay data failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Extract standard data
		/// </summary>
		/// <param name="m_application"></param>
		public static void ExtractStandard(ArcGIS.Framework.IApplication m_application)
		{
			// Only an attribute-set node supplies survey and position. With any other selection,
			// the extract dialog opens with null and an empty string.
			Survey survey = null;
			string position = string.Empty;
			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				if (dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet)
				{
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					survey = ((Survey)dsparent.NodeObject);
					SystemObj so = (SystemObj)dstn.NodeObject;
					position = so.Name;
				}
			}

			try
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
				// SystemInfoType.STANDARD selects standards. ExtractDuplicate builds the same
				// dialog with DUPLICATE.
				Ixritra.Geochemistry.GUI.QAQCExtractGUI qaqcGUI = new Ixritra.Geochemistry.GUI.QAQCExtractGUI(survey, position, SystemInfoType.STANDARD);
				// When there are no datasets, the method returns early, and the finally still
				// turns events back on.
				if (qaqcGUI.cbDataset.Items.Count == 0)
					return;
				if (qaqcGUI.ShowDialog() == DialogResult.OK)
				{
					// The refresh uses the survey chosen in the dialog, not the one from the tree.
					UpdateDataSourceTOCControlView(m_application, "extractstandard", qaqcGUI.CurrentSurvey);
				}
			}
			finally
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
			}
		}

		/// <summary>
		/// Display standard data
		/// </summary>
		/// <param name="m_application"></param>
		public static void DisplayStandard(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string position = string.Empty;
			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				if (dstn.NodeType == DataSourceTreeNodeType.OP_DisplayedStandard)
				{
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					survey = ((Survey)dsparent.NodeObject);
					SystemObj so = (SystemObj)dstn.NodeObject;
					// For a displayed-standard node, the position comes from the object's Value,
					// not its Name as in the extract commands.
					position = so.Value;
				}
			}

			// The flag stays true while the report asks to go back, and it becomes false only on
			// OK without Back.
			bool writeStandardIntoSummaryPageForFirstTime = true;
			// The dialog is built before the check so that its survey list can be tested. An empty
			// list means no standards have been extracted yet.
			Ixritra.Geochemistry.GUI.StandardGUI standardGUI = new Ixritra.Geochemistry.GUI.StandardGUI(survey, position);
			if (standardGUI.cbSurvey.Items.Count == 0)
			{
				string info = "No Standards are available for display.\n\r";
				info += "Select \"Extract Standards\" to prepare standards for display.";
				MessageBox.Show(info, "Display Standards", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The loop goes on while the report returns Back, reopening the standard dialog.
			// Cancelling either dialog ends the method.
			while (writeStandardIntoSummaryPageForFirstTime)
			{
				if (standardGUI.ShowDialog() == DialogResult.OK)
				{
					// A fresh report is built on each pass with the tree's survey and position,
					// then overwritten with the values picked in the standard dialog.
					Ixritra.Geochemistry.GUI.QAQCReportGUI reportGUI = new Ixritra.Geochemistry.GUI.QAQCReportGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, position, SystemInfoType.STANDARD);
					reportGUI.Title = standardGUI.Title;
					reportGUI.CurrentSurvey = standardGUI.CurrentSurvey;
					reportGUI.CurrentTable = standardGUI.CurrentTable;
					reportGUI.CurrentStandard = standardGUI.CurrentStandard;
					reportGUI.AssaySet = standardGUI.AssaySet;
					reportGUI.IsStandardDeviation = standardGUI.IsStandardDeviation;
					reportGUI.StandardDeviation = standardGUI.StandardDeviation;
					// UpdateView runs after every setting is copied, so the report reflects them.
					reportGUI.UpdateView();
					try
					{
						// Events are off only while the report dialog is open, not while the
						// standard dialog is open.
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
						if (reportGUI.ShowDialog() == DialogResult.OK)
						{
							if (!reportGUI.IsBack)
							{
								writeStandardIntoSummaryPageForFirstTime = false;

								// Only a checked Save box leads to a refresh.
								if (reportGUI.chkSave.Checked)
								{
									UpdateDataSourceTOCControlView(m_application, "displaystandard", reportGUI.CurrentSurvey);
								}
							}
						}
						else return;
					}
					finally
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
					}
				}
				else return;
			}
		}

		/// <summary>
		/// Extract duplicate data
		/// </summary>
		/// <param name="m_application"></param>
		public static void ExtractDuplicate(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string position = string.Empty;
			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				if (dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet)
				{
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					survey = ((Survey)dsparent.NodeObject);
					SystemObj so = (SystemObj)dstn.NodeObject;
					position = so.Name;
				}
			}

			try
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
				// This follows the same flow as ExtractStandard, with the DUPLICATE type.
				Ixritra.Geochemistry.GUI.QAQCExtractGUI qaqcGUI = new Ixritra.Geochemistry.GUI.QAQCExtractGUI(survey, position, SystemInfoType.DUPLICATE);
				if (qaqcGUI.cbDataset.Items.Count == 0)
					return;

				if (qaqcGUI.ShowDialog() == DialogResult.OK)
				{
					UpdateDataSourceTOCControlView(m_application, "extractduplicate", qaqcGUI.CurrentSurvey);
				}
			}
			finally
			{
				DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
			}
		}

		/// <summary>
		/// Display duplicate data
		/// </summary>
		/// <param name="m_application"></param>
		public static void DisplayDuplicate(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string position = string.Empty;
			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				// Displayed-duplicate nodes take their position from Value, as displayed-standard
				// nodes do.
				if (dstn.NodeType == DataSourceTreeNodeType.OP_DisplayedDuplicate)
				{
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					survey = ((Survey)dsparent.NodeObject);
					SystemObj so = (SystemObj)dstn.NodeObject;
					position = so.Value;
				}
			}

			bool writeDuplicateIntoSummaryPageForFirstTime = true;
			// An empty survey list means no duplicates have been extracted yet, and only the
			// information message is shown.
			Ixritra.Geochemistry.GUI.DuplicateGUI duplicateGUI = new Ixritra.Geochemistry.GUI.DuplicateGUI(survey, position);
			if (duplicateGUI.cbSurvey.Items.Count == 0)
			{
				string info = "No Duplicates are available for display.\n\r";
				info += "Select \"Extract Duplicates\" to prepare duplicates for display.";
				MessageBox.Show(info, "Display Duplicates", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The loop goes on while the report returns Back. Cancelling either dialog ends the
			// method.
			while (writeDuplicateIntoSummaryPageForFirstTime)
			{
				if (duplicateGUI.ShowDialog() == DialogResult.OK)
				{
					// This report takes an error tolerance from the duplicate dialog in place of
					// the standard-deviation settings used for standards.
					Ixritra.Geochemistry.GUI.QAQCReportGUI reportGUI = new Ixritra.Geochemistry.GUI.QAQCReportGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, position, SystemInfoType.DUPLICATE);
					reportGUI.Title = duplicateGUI.Title;
					reportGUI.CurrentSurvey = duplicateGUI.CurrentSurvey;
					reportGUI.CurrentTable = duplicateGUI.CurrentTable;
					reportGUI.AssaySet = duplicateGUI.AssaySet;
					reportGUI.DuplicateErrorTolerance = duplicateGUI.ErrorTolerance;
					reportGUI.UpdateView();
					try
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(false);
						if (reportGUI.ShowDialog() == DialogResult.OK)
						{
							if (!reportGUI.IsBack)
							{
								writeDuplicateIntoSummaryPageForFirstTime = false;

								if (reportGUI.chkSave.Checked)
								{
									// The "displayduplicate" refresh follows only when the Save
									// box is checked and the report did not return Back.
									UpdateDataSourceTOCControlView(m_application, "displayduplicate", reportGUI.CurrentSurvey);
								}
							}
						}
						else return;
					}
					finally
					{
						DataSourceFactory.GetDataSourceWorkspace().ChangeEventState(true);
					}
				}
				else return;
			}
		}

		/// <summary>
		/// Main methods of edit assay atributes
		/// </summary>
		/// <param name="m_application"></param>
		public static void EditAssayAttributes(ArcGIS.Framework.IApplication m_application)
		{
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("EditAssayAttributesGUI", "V1", 2047, 0, 0))
			{
				try
				{
					Survey survey = null;
					string tablename = string.Empty;

					DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
					if (dstn != null)
					{
						if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
						{
							DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
							survey = ((Survey)dsparent.NodeObject);
							SystemObj so = (SystemObj)dstn.NodeObject;
							tablename = so.Name;
						}
					}

					// An empty dataset list ends the command before any dialog is shown.
					Ixritra.Geochemistry.GUI.AssayAttributeChoiceGUI assayAttributeChoiceGUI = new Ixritra.Geochemistry.GUI.AssayAttributeChoiceGUI(survey, tablename);
					if (assayAttributeChoiceGUI.cbDataset.Items.Count == 0)
						return;

					// One attribute dialog object is reused on every individual pass, and LoadData
					// reloads it each time.
					Ixritra.Geochemistry.GUI.AssayAttributeGUI assayAttributeGUI = new Ixritra.Geochemistry.GUI.AssayAttributeGUI(survey, tablename);

					// No tree refresh follows either path, whatever the dialogs return.
					bool NotShowAssayAttributeGUIAgain = true;

					// The choice dialog is shown again each time the next dialog returns Back.
					// Cancel ends the method.
					while (NotShowAssayAttributeGUIAgain)
					{
						if (assayAttributeChoiceGUI.ShowDialog() == DialogResult.OK)
						{
							// IsIndividually chooses between AssayAttributeGUI and
							// AssayAttributeBatchGUI for this pass.
							if (assayAttributeChoiceGUI.IsIndividually)
							{
								// This batch dialog is created in the individual path but is not
								// used there.
								Ixritra.Geochemistry.GUI.AssayAttributeBatchGUI batchGUI = new Ixritra.Geochemistry.GUI.AssayAttributeBatchGUI(survey, tablename);
								assayAttributeGUI.CurrentSurvey = assayAttributeChoiceGUI.CurrentSurvey;
								assayAttributeGUI.CurrentTable = assayAttributeChoiceGUI.CurrentTable;
								assayAttributeGUI.AssaySet = assayAttributeChoiceGUI.AssaySet;
								assayAttributeGUI.LoadData();
								assayAttributeGUI.UpdateView();
								if (assayAttributeGUI.ShowDialog() == DialogResult.OK)
								{
									// continue goes back to the top of the loop and shows the
									// choice dialog again.
									if (assayAttributeGUI.IsBack)
										continue;
									else
										NotShowAssayAttributeGUIAgain = false;
								}
								else return;
							}
							else
							{
								// A new batch dialog is built on each batch pass and filled from
								// the choice dialog.
								Ixritra.Geochemistry.GUI.AssayAttributeBatchGUI batchGUI = new Ixritra.Geochemistry.GUI.AssayAttributeBatchGUI(survey, tablename);
								batchGUI.CurrentSurvey = assayAttributeChoiceGUI.CurrentSurvey;
								batchGUI.CurrentTable = assayAttributeChoiceGUI.CurrentTable;
								batchGUI.AssaySet = assayAttributeChoiceGUI.AssaySet;
								batchGUI.LoadData();
								batchGUI.UpdateView();
								if (batchGUI.ShowDialog() == DialogResult.OK)
								{
									if (batchGUI.IsBack)
										continue;
									else
										NotShowAssayAttributeGUIAgain = false;
								}
								else return;
							}
						}
						else return;
					}
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Edit assay attributes failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Main methods of view assay atributes
		/// </summary>
		/// <param name="m_application"></param>
		public static void ViewAssayAttributes(ArcGIS.Framework.IApplication m_application)
		{
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ViewAssayAttributeGUI", "V1", 2047, 0, 0))
			{
				try
				{
					Survey survey = null;
					string tablename = string.Empty;

					DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
					if (dstn != null)
					{
						if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
							|| dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
							|| dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
						{
							DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
							survey = ((Survey)dsparent.NodeObject);
							SystemObj so = (SystemObj)dstn.NodeObject;
							tablename = so.Name;
						}
					}

					// Viewing uses its own choice dialog, and an empty dataset list ends the
					// command.
					Ixritra.Geochemistry.GUI.AssayAttributeViewChoiceGUI assayAttributeViewChoiceGUI = new Ixritra.Geochemistry.GUI.AssayAttributeViewChoiceGUI(survey, tablename);
					if (assayAttributeViewChoiceGUI.cbDataset.Items.Count == 0)
						return;

					bool NotShowAssayAttributeGUIAgain = true;

					while (NotShowAssayAttributeGUIAgain)
					{
						if (assayAttributeViewChoiceGUI.ShowDialog() == DialogResult.OK)
						{
							// A new attribute dialog is built on each pass from the survey and
							// table chosen in the view choice dialog.
							Ixritra.Geochemistry.GUI.AssayAttributeGUI assayAttributeGUI = new Ixritra.Geochemistry.GUI.AssayAttributeGUI(assayAttributeViewChoiceGUI.CurrentSurvey, assayAttributeViewChoiceGUI.CurrentTable);
							assayAttributeGUI.LoadData();
							assayAttributeGUI.UpdateView();
							// ReadOnlyState is set after LoadData and UpdateView and before the
							// dialog opens.
							assayAttributeGUI.ReadOnlyState = true;
							if (assayAttributeGUI.ShowDialog() == DialogResult.OK)
							{
								if (assayAttributeGUI.IsBack)
									continue;
								else
									NotShowAssayAttributeGUIAgain = false;
							}
							else
								return;
						}
						else
							return;
					}
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "View assay attributes failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Opens the assay-attribute import dialog for the survey and table of a selected
		/// location-set, attribute-set or batch node, or with null and an empty string otherwise.
		/// The dialog result is not read and no refresh follows.
		/// </summary>
		internal static void ImportAssayAttributes(ArcGIS.Framework.IApplication m_application)
		{
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ImportAssayAttributeGUI", "V1", 2047, 0, 0))
			{
				try
				{
					Survey survey = null;
					string tablename = string.Empty;

					DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
					if (dstn != null)
					{
						if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
						{
							DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
							survey = ((Survey)dsparent.NodeObject);
							SystemObj so = (SystemObj)dstn.NodeObject;
							tablename = so.Name;
						}
					}

					Ixritra.Geochemistry.GUI.ImportAssayAttributeGUI importassayattributeGUI = new Ixritra.Geochemistry.GUI.ImportAssayAttributeGUI(survey, tablename);
					importassayattributeGUI.ShowDialog();
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Import assay attributes failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Opens the assay-attribute export dialog, seeded the same way as ImportAssayAttributes.
		/// The dialog result is not read.
		/// </summary>
		public static void ExportAssayAttributes(ArcGIS.Framework.IApplication m_application)
		{
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("ExportAssayAttributeGUI", "V1", 2047, 0, 0))
			{
				try
				{
					Survey survey = null;
					string tablename = string.Empty;

					DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
					if (dstn != null)
					{
						if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
						{
							DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
							survey = ((Survey)dsparent.NodeObject);
							SystemObj so = (SystemObj)dstn.NodeObject;
							tablename = so.Name;
						}
					}

					Ixritra.Geochemistry.GUI.ExportAssayAttributeGUI exportassayattributeGUI = new Ixritra.Geochemistry.GUI.ExportAssayAttributeGUI(survey, tablename);
					exportassayattributeGUI.ShowDialog();
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Export assay attributes failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Statiscal Analysis
		/// </summary>
		/// <param name="m_application"></param>
		public static void SummaryStatistics(ArcGIS.Framework.IApplication m_application)
		{
			// description carries the selected node's table name into the choice dialog.
			Survey survey = null;
			string tablename = string.Empty;
			string description = string.Empty;

			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
					 || dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
					 || dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
				{
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					survey = ((Survey)dsparent.NodeObject);
					SystemObj so = (SystemObj)dstn.NodeObject;

					// The node type decides which set of system objects is searched.
					List<SystemObj> sylist11 = GetSystemObjectsOfTreeNode(survey, dstn);
					foreach (var s in sylist11)
					{
						// A match sets description to the name that already matched, so
						// description equals the node's Name when that name is listed, and stays
						// empty otherwise.
						if (s.Name.Equals(so.Name))
						{
							description = s.Name;
							break;
						}
					}
				}
			}

			bool showChoiceAgain = true;
			// The choice dialog is built once and shown again on every Back pass.
			Ixritra.Geochemistry.GUI.Analysis.AssayChoiceGUI choiceGUI = new Ixritra.Geochemistry.GUI.Analysis.AssayChoiceGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, description);
			if (choiceGUI.cbDataset.Items.Count == 0)
				return;

			while (showChoiceAgain)
			{
				if (choiceGUI.ShowDialog() != DialogResult.OK)
					return;

				string selectedfield = choiceGUI.SelectedField;
				bool useSelectedData = choiceGUI.IsSelectedData;
				// The survey and table picked in the dialog replace the tree values for this pass.
				survey = choiceGUI.CurrentSurvey;
				tablename = choiceGUI.CurrentTable;
				// Both lists start empty on each pass, so values from an earlier pass never mix
				// in.
				List<double> alist = new List<double>();
				List<int> selectedObjectIdList = new List<int>();

				// When the chosen table is missing, the method ends without showing the
				// statistics.
				if (!DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
					return;

				bool bIsGFATable = false;
				string tableDesc = string.Empty;
				// A table listed as a survey table is read from its feature layer. Any other table
				// is read as a standalone table.
				List<SystemObj> storedSystemObjs = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SURVEYTABLE.ToString(), survey.ID);
				foreach (var so in storedSystemObjs)
				{
					if (so.Name.Equals(tablename))
					{
						bIsGFATable = true;
						tableDesc = so.Description;
						break;
					}
				}

				if (bIsGFATable == false)
				{
					// LoadTable is called before FindTable looks for the table in the map.
					ConfigurationUtil.LoadTable(m_application, tablename);

					if (useSelectedData == true)
					{
						// FindTable gets the data source's feature workspace along with the table
						// name.
						ESRI.ArcGIS.Carto.IStandaloneTable istandalonetable = ConfigurationUtil.FindTable(m_application, tablename,
						(ESRI.ArcGIS.Geodatabase.IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
						if (istandalonetable != null)
						{
							ESRI.ArcGIS.Geodatabase.ITable pTable = istandalonetable.Table;
							ESRI.ArcGIS.Carto.ITableSelection itableselection = istandalonetable as ESRI.ArcGIS.Carto.ITableSelection;
							if (itableselection != null)
							{
								ESRI.ArcGIS.Geodatabase.ISelectionSet selectionSet = itableselection.SelectionSet;
								ESRI.ArcGIS.Geodatabase.IEnumIDs selectionEnumId = selectionSet.IDs;
								int _fid = selectionEnumId.Next();
								// The selection IDs end with -1. Each selected row is then found
								// by a full scan that compares its "objectid" with the list.
								while (_fid != -1)
								{
									selectedObjectIdList.Add(_fid);
									_fid = selectionEnumId.Next();
								}

								ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new ESRI.ArcGIS.Geodatabase.QueryFilter();
								queryFilter.WhereClause = "";
								// This cursor is non-recycling and its where clause is empty, so
								// every row of the table is visited.
								ESRI.ArcGIS.Geodatabase.ICursor pCursor = pTable.Search(queryFilter, false);
								ESRI.ArcGIS.Geodatabase.IRow pRow = pCursor.NextRow();
								int pRowCount = 0;
								while (pRow != null)
								{
									pRowCount = 0;
									// The index of the objectid field is looked up again for each
									// row.
									pRowCount = pTable.FindField("objectid");
									int objectid = (int)pRow.get_Value(pRowCount);
									// With IDs 3 and 7 selected, only rows whose objectid is 3 or
									// 7 add a value. Contains scans the whole list, so each row
									// costs one pass over the selection.
									if (selectedObjectIdList.Contains(objectid))
									{
										pRowCount = pTable.FindField(selectedfield);
										// The chosen field is unboxed straight to double, so a
										// null value or a value of another type throws.
										double datavalue = (double)pRow.get_Value(pRowCount);
										alist.Add(datavalue);
									}
									pRow = pCursor.NextRow();
								}
								// The cursor's COM wrapper is released once the scan has finished.
								if (System.Runtime.InteropServices.Marshal.IsComObject(pCursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pCursor);
							}
						}
					}

					// When nothing is selected or read, the whole channel is used instead.
					if (alist.Count == 0)
					{
						alist = DataSourceFactory.GetDataSourceWorkspace().GetAssayChannel(tablename, selectedfield);
					}

					// The values are wrapped in a DataAnalysisObj and handed to the statistics
					// dialog together with the field name.
					Ixritra.Geochemistry.GUI.Analysis.SummaryStatisticsGUI statisticsGUI = new Ixritra.Geochemistry.GUI.Analysis.SummaryStatisticsGUI(selectedfield, new Ixritra.Geochemistry.Objects.Model.DataAnalysisObj(alist));

					// OK without Back ends the loop, and OK with Back shows the choice dialog
					// again. Any other result ends the method.
					if (statisticsGUI.ShowDialog() == DialogResult.OK)
					{
						if (!statisticsGUI.IsBack)
							showChoiceAgain = false;
					}
					else return;
				}
				else
				{
					// Survey tables are looked up as feature layers in the map rather than as
					// standalone tables.
					ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = ConfigurationUtil.FindIFeatureLayer(m_application, tablename,
					(ESRI.ArcGIS.Geodatabase.IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
					if (ifeaturelayer == null)
					{
						// A missing layer is created from the table name and the description
						// stored with the survey table.
						ConfigurationUtil.CreateFeatureLayer(m_application, tablename, tableDesc);
					}

					if (useSelectedData == true)
					{
						// When the layer is missing, it is created, but ifeaturelayer stays null,
						// so the selection is skipped and the whole channel is used.
						ESRI.ArcGIS.Carto.IFeatureSelection ifeatureselection = ifeaturelayer as ESRI.ArcGIS.Carto.IFeatureSelection;
						if (ifeatureselection != null)
						{
							ESRI.ArcGIS.Geodatabase.ISelectionSet selectionSet = ifeatureselection.SelectionSet;
							ESRI.ArcGIS.Geodatabase.IEnumIDs selectionEnumId = selectionSet.IDs;
							int _fid = selectionEnumId.Next();
							while (_fid != -1)
							{
								selectedObjectIdList.Add(_fid);
								_fid = selectionEnumId.Next();
							}

							ESRI.ArcGIS.Geodatabase.IQueryFilter queryFilter = new ESRI.ArcGIS.Geodatabase.QueryFilter();
							queryFilter.WhereClause = "";
							// A recycling cursor is used, so each feature is read in full before
							// the next call to NextFeature.
							ESRI.ArcGIS.Geodatabase.IFeatureCursor featurecursor = ifeaturelayer.Search(queryFilter, true);
							ESRI.ArcGIS.Geodatabase.IFeature pFeature = featurecursor.NextFeature();
							int pFeatureCount = 0;
							while (pFeature != null)
							{
								pFeatureCount = 0;
								// FindField is called on the cursor here, while the table branch
								// calls it on the table.
								pFeatureCount = featurecursor.FindField("objectid");
								int objectid = (int)pFeature.get_Value(pFeatureCount);
								if (selectedObjectIdList.Contains(objectid))
								{
									pFeatureCount = featurecursor.FindField(selectedfield);
									double datavalue = (double)pFeature.get_Value(pFeatureCount);
									alist.Add(datavalue);
								}
								pFeature = featurecursor.NextFeature();
							}
							if (System.Runtime.InteropServices.Marshal.IsComObject(featurecursor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(featurecursor);
						}
					}

					if (alist.Count == 0)
					{
						// The same whole-channel fallback applies as in the table branch.
						alist = DataSourceFactory.GetDataSourceWorkspace().GetAssayChannel(tablename, selectedfield);
					}

					Ixritra.Geochemistry.GUI.Analysis.SummaryStatisticsGUI statisticsGUI = new Ixritra.Geochemistry.GUI.Analysis.SummaryStatisticsGUI(selectedfield, new Ixritra.Geochemistry.Objects.Model.DataAnalysisObj(alist));

					if (statisticsGUI.ShowDialog() == DialogResult.OK)
					{
						if (!statisticsGUI.IsBack)
							showChoiceAgain = false;
					}
					else return;
				}
			}
		}

		/// <summary>
		/// Main methods of saving statistics on map
		/// </summary>
		/// <param name="m_application"></param>
		public static void SaveStatistics(ArcGIS.Framework.IApplication m_application)
		{
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("SaveStatisticsGUI", "V1", 2047, 0, 0))
			{
				try
				{
					// survey and tablename stay null and empty when no fitting node is selected.
					Survey survey = null;
					string tablename = string.Empty;

					DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
					if (dstn != null)
					{
						if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
							 || dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
						{
							DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
							survey = ((Survey)dsparent.NodeObject);
							SystemObj so = (SystemObj)dstn.NodeObject;
							// The node's system objects are searched for the entry whose Name
							// equals the node's own.
							List<SystemObj> sylist11 = GetSystemObjectsOfTreeNode(survey, dstn);
							foreach (var s in sylist11)
							{
								if (s.Name.Equals(so.Name))
								{
									tablename = s.Name;
									// A table missing from the workspace ends the command
									// silently, without the catch being involved.
									if (!DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
										return;

									// Non-batch nodes load the table. Batch nodes, whose objects
									// come from the SURVEYTABLE list, get a feature layer created
									// when the map lacks one.
									if (dstn.NodeType != DataSourceTreeNodeType.OP_Batch)
									{
										ConfigurationUtil.LoadTable(m_application, tablename);
									}
									else
									{
										ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = ConfigurationUtil.FindIFeatureLayer(m_application, tablename,
											(ESRI.ArcGIS.Geodatabase.IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
										if (ifeaturelayer == null)
										{
											ConfigurationUtil.CreateFeatureLayer(m_application, tablename, s.Description);
										}
									}
									break;
								}
							}
						}
					}

					// The null last argument is passed as it stands.
					Ixritra.Geochemistry.GUI.Analysis.SaveStatisticsGUI saveStatisticsGUI = new Ixritra.Geochemistry.GUI.Analysis.SaveStatisticsGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, null);
					// An empty dataset list ends the command without showing the dialog.
					if (saveStatisticsGUI.cbDataset.Items.Count == 0)
						return;
					// The dialog result is not read and no refresh follows.
					saveStatisticsGUI.ShowDialog();
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Save statistics failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Main methods of saving and ploting statistics on map
		/// </summary>
		/// <param name="m_application"></param>
		public static void PlotAttributesAndStatistics(ArcGIS.Framework.IApplication m_application)
		{
			using (Ixritra.Desktop.GXNet.CGX_NET x = new Ixritra.Desktop.GXNet.CGX_NET("PlotAttributesAndStatisticsGUI", "V1", 2047, 0, 0))
			{
				try
				{
					Survey survey = null;
					string tablename = string.Empty;

					DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
					if (dstn != null)
					{
						if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
							|| dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
							|| dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
						{
							DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
							survey = ((Survey)dsparent.NodeObject);
							SystemObj so = (SystemObj)dstn.NodeObject;
							List<SystemObj> sylist11 = GetSystemObjectsOfTreeNode(survey, dstn);
							foreach (var s in sylist11)
							{
								if (s.Name.Equals(so.Name))
								{
									tablename = s.Name;
									if (!DataSourceFactory.GetDataSourceWorkspace().HasTable(tablename))
										return;

									if (dstn.NodeType != DataSourceTreeNodeType.OP_Batch)
									{
										ConfigurationUtil.LoadTable(m_application, tablename);
									}
									else
									{
										ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = ConfigurationUtil.FindIFeatureLayer(m_application, tablename,
											(ESRI.ArcGIS.Geodatabase.IWorkspace)DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
										if (ifeaturelayer == null)
										{
											ConfigurationUtil.CreateFeatureLayer(m_application, tablename, s.Description);
										}
									}
									break;
								}
							}
						}
					}

					// Plotting uses the same table preparation as SaveStatistics, and the dialog
					// gets the document, survey and table.
					Ixritra.Geochemistry.GUI.Analysis.PlotAttributesAndStatisticsGUI plotAttributesGUI = new Ixritra.Geochemistry.GUI.Analysis.PlotAttributesAndStatisticsGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename);
					if (plotAttributesGUI.cbDataset.Items.Count == 0)
						return;
					plotAttributesGUI.ShowDialog();
				}
				catch (Exception e)
				{
					if (String.IsNullOrEmpty(e.Message))
						return;
					Ixritra.Geochemistry.GUI.MessageBoxGUI.Show(null, "Plot attributes and statistics failed.", "", "", e.Message + "\r\n" + e.StackTrace, Ixritra.Geochemistry.GUI.MessageType.Error);
				}
				finally
				{
				}
			}
		}
		#region Data Analysis Methods

		/// <summary>
		/// Get a feature class belonging to which survey
		/// </summary>
		/// <param name="layername"></param>
		/// <returns></returns>
		private static Survey GetFeatureClassSurvey(string layername, out string tablename)
		{
			// This returns the first survey whose system objects include the layer name, ignoring
			// case, and null when none match. The table name is always the layer name.
			Survey survey = null;
			tablename = layername;
			List<Survey> surveylist = DataSourceFactory.GetDataSourceWorkspace().GetAllSurvey();
			foreach (var s in surveylist)
			{
				// GetSystemObjByRefID returns every system object that references the survey's ID,
				// whatever its type.
				List<SystemObj> sylist11 = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefID(s.ID);
				foreach (var si in sylist11)
				{
					if (si.Name.Equals(layername, StringComparison.InvariantCultureIgnoreCase))
					{
						survey = s;
						break;
					}
				}
				if (survey != null)
					break;
			}
			return survey;
		}

		/// <summary>
		/// Returns true when any survey-table system object, from any survey, has exactly the given
		/// name.
		/// </summary>
		private static bool isGFAFeatureClass(string layername)
		{
			List<SystemObj> sylist11 = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefType(SystemInfoType.SURVEYTABLE.ToString());
			foreach (var si in sylist11)
			{
				// Names are matched case-sensitively here, but GetFeatureClassSurvey ignores case.
				if (si.Name.Equals(layername))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Data Analysis with Histogram Chart
		/// </summary>
		/// <param name="m_application"></param>
		public static void HistogramAnalysis(ArcGIS.Framework.IApplication m_application)
		{
			// pFeatureWorkspace stays null unless a feature layer is selected. isFC becomes true
			// only for a survey table in the project workspace.
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			ESRI.ArcGIS.Geodatabase.IFeatureWorkspace pFeatureWorkspace = null;
			bool isFC = false;
			string FCname = string.Empty;

			ArcGIS.ArcMapUI.IMxDocument pMxDoc = (ArcGIS.ArcMapUI.IMxDocument)m_application.Document;
			// Any selection that is not a feature layer, including no selection, skips to the
			// tree-node checks below.
			if (pMxDoc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer)
			{
				//Check the featurelayer is in the mdb of the projetct
				ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = (ESRI.ArcGIS.Carto.IFeatureLayer)pMxDoc.CurrentContentsView.SelectedItem;
				// The feature class's alias name is the name used both for the survey-table test
				// and for the chart.
				FCname = ifeaturelayer.FeatureClass.AliasName;
				ESRI.ArcGIS.Geodatabase.IDataset dataset = (ESRI.ArcGIS.Geodatabase.IDataset)ifeaturelayer.FeatureClass;
				if (dataset != null)
				{
					// The layer's own workspace is kept and passed to each chart constructor that
					// follows, including the survey-table path.
					pFeatureWorkspace = (ESRI.ArcGIS.Geodatabase.IFeatureWorkspace)dataset.Workspace;
					IDataSourceWorkspace dsWorkspace = DataSourceFactory.GetDataSourceWorkspace();
					// A layer from another workspace opens the chart directly. A layer in the
					// project workspace does so only when it is not a survey table.
					if (dsWorkspace != null && !string.IsNullOrEmpty(dataset.Workspace.PathName) && dataset.Workspace.PathName.Equals(dsWorkspace.GeochemSystemSettings.CurrentWorkspaceLocation, StringComparison.InvariantCultureIgnoreCase))
					{
						isFC = isGFAFeatureClass(FCname);
						if (isFC == false)
						{
							// A project layer that is not a survey table gets the name-based
							// constructor, and the chart is shown modeless with ArcMap as its
							// owner.
							Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI analysisGUIX = new Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
							analysisGUIX.Show(new Win32Window(m_application.hWnd));
							// The open form is passed to the extension through SetActiveView, and
							// the method returns while the chart stays open.
							SetActiveView(m_application, analysisGUIX);
							return;
						}
					}
					else
					{
						// Layers from another workspace, layers with an empty path, and the case
						// of a null data-source workspace all take this branch.
						Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI analysisGUIOT = new Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
						analysisGUIOT.Show(new Win32Window(m_application.hWnd));
						SetActiveView(m_application, analysisGUIOT);
						return;
					}
				}
			}

			Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI analysisGUIHole;
			// A selected dataset node opens the chart on that node's table in the project's
			// feature workspace.
			if (IsDrillHoleTreeNode(m_application, out survey, out tablename, out _dataset))
			{
				analysisGUIHole = new Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
				analysisGUIHole.Show(new Win32Window(m_application.hWnd));
				SetActiveView(m_application, analysisGUIHole);
				return;
			}

			// Survey tables in the project are tied to their survey by name. Otherwise the
			// selected tree node is used, and it may give no survey.
			if (isFC)
			{
				survey = GetFeatureClassSurvey(FCname, out tablename);
			}
			else
			{
				GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);
			}
			// survey and tablename may be null and empty here, and the dialog's dataset list then
			// decides whether anything can be shown.
			Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI analysisGUI = new Ixritra.Geochemistry.GUI.Analysis.HistogramAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, pFeatureWorkspace);
			// An empty dataset list ends the command with nothing shown.
			if (analysisGUI.cbDataset.Items.Count == 0)
				return;

			// The store-graph option is hidden for survey feature classes.
			if (isFC == true)
				analysisGUI.HideStoreGraphCheckBox();

			analysisGUI.Show(new Win32Window(m_application.hWnd));
			SetActiveView(m_application, analysisGUI);
		}

		/// <summary>
		/// Data Analysis with Probability Chart
		/// </summary>
		/// <param name="m_application"></param>
		public static void ProbabilityAnalysis(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			ESRI.ArcGIS.Geodatabase.IFeatureWorkspace pFeatureWorkspace = null;
			bool isFC = false;
			string FCname = string.Empty;

			ArcGIS.ArcMapUI.IMxDocument pMxDoc = (ArcGIS.ArcMapUI.IMxDocument)m_application.Document;
			// The routing matches HistogramAnalysis. Outside layers and non-survey project layers
			// open the name-based chart, dataset nodes open on their table, and everything else
			// goes through the survey-based constructor.
			if (pMxDoc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer)
			{
				//Check the featurelayer is in the gdb of the projetct
				ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = (ESRI.ArcGIS.Carto.IFeatureLayer)pMxDoc.CurrentContentsView.SelectedItem;
				FCname = ifeaturelayer.FeatureClass.AliasName;
				ESRI.ArcGIS.Geodatabase.IDataset dataset = (ESRI.ArcGIS.Geodatabase.IDataset)ifeaturelayer.FeatureClass;
				if (dataset != null)
				{
					pFeatureWorkspace = (ESRI.ArcGIS.Geodatabase.IFeatureWorkspace)dataset.Workspace;
					IDataSourceWorkspace dsWorkspace = DataSourceFactory.GetDataSourceWorkspace();
					if (dsWorkspace != null && !string.IsNullOrEmpty(dataset.Workspace.PathName) && dataset.Workspace.PathName.Equals(dsWorkspace.GeochemSystemSettings.CurrentWorkspaceLocation, StringComparison.InvariantCultureIgnoreCase))
					{
						isFC = isGFAFeatureClass(FCname);
						if (isFC == false)
						{
							Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI analysisGUIX = new Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
							analysisGUIX.Show(new Win32Window(m_application.hWnd));
							SetActiveView(m_application, analysisGUIX);
							return;
						}
					}
					else
					{
						Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI analysisGUIOT = new Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
						analysisGUIOT.Show(new Win32Window(m_application.hWnd));
						SetActiveView(m_application, analysisGUIOT);
						return;
					}
				}
			}

			Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI analysisGUIHole;
			if (IsDrillHoleTreeNode(m_application, out survey, out tablename, out _dataset))
			{
				analysisGUIHole = new Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
				analysisGUIHole.Show(new Win32Window(m_application.hWnd));
				SetActiveView(m_application, analysisGUIHole);
				return;
			}

			if (isFC)
			{
				survey = GetFeatureClassSurvey(FCname, out tablename);
			}
			else
			{
				GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);
			}

			Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI analysisGUI = new Ixritra.Geochemistry.GUI.Analysis.ProbabilityAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, pFeatureWorkspace);
			if (analysisGUI.cbDataset.Items.Count == 0)
				return;

			// Survey feature classes hide the store-graph option here as well.
			if (isFC == true)
				analysisGUI.HideStoreGraphCheckBox();

			analysisGUI.Show(new Win32Window(m_application.hWnd));
			SetActiveView(m_application, analysisGUI);
		}

		/// <summary>
		/// Data Analysis with Scatter Chart
		/// </summary>
		/// <param name="m_application"></param>
		public static void ScatterAnalysis(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			ESRI.ArcGIS.Geodatabase.IFeatureWorkspace pFeatureWorkspace = null;
			bool isFC = false;
			string FCname = string.Empty;

			ArcGIS.ArcMapUI.IMxDocument pMxDoc = (ArcGIS.ArcMapUI.IMxDocument)m_application.Document;
			// This uses the same routing as HistogramAnalysis, with ScatterAnalysisGUI as the
			// chart.
			if (pMxDoc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer)
			{
				//Check the featurelayer is in the mdb of the projetct
				ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = (ESRI.ArcGIS.Carto.IFeatureLayer)pMxDoc.CurrentContentsView.SelectedItem;
				FCname = ifeaturelayer.FeatureClass.AliasName;
				ESRI.ArcGIS.Geodatabase.IDataset dataset = (ESRI.ArcGIS.Geodatabase.IDataset)ifeaturelayer.FeatureClass;
				if (dataset != null)
				{
					pFeatureWorkspace = (ESRI.ArcGIS.Geodatabase.IFeatureWorkspace)dataset.Workspace;
					IDataSourceWorkspace dsWorkspace = DataSourceFactory.GetDataSourceWorkspace();
					if (dsWorkspace != null && !string.IsNullOrEmpty(dataset.Workspace.PathName) && dataset.Workspace.PathName.Equals(dsWorkspace.GeochemSystemSettings.CurrentWorkspaceLocation, StringComparison.InvariantCultureIgnoreCase))
					{
						isFC = isGFAFeatureClass(FCname);
						if (isFC == false)
						{
							Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI analysisGUIX = new Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
							analysisGUIX.Show(new Win32Window(m_application.hWnd));
							SetActiveView(m_application, analysisGUIX);
							return;
						}
					}
					else
					{
						Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI analysisGUIOT = new Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
						analysisGUIOT.Show(new Win32Window(m_application.hWnd));
						SetActiveView(m_application, analysisGUIOT);
						return;
					}
				}
			}

			Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI analysisGUIHole;
			if (IsDrillHoleTreeNode(m_application, out survey, out tablename, out _dataset))
			{
				analysisGUIHole = new Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
				analysisGUIHole.Show(new Win32Window(m_application.hWnd));
				SetActiveView(m_application, analysisGUIHole);
				return;
			}

			if (isFC)
			{
				survey = GetFeatureClassSurvey(FCname, out tablename);
			}
			else
			{
				GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);
			}

			Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI analysisGUI = new Ixritra.Geochemistry.GUI.Analysis.ScatterAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, pFeatureWorkspace);
			if (analysisGUI.cbDataset.Items.Count == 0)
				return;

			if (isFC == true)
				analysisGUI.HideStoreGraphCheckBox();

			analysisGUI.Show(new Win32Window(m_application.hWnd));
			SetActiveView(m_application, analysisGUI);

		}

		/// <summary>
		/// Data Analysis with Ternary Chart
		/// </summary>
		/// <param name="m_application"></param>
		public static void TernaryAnalysis(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			ESRI.ArcGIS.Geodatabase.IFeatureWorkspace pFeatureWorkspace = null;
			bool isFC = false;
			string FCname = string.Empty;

			ArcGIS.ArcMapUI.IMxDocument pMxDoc = (ArcGIS.ArcMapUI.IMxDocument)m_application.Document;
			// This uses the same routing as HistogramAnalysis, with TernaryAnalysisGUI as the
			// chart.
			if (pMxDoc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer)
			{
				//Check the featurelayer is in the mdb of the projetct
				ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = (ESRI.ArcGIS.Carto.IFeatureLayer)pMxDoc.CurrentContentsView.SelectedItem;
				FCname = ifeaturelayer.FeatureClass.AliasName;
				ESRI.ArcGIS.Geodatabase.IDataset dataset = (ESRI.ArcGIS.Geodatabase.IDataset)ifeaturelayer.FeatureClass;
				if (dataset != null)
				{
					pFeatureWorkspace = (ESRI.ArcGIS.Geodatabase.IFeatureWorkspace)dataset.Workspace;
					IDataSourceWorkspace dsWorkspace = DataSourceFactory.GetDataSourceWorkspace();
					if (dsWorkspace != null && !string.IsNullOrEmpty(dataset.Workspace.PathName) && dataset.Workspace.PathName.Equals(dsWorkspace.GeochemSystemSettings.CurrentWorkspaceLocation, StringComparison.InvariantCultureIgnoreCase))
					{
						isFC = isGFAFeatureClass(FCname);
						if (isFC == false)
						{
							Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI analysisGUIX = new Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
							analysisGUIX.Show(new Win32Window(m_application.hWnd));
							SetActiveView(m_application, analysisGUIX);
							return;
						}
					}
					else
					{
						Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI analysisGUIOT = new Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
						analysisGUIOT.Show(new Win32Window(m_application.hWnd));
						SetActiveView(m_application, analysisGUIOT);
						return;
					}
				}
			}

			Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI analysisGUIHole;
			if (IsDrillHoleTreeNode(m_application, out survey, out tablename, out _dataset))
			{
				analysisGUIHole = new Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
				analysisGUIHole.Show(new Win32Window(m_application.hWnd));
				SetActiveView(m_application, analysisGUIHole);
				return;
			}

			if (isFC)
			{
				survey = GetFeatureClassSurvey(FCname, out tablename);
			}
			else
			{
				GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);
			}
			Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI analysisGUI = new Ixritra.Geochemistry.GUI.Analysis.TernaryAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, pFeatureWorkspace);
			if (analysisGUI.cbDataset.Items.Count == 0)
				return;

			if (isFC == true)
				analysisGUI.HideStoreGraphCheckBox();

			analysisGUI.Show(new Win32Window(m_application.hWnd));
			SetActiveView(m_application, analysisGUI);
		}

		/// <summary>
		/// Data Analysis with Boxplot Chart
		/// </summary>
		/// <param name="m_application"></param>
		public static void BoxPlotAnalysis(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			ESRI.ArcGIS.Geodatabase.IFeatureWorkspace pFeatureWorkspace = null;
			bool isFC = false;
			string FCname = string.Empty;

			ArcGIS.ArcMapUI.IMxDocument pMxDoc = (ArcGIS.ArcMapUI.IMxDocument)m_application.Document;
			// This uses the same routing as HistogramAnalysis, with BoxplotAnalysisGUI as the
			// chart.
			if (pMxDoc.CurrentContentsView.SelectedItem is ESRI.ArcGIS.Carto.IFeatureLayer)
			{
				//Check the featurelayer is in the mdb of the projetct
				ESRI.ArcGIS.Carto.IFeatureLayer ifeaturelayer = (ESRI.ArcGIS.Carto.IFeatureLayer)pMxDoc.CurrentContentsView.SelectedItem;
				FCname = ifeaturelayer.FeatureClass.AliasName;
				ESRI.ArcGIS.Geodatabase.IDataset dataset = (ESRI.ArcGIS.Geodatabase.IDataset)ifeaturelayer.FeatureClass;
				if (dataset != null)
				{
					pFeatureWorkspace = (ESRI.ArcGIS.Geodatabase.IFeatureWorkspace)dataset.Workspace;
					IDataSourceWorkspace dsWorkspace = DataSourceFactory.GetDataSourceWorkspace();
					if (dsWorkspace != null && !string.IsNullOrEmpty(dataset.Workspace.PathName) && dataset.Workspace.PathName.Equals(dsWorkspace.GeochemSystemSettings.CurrentWorkspaceLocation, StringComparison.InvariantCultureIgnoreCase))
					{
						isFC = isGFAFeatureClass(FCname);
						if (isFC == false)
						{
							Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI analysisGUIX = new Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
							analysisGUIX.Show(new Win32Window(m_application.hWnd));
							SetActiveView(m_application, analysisGUIX);
							return;
						}
					}
					else
					{
						Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI analysisGUIOT = new Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, FCname, pFeatureWorkspace);
						analysisGUIOT.Show(new Win32Window(m_application.hWnd));
						SetActiveView(m_application, analysisGUIOT);
						return;
					}
				}
			}

			Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI analysisGUIHole;
			if (IsDrillHoleTreeNode(m_application, out survey, out tablename, out _dataset))
			{
				analysisGUIHole = new Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, tablename, DataSourceFactory.GetDataSourceWorkspace().FeatureWorkspace);
				analysisGUIHole.Show(new Win32Window(m_application.hWnd));
				SetActiveView(m_application, analysisGUIHole);
				return;
			}

			if (isFC)
			{
				survey = GetFeatureClassSurvey(FCname, out tablename);
			}
			else
			{
				GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);
			}

			Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI analysisGUI = new Ixritra.Geochemistry.GUI.Analysis.BoxplotAnalysisGUI(m_application, (ESRI.ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, pFeatureWorkspace);
			if (analysisGUI.cbDataset.Items.Count == 0)
				return;

			if (isFC == true)
				analysisGUI.HideStoreGraphCheckBox();

			analysisGUI.Show(new Win32Window(m_application.hWnd));
			SetActiveView(m_application, analysisGUI);
		}

		#endregion

		#region Multiplot Report Methods

		/// <summary>
		/// Main methods of multi-histogram report
		/// </summary>
		/// <param name="m_application"></param>
		public static void MultihistogramReport(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			// The tree values seed the setup dialog. They stay null and empty unless a location
			// set, attribute set or batch node is selected.
			GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);
			// PROCESS stays true while the report returns Back.
			bool PROCESS = true;

			// The setup dialog is built once before the loop, and an empty dataset list ends the
			// command.
			Ixritra.Geochemistry.GUI.Multiplot.MultihistogramGUI multihistogramGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultihistogramGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, _dataset);
			if (multihistogramGUI.cbDataset.Items.Count == 0)
				return;

			while (PROCESS)
			{
				// When the report returns Back, the setup dialog is built again with the report's
				// settings and the loop repeats. OK without Back ends it.
				if (multihistogramGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
				{
					// The report is built with the tree's survey and table, then overwritten with
					// the values from the setup dialog.
					Ixritra.Geochemistry.GUI.Multiplot.MultihistogramReportGUI reportGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultihistogramReportGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename);
					reportGUI.CurrentSurvey = multihistogramGUI.CurrentSurvey;
					reportGUI.CurrentTable = multihistogramGUI.CurrentTable;
					reportGUI.Title = multihistogramGUI.CurrentTitle;
					reportGUI.AssaySet = multihistogramGUI.AssaySet;
					reportGUI.CurrentAxisScaling = multihistogramGUI.CurrentAxisScaling;
					reportGUI.IsSelected = multihistogramGUI.IsSelected;
					reportGUI.UpdateView();
					if (reportGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
					{
						if (!reportGUI.IsBack)
						{
							PROCESS = false;
						}
						else
						{
							// On Back, the setup dialog is rebuilt from the report's survey, table
							// and title, with the title in the place where the first build passed
							// the dataset string. The assay set, scaling and selection flag are
							// then copied back.
							multihistogramGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultihistogramGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, reportGUI.CurrentSurvey, reportGUI.CurrentTable, reportGUI.Title);
							multihistogramGUI.AssaySet = reportGUI.AssaySet;
							multihistogramGUI.CurrentAxisScaling = reportGUI.CurrentAxisScaling;
							multihistogramGUI.IsSelected = reportGUI.IsSelected;
						}
					}
					else
						return;
				}
				else
					return;
			}
		}

		/// <summary>
		/// Main methods of multi-correlation report
		/// </summary>
		/// <param name="m_application"></param>
		public static void CorrelationReport(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);
			bool PROCESS = true;

			// The correlation setup dialog takes no map document, unlike the multihistogram one.
			Ixritra.Geochemistry.GUI.Multiplot.CorrelationGUI correlationGUI = new Ixritra.Geochemistry.GUI.Multiplot.CorrelationGUI(survey, tablename, _dataset);
			if (correlationGUI.cbDataset.Items.Count == 0)
				return;

			while (PROCESS)
			{
				if (correlationGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
				{
					Ixritra.Geochemistry.GUI.Multiplot.CorrelationReportGUI reportGUI = new Ixritra.Geochemistry.GUI.Multiplot.CorrelationReportGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename);
					reportGUI.CurrentSurvey = correlationGUI.CurrentSurvey;
					reportGUI.CurrentTable = correlationGUI.CurrentTable;
					reportGUI.Title = correlationGUI.CurrentTitle;
					reportGUI.AssaySet = correlationGUI.AssaySet;
					reportGUI.CurrentAxisScaling = correlationGUI.CurrentAxisScaling;
					// Significance and the colour flag are carried from setup to report here, and
					// back again on Back.
					reportGUI.CurrentSignificance = correlationGUI.CurrentSignificance;
					reportGUI.IsColored = correlationGUI.IsColored;
					reportGUI.UpdateView();
					if (reportGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
					{
						if (!reportGUI.IsBack)
						{
							PROCESS = false;
						}
						else
						{
							// On Back, the setup dialog is rebuilt from the report's values, with
							// the title in the third argument.
							correlationGUI = new Ixritra.Geochemistry.GUI.Multiplot.CorrelationGUI(reportGUI.CurrentSurvey, reportGUI.CurrentTable, reportGUI.Title);
							correlationGUI.AssaySet = reportGUI.AssaySet;
							correlationGUI.CurrentAxisScaling = reportGUI.CurrentAxisScaling;
							correlationGUI.CurrentSignificance = reportGUI.CurrentSignificance;
							correlationGUI.IsColored = reportGUI.IsColored;
						}
					}
					else
						return;
				}
				else
					return;
			}
		}

		/// <summary>
		/// Main methods of multi-scatter report
		/// </summary>
		/// <param name="m_application"></param>
		public static void MultiscatterReport(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);

			// Multiscatter carries the colour field between the two dialogs in both directions.
			Ixritra.Geochemistry.GUI.Multiplot.MultiscatterGUI multiscatterGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultiscatterGUI(survey, tablename, _dataset);
			if (multiscatterGUI.cbDataset.Items.Count == 0)
				return;

			bool PROCESS = true;
			while (PROCESS)
			{
				// A new report dialog is built on every pass, including passes that end when the
				// user cancels the setup dialog.
				Ixritra.Geochemistry.GUI.Multiplot.MultiscatterReportGUI reportGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultiscatterReportGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename);
				if (multiscatterGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
				{
					reportGUI.CurrentSurvey = multiscatterGUI.CurrentSurvey;
					reportGUI.CurrentTable = multiscatterGUI.CurrentTable;
					reportGUI.Title = multiscatterGUI.CurrentTitle;
					reportGUI.AssaySet = multiscatterGUI.AssaySet;
					reportGUI.CurrentAxisScaling = multiscatterGUI.CurrentAxisScaling;
					reportGUI.CurrentColorField = multiscatterGUI.CurrentColorField;
					reportGUI.UpdateView();
					if (reportGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
					{
						if (!reportGUI.IsBack)
						{
							PROCESS = false;
						}
						else
						{
							multiscatterGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultiscatterGUI(reportGUI.CurrentSurvey, reportGUI.CurrentTable, reportGUI.Title);
							multiscatterGUI.AssaySet = reportGUI.AssaySet;
							multiscatterGUI.CurrentAxisScaling = reportGUI.CurrentAxisScaling;
							multiscatterGUI.CurrentColorField = reportGUI.CurrentColorField;
						}
					}
					else
						return;
				}
				else
					return;
			}
		}

		/// <summary>
		/// Main methods of multi-probability report
		/// </summary>
		/// <param name="m_application"></param>
		public static void MultiprobabilityReport(ArcGIS.Framework.IApplication m_application)
		{
			Survey survey = null;
			string tablename = string.Empty;
			string _dataset = string.Empty;
			GetInfoOfDataSourceTreeNode(m_application, out survey, out tablename, out _dataset);

			bool PROCESS = true;

			// Multiprobability carries the standard deviation between the two dialogs in both
			// directions, along with scaling and the selection flag.
			Ixritra.Geochemistry.GUI.Multiplot.MultiprobabilityGUI multiprobabilityGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultiprobabilityGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename, _dataset);
			if (multiprobabilityGUI.cbDataset.Items.Count == 0)
				return;

			while (PROCESS)
			{
				if (multiprobabilityGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
				{
					Ixritra.Geochemistry.GUI.Multiplot.MultiprobabilityReportGUI reportGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultiprobabilityReportGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, survey, tablename);
					reportGUI.CurrentSurvey = multiprobabilityGUI.CurrentSurvey;
					reportGUI.CurrentTable = multiprobabilityGUI.CurrentTable;
					reportGUI.Title = multiprobabilityGUI.CurrentTitle;
					reportGUI.AssaySet = multiprobabilityGUI.AssaySet;
					reportGUI.StandardDeviation = multiprobabilityGUI.StandardDeviation;
					reportGUI.CurrentAxisScaling = multiprobabilityGUI.CurrentAxisScaling;
					reportGUI.IsSelected = multiprobabilityGUI.IsSelected;
					reportGUI.UpdateView();
					if (reportGUI.ShowDialog(new Win32Window(m_application.hWnd)) == DialogResult.OK)
					{
						if (!reportGUI.IsBack)
						{
							PROCESS = false;
						}
						else
						{
							multiprobabilityGUI = new Ixritra.Geochemistry.GUI.Multiplot.MultiprobabilityGUI((ArcGIS.ArcMapUI.IMxDocument)m_application.Document, reportGUI.CurrentSurvey, reportGUI.CurrentTable, reportGUI.Title);
							multiprobabilityGUI.AssaySet = reportGUI.AssaySet;
							multiprobabilityGUI.StandardDeviation = reportGUI.StandardDeviation;
							multiprobabilityGUI.CurrentAxisScaling = reportGUI.CurrentAxisScaling;
							multiprobabilityGUI.IsSelected = reportGUI.IsSelected;
						}
					}
					else
						return;
				}
				else
					return;
			}
		}

		#endregion

		/// <summary>
		///  Update Geochem State
		/// </summary>
		/// <param name="m_application"></param>
		public static void UpdateState(ArcGIS.Framework.IApplication m_application, object myobject, string command)
		{
			// The object and command go to the extension's SetObject. Without an extension
			// instance the call does nothing.
			if (GeochemExtension.Instance != null)
			{
				GeochemExtension.Instance.SetObject(myobject, command);
			}
		}

		#region private static methods
		/// <summary>
		/// Reports whether the selected tree node is a dataset node and, if so, returns its table
		/// and dataset names. s is null in every case.
		/// </summary>
		private static bool IsDrillHoleTreeNode(ArcGIS.Framework.IApplication m_application, out Survey s, out string tablename, out string dataset)
		{
			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				// Only dataset nodes count as drillholes, and for them the survey is always null.
				if (dstn.NodeType == DataSourceTreeNodeType.OP_Dataset)
				{
					s = null;
					SystemObj so = (SystemObj)dstn.NodeObject;
					// Tablename, not Name, is read from the node's object.
					tablename = so.Tablename;
					dataset = so.Dataset;
					return true;
				}
			}
			s = null;
			tablename = string.Empty;
			dataset = string.Empty;
			return false;
		}

		/// <summary>
		/// Reads the survey, table and dataset from a location-set, attribute-set or batch node.
		/// Callers in this class read only the out values.
		/// </summary>
		private static bool GetInfoOfDataSourceTreeNode(ArcGIS.Framework.IApplication m_application, out Survey s, out string tablename, out string dataset)
		{
			DataSourceTreeNode dstn = GetDataSourceTreeNode(m_application);
			if (dstn != null)
			{
				// The survey comes from the parent node, and the table and dataset from the node's
				// own object. For other node types, null and empty strings are returned.
				if (dstn.NodeType == DataSourceTreeNodeType.OP_LocationSet
					|| dstn.NodeType == DataSourceTreeNodeType.OP_AttributeSet
					|| dstn.NodeType == DataSourceTreeNodeType.OP_Batch)
				{
					DataSourceTreeNode dsparent = (DataSourceTreeNode)dstn.Parent;
					s = ((Survey)dsparent.NodeObject);
					SystemObj so = (SystemObj)dstn.NodeObject;
					// Tablename and Dataset are read here, while other commands read Name from the
					// same kinds of node.
					tablename = so.Tablename;
					dataset = so.Dataset;
					return true;
				}
			}
			s = null;
			tablename = string.Empty;
			dataset = string.Empty;
			return false;
		}

		/// <summary>
		/// Returns the extension's current tree node, or null when no extension instance exists.
		/// </summary>
		public static DataSourceTreeNode GetDataSourceTreeNode(ArcGIS.Framework.IApplication m_application)
		{
			// Without the extension instance there is no selection, so null is returned.
			if (GeochemExtension.Instance != null)
			{
				return GeochemExtension.Instance.CurrentTreeNode;
			}
			return null;
		}

		/// <summary>
		/// Returns the extension's data-source view, or null when no extension instance exists.
		/// </summary>
		public static DataSourceView GetDataSourceView(ArcGIS.Framework.IApplication m_application)
		{
			if (GeochemExtension.Instance != null)
			{
				return GeochemExtension.Instance.DataSourceView;
			}
			return null;
		}

		/// <summary>
		/// Maps the node type to the kind of system object stored for it, then loads that list from
		/// the workspace.
		/// </summary>
		private static List<SystemObj> GetSystemObjectsOfTreeNode(Survey survey, DataSourceTreeNode dstn)
		{
			List<SystemObj> sylist = new List<SystemObj>();
			// Node types not listed here give an empty list.
			switch (dstn.NodeType)
			{
				case DataSourceTreeNodeType.OP_LocationSet:
					// Location-set nodes read the GEOCHEMSURVEY records of this survey.
					sylist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.GEOCHEMSURVEY.ToString(), survey.ID);
					break;
				case DataSourceTreeNodeType.OP_AttributeSet:
					sylist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.ASSAYATTRIBUTE.ToString(), survey.ID);
					break;
				case DataSourceTreeNodeType.OP_Batch:
					sylist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRef(SystemInfoType.SURVEYTABLE.ToString(), survey.ID);
					break;
				case DataSourceTreeNodeType.OP_PseudoStandard:
					// Pseudo-standard and dataset nodes are read by type only, across all surveys,
					// so survey is not touched for them and may be null.
					sylist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefType(SystemInfoType.PSEUDOSTANDARD.ToString());
					break;
				case DataSourceTreeNodeType.OP_Dataset:
					sylist = DataSourceFactory.GetDataSourceWorkspace().GetSystemObjByRefType(SystemInfoType.DRILLHOLE.ToString());
					break;
			}
			return sylist;
		}

		/// <summary>
		/// Passes a form to the extension's SetActiveView. Nothing happens without an extension
		/// instance.
		/// </summary>
		public static void SetActiveView(ArcGIS.Framework.IApplication m_application, System.Windows.Forms.Form myform)
		{
			if (GeochemExtension.Instance != null)
			{
				GeochemExtension.Instance.SetActiveView(myform);
			}
		}

		/// <summary>
		/// All tree refreshes in this class go through here, with a command string such as
		/// "newsurvey" and the affected survey, or null.
		/// </summary>
		public static void UpdateDataSourceTOCControlView(ArcGIS.Framework.IApplication m_application, string command, Survey survey)
		{
			// Nothing happens when the extension is not loaded.
			if (GeochemExtension.Instance != null)
			{
				GeochemExtension.Instance.UpdateDataSourceTOCControl(command, survey);
			}
		}

		/// <summary>
		/// get a sanitized version of a template file name for saving import templates
		/// </summary>
		/// <param name="application"></param>
		/// <param name="dataFileName"></param>
		/// <returns></returns>
		private static string SanitizeImportTemplateName(ArcGIS.Framework.IApplication application, string dataFileName, string templateExtension)
		{
			// Only the file name is kept, so any folder in the input is dropped. For example
			// "sub\assay.i3" becomes "<mxd folder>\assay.i3".
			string templateFile = System.IO.Path.GetFileName(dataFileName);
			// The folder is that of the current MXD, so the template is stored next to the map
			// document.
			string folder = ConfigurationUtil.GetCurrentMXDDirectory(application);
			// ChangeExtension replaces any extension already on the file name with the one given.
			return folder + System.IO.Path.DirectorySeparatorChar + System.IO.Path.ChangeExtension(templateFile, templateExtension);
		}

		/// <summary>
		/// Check to see if the template file name is fully qualified.  If not, make sure it has one and place it in the
		/// same directory at the current MXD.
		/// </summary>
		/// <param name="importTemplate"></param>
		/// <param name="extension"></param>
		/// <returns></returns>
		public static string SetupTemplateDirectoryAndExtension(string importTemplate, string extension)
		{
			// The template name is trimmed first, so a name of only spaces counts as empty and
			// comes back as an empty string with no extension or folder added.
			importTemplate = importTemplate.Trim();
			// An empty result means no template, and callers pass it on unchanged.
			if (importTemplate.Length == 0)
				return importTemplate;

			// An extension is added only when there is none, so "assay" becomes "assay.i3" while
			// "assay.txt" keeps its own extension.
			if (!System.IO.Path.HasExtension(importTemplate))
			{
				// ChangeExtension supplies the dot, so "i3" becomes ".i3".
				importTemplate = System.IO.Path.ChangeExtension(importTemplate, extension);
			}

			// A template that already exists on disk is returned as it stands, even when the name
			// is relative.
			if (!System.IO.File.Exists(importTemplate))
			{
				// Only a missing template with no folder part is moved into the current MXD
				// folder. A missing template with a folder keeps its path.
				string folder = System.IO.Path.GetDirectoryName(importTemplate);
				// An empty folder or the literal "." sends the template to the MXD folder.
				if (string.IsNullOrEmpty(folder) || folder.Equals("."))
				{
					// The application comes from AppRef, so the folder is that of the MXD open in
					// this process.
					importTemplate = SanitizeImportTemplateName(GetCurrentArcMapApplication(), importTemplate, extension);
				}
			}
			// For example, "assay" with "i3" becomes "assay.i3". If that file does not exist, it
			// ends up as "<mxd folder>\assay.i3", while "tpl\assay" becomes "tpl\assay.i3" and
			// keeps its folder.
			return importTemplate;
		}
		#endregion private static methods
	}
}
