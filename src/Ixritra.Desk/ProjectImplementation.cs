/*
 * Wraps a G.IOBJ_GP project handle and an INI built from it, turning interface calls into the
 * handle's _GP functions and INI string calls. Document methods convert names to full paths first.
 * Parameter methods read and write the INI. The Run methods format a command line and execute it
 * with that INI, the non-interactive ones switching script mode on for the call. Failing status
 * codes become UnmanagedException. The INI and settings come from the static CreateIINI and
 * CreateSettings delegates in the constructor, and Dispose releases them.
 */
using Ixritra.Core;
using Ixritra.DeskMocking;
using G = Ixritra.Engine.Core.SWIG;
using SWIG = Ixritra.GUI.SWIG;
using Ixritra.GUI.SWIG;
using IG = Ixritra.Library.SWIG;
using System;
using System.IO;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Implements the main part of IProject interface
        /// </summary>
        class ProjectImplementation : Core.NonGuiTranslateClass, IProject
        {
            /// <summary>
            /// gp and ini are shared by every method below; ini is also the INI handed to each
            /// command run.
            /// </summary>
            internal G.IOBJ_GP gp;
            internal G.IINI ini;
            /// <summary>
            /// Static delegates, so code in the assembly can replace INI and settings creation. The
            /// constructor calls CreateIINI first because settings are built from its result.
            /// </summary>
            internal static Func<G.IOBJ_GP, G.IINI> CreateIINI = (G.IOBJ_GP project) => G.IINI.ipCreate(project.hGethINI_GP());
            internal static Func<G.IINI, ISettings> CreateSettings = (G.IINI ini) => Core.Settings.Create(ini);
            internal Core.ISettings settings;

            /// <summary>
            /// Internal because created via Project.Create
            /// </summary>
            /// <param name="project"></param>
            internal ProjectImplementation(G.IOBJ_GP project)
            {
                // Checked before any INI is created, so a null project leaves nothing to release.
                if (project == null)
                {
                    throw new ArgumentNullException("project", "Project cannot be null.");
                }
                gp = project;
                // anytime any passed project created in Desktop or NonGui is destroyed it unexpectedly causes
                // nonsense elsewhere for the Desktop
                destroyGP = false;
                ini = CreateIINI(project);
                settings = CreateSettings(ini);
            }

            /// <summary>
            /// The initialiser sets true, but the constructor always resets it to false, so Dispose
            /// leaves gp alone.
            /// </summary>
            bool destroyGP = true;

            public ISettings Settings { get { return settings; } }
            /// <summary>
            /// Each read constructs a new INIImplementation around the ini field.
            /// </summary>
            public IINI INI { get { return new INIImplementation(ini); } }





            /// <summary>
            /// Releases in order: gp only when destroyGP is set, then ini, then the settings built
            /// from it.
            /// </summary>
            public void Dispose()
            {
                if (destroyGP)
                {
                    gp.Destroy();
                    gp.Dispose();
                }
                ini.Destroy();
                ini.Dispose();
                settings.Dispose();
            }

            public void AddDocument(string filename)
            {
                // GetFullPath resolves a relative name against the current directory, so
                // "data\a.gdb" gains the current folder. Every document method converts the same
                // way, so names given to different methods match.
                if (gp.ipAddDocument_GP(Path.GetFullPath(filename)) == null)
                    throw new UnmanagedException("ipAddDocument_GP");
            }
            public void LoadDocument(string filename)
            {
                // don't think load is a synonym for add. Try add if it's
                // not already open, then try the load.
                if (!IsDocumentOpen(filename))
                {
                    // An already open document skips the add and goes straight to the load.
                    AddDocument(filename);
                }
                if (gp.sLoadDocument_GP(Path.GetFullPath(filename)) != 0)
                    throw new UnmanagedException("sLoadDocument_GP");
            }
            public void RemoveDocument(string filename)
            {
                // Only a status of exactly 1 throws here and in CommitDocument, unlike the != 0
                // checks elsewhere.
                if (gp.sRemoveDocumentFromProject_GP(Path.GetFullPath(filename)) == 1)
                    throw new UnmanagedException("sRemoveDocumentFromProject_GP");
            }
            public bool IsDocumentOpen(string filename)
            {
                return gp.bIsDocumentOpenInProject_GP(Path.GetFullPath(filename));
            }
            public bool IsDocumentOpenAndModified(string filename)
            {
                return gp.bIsDocumentModifiedInProject_GP(Path.GetFullPath(filename));
            }
            public void CommitDocument(string filename)
            {
                if (gp.sCommitChangesToDocumentInProject_GP(Path.GetFullPath(filename)) == 1)
                    throw new UnmanagedException("sCommitChangesToDocumentInProject_GP");
            }

            public void AddParameter(string group, string parameter, string value)
            {
                // The status from sSetString is discarded, so a failed set raises nothing.
                ini.sSetString(group, parameter, value);
            }

            public string GetParameter(string group, string parameter)
            {
                string value = string.Empty;
                // value starts empty and 1024 is passed as its buffer size; the status is not
                // checked.
                ini.sGetString(group, parameter, ref value, 1024);
                return value;
            }

            public int RunDotNetGxInteractively(string assemblyFile, string dotNetGxstring)
            {
                return RunDotNetGx(assemblyFile, dotNetGxstring);
            }

            /// <summary>
            /// Script mode suppresses interaction for this run. The previous mode is restored, also
            /// if RunDotNetGx throws.
            /// </summary>
            public int RunDotNetGxNonInteractively(string assemblyFile, string dotNetGxstring)
            {
                bool wasRunScript = gp.bRunScript_GP();
                gp.SetRunScript_GP(true);
                try
                {
                    return RunDotNetGx(assemblyFile, dotNetGxstring);
                }
                finally
                {
                    gp.SetRunScript_GP(wasRunScript);
                }
            }

            private int RunDotNetGx(string assemblyFile, string dotNetGxstring)
            {
                int returnCode = 0;
                // For example, "geogxnet.dll" with "A.B;C" gives the line "[DOTNET]
                // geogxnet.dll(A.B;C)".
                string line = string.Format(_n("[DOTNET] {0}({1})"), assemblyFile, dotNetGxstring);
                // A nonzero status from the call itself throws; otherwise the command's own result
                // comes back through returnCode.
                if (gp.sExecuteCommand2_GP(line, ini, System.IntPtr.Zero, ref returnCode) != 0)
                {
                    throw new UnmanagedException("sExecuteCommand2_GP");
                }
                return returnCode;
            }

            public int RunGxInteractively(string gxPath)
            {
                return RunGx(gxPath);
            }

            public int RunGxNonInteractively(string gxPath)
            {
                // As with the .NET run, the previous mode is restored, also after an exception.
                bool wasRunScript = gp.bRunScript_GP();
                gp.SetRunScript_GP(true);
                try
                {
                    return RunGx(gxPath);
                }
                finally
                {
                    gp.SetRunScript_GP(wasRunScript);
                }
            }

            private int RunGx(string gxPath)
            {
                int returnCode = 0;
                // For gxPath "x.gx" the line is "[GX] x.gx", run with the same ini and reported
                // like RunDotNetGx.
                string line = string.Format(_n("[GX] {0}"), gxPath);
                if (gp.sExecuteCommand2_GP(line, ini, IntPtr.Zero, ref returnCode) != 0)
                {
                    throw new UnmanagedException("sExecuteCommand2_GP");
                }
                return returnCode;
            }

            public void ClearGroups(params string[] groups)
            {
                // Groups are cleared in order, and the first failure throws, leaving earlier
                // groups already cleared.
                foreach (var group in groups)
                {
                    if (ini.sClearGroup(group) != 0)
                    {
                        throw new UnmanagedException("INI.sClearGroup");
                    }
                }
            }

            public void AddParametersFromIni(IINI iniToAppend)
            {
                // Appends the other object's underlying INI to this project's ini, which the Run
                // methods pass to sExecuteCommand2_GP.
                if (ini.sAppend(iniToAppend.INI, "") != 0)
                {
                    throw new UnmanagedException("INI.sAppend");
                }
            }

            public void DigitizePolylineOnCurrentMap(IVector x, IVector y, IVector z, ICoordinateSystem mapCS)
            {
                // The as casts need VectorImplementation and CoordinateSystemImplementation. Any
                // other implementation becomes null and throws before the call. Only a result of 1
                // counts as failure.
                if (SWIG.IProjectExtension.DigitizePolylineOnCurrentMap(gp, (x as VectorImplementation).ivv, (y as VectorImplementation).ivv, (z as VectorImplementation).ivv,
                    (mapCS as CoordinateSystemImplementation).ipj) == 1)
                    throw new UnmanagedException("IProjectExtension.DigitizePolylineOnCurrentMap");
            }

            public string GetGlobalParameter(string parameter)
            {
                UTF8RefString value = null;
                try
                {
                    // value starts empty with capacity 32, and that capacity is passed alongside
                    // it as the buffer size.
                    value = new UTF8RefString(String.Empty, 32);
                    if (gp.sGetGlobalParameter_GP(parameter, ref value, value.Capacity) != 0)
                        throw new UnmanagedException("IOBJ_GP.sGetGlobalParameter_GP");
                    return value.ToString();
                }
                finally
                {
                    // Runs after ToString has produced the result, and also when the call fails.
                    if (value != null)
                        value.Dispose();
                }
            }

            public void SetGlobalParameter(string parameter, string value)
            {
                if (gp.sSetGlobalParameter_GP(parameter, value) != 0)
                    throw new UnmanagedException("IOBJ_GP.sSetGlobalParameter_GP");
            }
        }
    }
}
