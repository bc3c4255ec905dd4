using Ixritra.Core;
using G = Ixritra.Engine.Core.SWIG;
using SWIG = Ixritra.GUI.SWIG;
using DM = Ixritra.DeskMocking;
using System;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// This describes a project within an instance of a Ixritra application. You get access to one of these
        /// from the Ixritra.Desk.Project.Create method. If you need to know anything about this particular
        /// Ixritra Application and its project this is where you find that information.
        /// </summary>
        public interface IProject : IDisposable
        {
            ISettings Settings { get; }
            IINI INI { get; }

            /// <summary>
            /// Add a document to a Ixritra project. If you just want to refer to a file you
            /// only need to use AddDocument. This is what you want to do when throwing a file
            /// onto a map, for example. If you want to work with file and change it then use
            /// LoadDocument.
            /// </summary>
            void AddDocument(string filename);
            /// <summary>
            /// Adds the document first when it is not yet open, then loads it.
            /// </summary>
            void LoadDocument(string filename);
            void RemoveDocument(string filename);
            bool IsDocumentOpen(string filename);
            bool IsDocumentOpenAndModified(string filename);
            void CommitDocument(string filename);

            /// <summary>
            /// Add or set a parameter in the specified group. No error is thrown if
            /// the parameter value can't be added (or already exists).
            /// </summary>
            /// <param name="group"></param>
            /// <param name="parameter"></param>
            /// <param name="value"></param>
            void AddParameter(string group, string parameter, string value);

            /// <summary>
            /// Returns a string representation of a parameter. Use this to retrieve
            /// the value you added using AddParameter
            /// </summary>
            /// <param name="group"></param>
            /// <param name="parameter"></param>
            /// <returns></returns>
            string GetParameter(string group, string parameter);

            /// <summary>
            /// Throws on the first group that cannot be cleared.
            /// </summary>
            void ClearGroups(params string[] groups);
            void AddParametersFromIni(IINI iniToAppend);
            int RunDotNetGxInteractively(string assemblyFile, string dotNetGxstring);
            /// <summary>
            /// Runs in script mode, then puts back the previous mode.
            /// </summary>
            int RunDotNetGxNonInteractively(string assemblyFile, string dotNetGxstring);
            int RunGxInteractively(string gxPath);
            int RunGxNonInteractively(string gxPath);
            void DigitizePolylineOnCurrentMap(IVector x, IVector y, IVector z, ICoordinateSystem mapCS);
            /// <summary>
            /// Values longer than 32 characters may come back cut short.
            /// </summary>
            string GetGlobalParameter(string parameter);
            void SetGlobalParameter(string parameter, string value);
        }
    }

    namespace DeskMocking
    {
        /// <summary>
        /// Describes the operations that Project class needs to know how to do with an implementation
        /// </summary>
        public interface IProjectMethods
        {
            /// <summary>
            /// Mocks receive the raw handle and may return any IProject.
            /// </summary>
            Desk.IProject Create(G.IOBJ_GP gp);
        }
    }
}
