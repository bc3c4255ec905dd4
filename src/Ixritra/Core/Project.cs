/*
 * Project is a static factory that hands creation to a replaceable IProjectMethods, by default
 * ProjectMethodsImplementation, which wraps a native GP object in ProjectImplementation. Each
 * document method turns the filename into a full path before the native call and turns a failure
 * code into UnmanagedException. Parameters are read from and written to an INI object obtained
 * from the GP. .NET commands are built as a text command and run through the GP's command
 * executor. Dispose releases the INI and settings, and releases the GP only when destroyGP is set.
 */
using System;
using Ixritra.CoreMocking;
using Ixritra.SWIG.DapServer;
using Ixritra.SWIG.Geolib;
using System.IO;

namespace Ixritra.Core
{
    /// <summary>
    /// <see cref="Project"/> Factory
    /// </summary>
    public static class Project
    {
        static IProjectMethods myInterface = new ProjectMethodsImplementation();
        static IProjectMethods Interface
        {
            get
            {
                // SetInterface may store null, so the check is made here and reports
                // InvalidOperationException when Create is called.
                if (myInterface == null)
                    throw new InvalidOperationException("IProjectMethods interface not implemented");

                return myInterface;
            }
        }

        /// <summary>
        /// Set the current <see cref="IProjectMethods"/> interface.
        /// </summary>
        /// <param name="interfaceObject"></param>
        static internal void SetInterface(IProjectMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }


        /// <summary>
        /// Do Not Use, for internal Ixritra use only.
        /// </summary>
        /// <param name="gp"><see cref="IOBJ_GP"/> To build off of.</param>
        /// <returns></returns>
        public static IProject Create(IOBJ_GP gp)
        {
            return Interface.Create(gp);
        }
    }

    /// <summary>
    /// Default Implementation of <see cref="IProject"/>
    /// </summary>
    internal class ProjectImplementation : NonGuiTranslateClass, IProject
    {
        /// <summary>
        /// Create a <see cref="IProject"/> instance for a given GP.
        /// </summary>
        /// <param name="project">The <see cref="IOBJ_GP"/> instance.</param>
        internal ProjectImplementation(IOBJ_GP project)
        {
            if (project == null)
                throw new ArgumentNullException("project", "Project cannot be null.");

            gp = project;
            // Because this is set to false, Dispose leaves the passed-in GP alone and its caller
            // keeps ownership, whatever the field initializer says.
            destroyGP = false;
            // The order matters: the INI comes from the project, and the settings are built on
            // that INI.
            ini = CreateIINI(project);
            settings = CreateSettings(ini);
        }
        public ISettings Settings { get { return settings; } }
        
        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            if (destroyGP)
            {
                gp.Destroy();
                gp.Dispose();
            }

            // The INI and settings are released on every Dispose, whatever destroyGP holds.
            ini.Destroy();
            ini.Dispose();
            settings.Dispose();
        }

        /// <inheritdoc />
        public void AddDocument(string filename)
        {
            // A full path is used so that a relative name resolves against the current directory.
            // A null result from the native call counts as failure.
            if (gp.ipAddDocument_GP(Path.GetFullPath(filename)) == null)
                throw new UnmanagedException("ipAddDocument_GP");
        }


        /// <inheritdoc />
        public void LoadDocument(String filename)
        {
            // A document that is not yet open in the project is added first, so loading never
            // targets a document the project lacks.
            if (IsDocumentOpen(filename) == false)
                AddDocument(filename);

            if (gp.sLoadDocument_GP(Path.GetFullPath(filename)) != 0)
                throw new UnmanagedException("sLoadDocument_GP");
        }

        /// <inheritdoc />
        public void RemoveDocument(String filename)
        {
            // Only a return value of 1 counts as failure here, whereas sLoadDocument_GP fails on
            // any nonzero value.
            if (gp.sRemoveDocumentFromProject_GP(Path.GetFullPath(filename)) == 1)
                throw new UnmanagedException("sRemoveDocumentFromProject_GP");
        }

        /// <inheritdoc />
        public Boolean IsDocumentOpen(String filename)
        {
            return gp.bIsDocumentOpenInProject_GP(Path.GetFullPath(filename));
        }

        /// <inheritdoc />
        public Boolean IsDocumentOpenAndModified(String filename)
        {
            return gp.bIsDocumentModifiedInProject_GP(Path.GetFullPath(filename));
        }

        /// <inheritdoc />
        public void CommitDocument(String filename)
        {
            if (gp.sCommitChangesToDocumentInProject_GP(Path.GetFullPath(filename)) == 1)
                throw new UnmanagedException("sCommitChangesToDocumentInProject_GP");
        }

        /// <inheritdoc />
        public void AddParameter(String group, String parameter, String value)
        {
            ini.sSetString(group, parameter, value);
        }

        /// <inheritdoc />
        public String GetParameter(String group, String parameter)
        {
            String value = String.Empty;
            // The value starts empty and is filled by reference, and 1024 is passed as the buffer
            // size.
            ini.sGetString(group, parameter, ref value, 1024);
            return value;
        }

        /// <inheritdoc />
        public int RunDotNetGxInteractively(string assemblyFile, string dotNetGxstring)
        {
            // The script-mode flag is left as it is, unlike in the non-interactive variant.
            return RunDotNetGx(assemblyFile, dotNetGxstring);
        }

        /// <inheritdoc />
        public int RunDotNetGxNonInteractively(string assemblyFile, string dotNetGxstring)
        {
            // Saves the script-mode flag, forces it on for the command, then restores it. The
            // restore also happens if RunDotNetGx throws.
            Boolean state = gp.bRunScript_GP();
            gp.SetRunScript_GP(true);
            try
            {
                int iRetVal = RunDotNetGx(assemblyFile, dotNetGxstring);
                return iRetVal;
            }
            finally
            {
                gp.SetRunScript_GP(state);
            }
        }

        private int RunDotNetGx(string assemblyFile, string dotNetGxstring)
        {
            int retVal = 0;
            // For example, "a.dll" and "Ns.Run" give the command "[DOTNET] a.dll(Ns.Run)".
            String projectCommand = String.Format(_n("[DOTNET] {0}({1})"), assemblyFile, dotNetGxstring);
            // A nonzero status means the command could not be executed, while retVal carries the
            // command's own result back to the caller.
            if (gp.sExecuteCommand2_GP(projectCommand, ini, System.IntPtr.Zero, ref retVal) != 0)
                throw new UnmanagedException("sExecuteCommand2_GP");
            return retVal;
        }

        internal IOBJ_GP gp;
        internal IINI ini;
        internal ISettings settings;
        private Boolean destroyGP = true;

        /// <summary>
        /// These static delegates may be reassigned, which changes how every ProjectImplementation
        /// built afterwards gets its INI and settings.
        /// </summary>
        internal static Func<IOBJ_GP, IINI> CreateIINI = (IOBJ_GP project) => { return IINI.ipCreate(project.hGethINI_GP()); };
        internal static Func<IINI, ISettings> CreateSettings = (IINI ini) => { return new SettingsImplementation(ini); };
    }

    /// <summary>
    /// Default implementation of <see cref="IProjectMethods"/>
    /// </summary>
    internal class ProjectMethodsImplementation : NonGuiTranslateClass, IProjectMethods
    {
        /// <inheritdoc/>
        public IProject Create(IOBJ_GP project)
        {
            return new ProjectImplementation(project);
        }
    }

}
