using System;
using System.IO;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Xunit;

namespace Ixritra.Tests.Geochem
{
    /// <summary>
    /// The project's data source, the GX session and the open forms are one per process, so the
    /// geochemistry tests run one after another (and in a test process of their own).
    /// </summary>
    [CollectionDefinition("Geochem", DisableParallelization = true)]
    public class GeochemCollection
    {
    }

    /// <summary>A project behind the licence check: a file geodatabase with the schema, a project and one survey.</summary>
    internal sealed class GeochemProject : IDisposable
    {
        public readonly string Dir;
        public readonly IDataSourceWorkspace Workspace;
        public readonly Survey Survey;

        public GeochemProject()
        {
            Dir = Path.Combine(Path.GetTempPath(), "geochem-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            FileGDBDataSourceWorkspace.CreateFileGeodatabase(Dir, "project.gdb");
            string gdb = Path.Combine(Dir, "project.gdb");
            GeochemSettings settings = new GeochemSettings(DataProvider.FileGDB, gdb, "", "");
            Workspace = DataSourceFactory.GetDataSourceWorkspace(DataProvider.FileGDB, gdb);
            Workspace.CreateGFAGeodatabase(settings);
            Workspace.GeochemSystemSettings = settings;
            Project project = new Project { Name = "project", Company = "c", Description = "d", CreatedBy = "t", CreateDate = DateTime.Now };
            Workspace.CreateProject(project);
            project = Workspace.GetAllProject()[0];
            Survey = new Survey { Name = "Soils", Description = "soil survey", CreatedBy = "t", CreateDate = DateTime.Now, SurveyProject = project };
            Workspace.CreateSurvey(Survey);
            Survey = Workspace.GetSurveyByName("Soils");
        }

        public string File(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        public void Dispose()
        {
            FileGDBDataSourceWorkspace.DisconnectFileGeodatabase();
            DataSourceFactory.ReSet();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
