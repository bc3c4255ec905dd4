/*
 * Declares Project persistence: create, update and delete, lookup by ID or name, listing all
 * projects, and writing them to an XmlWriter.
 */
using System.Collections.Generic;
using System.Xml;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    public interface IProject
    {
        void CreateProject(Project project);
        void UpdateProject(Project project);
        void DeleteProject(Project project);
        
        Project GetProjectByID(int id);
        Project GetProjectByName(string name);
        List<Project> GetAllProject();

        void OutputProjectToXML(XmlWriter writer);
    }
}
