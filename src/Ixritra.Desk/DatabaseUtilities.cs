using Ixritra.Core;
using Ixritra.DeskMocking;
using G = Ixritra.Engine.Core.SWIG;
using IG = Ixritra.Library.SWIG;
using GUI = Ixritra.GUI.SWIG;
using System;
using Ixritra.GUI.SWIG;
using System.IO;

namespace Ixritra
{
    namespace Desk
    {
        /// <summary>
        /// Adds access to internal classes that are necessary to implement
        /// some of the extra methods in the Ixritra.Desk package.
        /// </summary>
        public static class DatabaseUtilities
        {
            /// <summary>
            /// Same null-check pattern as ApGui; Mocking has no setter for this one, so only
            /// SetInterface here replaces it.
            /// </summary>
            private static IDatabaseUtilitiesMethods Interface
            {
                get
                {
                    if (myInterface == null)
                        throw new InvalidOperationException("IDatabaseUtilitiesMethods interface not implemented");
                    return myInterface;
                }
            }
            internal static void SetInterface(IDatabaseUtilitiesMethods interfaceObject)
            {
                myInterface = interfaceObject;
            }

            /// <summary>
            /// Create an IDatabaseUtilities around an open IDatabase
            /// </summary>
            /// <param name="database"></param>
            /// <returns></returns>
            public static IDatabaseUtilities Create(IDatabase database)
            {
                return Interface.Create(database);
            }
            private static IDatabaseUtilitiesMethods myInterface = new DatabaseUtilitiesMethodsImplementation();
        }

        /// <remarks>
        /// The class is constructed around an IDatabase. This holds a reference
        /// to the internal G.IDB data structures after it is open.
        /// </remarks>
        public partial class DatabaseUtilitiesImplementation : Core.NonGuiTranslateClass, IDatabaseUtilities
        {
            private bool disposeDatabase;
            private IDatabase database;
            private G.IDB idb;

            /// <summary>
            /// Open the database and it to allow things in this library to be applied
            /// to it. You can get at the IDatabase object via the GetDatabase method,
            /// which can be useful for other purposes.
            /// </summary>
            /// <param name="fileName"></param>
            /// <param name="readOnly"></param>
            public DatabaseUtilitiesImplementation(string fileName, bool readOnly)
            {
                database = new Core.DatabaseImplementation(fileName, readOnly);
                // This instance opened the database, so it is the one that closes it.
                disposeDatabase = true;
                idb = ((Core.DatabaseImplementation)database).GetInternalDatabase();
            }
            /// <summary>
            /// Create a DatabaseUtilities from an open IDatabase. This class will
            /// not ever close the database once it's opened, but that will have the potential
            /// to close will rest in the hands of the caller that created it. There is
            /// more responsibility over tracking the IDatabase's open state using this
            /// constructor.
            /// </summary>
            /// <param name="database"></param>
            public DatabaseUtilitiesImplementation(IDatabase database)
            {
                this.database = database;
                // The caller keeps ownership; Dispose leaves the database open.
                disposeDatabase = false;
                idb = ((Core.DatabaseImplementation)database).GetInternalDatabase();
            }

            public void Dispose()
            {
                // Only the database is disposed; idb is not released separately here.
                if (database != null && disposeDatabase)
                {
                    database.Dispose();
                }
            }

            /// <summary>
            /// Get the internally open database.
            /// </summary>
            /// <returns></returns>
            public IDatabase GetDatabase()
            {
                return database;
            }
            /// <summary>
            /// Replaceable so tests can avoid opening real files.
            /// </summary>
            internal static Func<string, G.DB_MODE, G.IDB> OpenIDB = (string fileName, G.DB_MODE mode) =>
                G.IDB.ipOpen(fileName, _n("SUPER"), string.Empty, mode);

            public G.IDB GetInternalDatabase()
            {
                return idb;
            }

            /// <summary>
            /// Run Ixritra RANGRID for the currently open database. A filename
            /// is used to receive the generated grid.
            /// </summary>
            /// <remarks>
            /// Creates a temporary file and creates a control file in there. Feeds this to Rangrid.
            /// </remarks>
            /// <param name="nameOfChannelToGrid">e.g. "Zn_ppm"</param>
            /// <param name="controlFileContents">Contents of .con file</param>
            /// <param name="outputFilename">Fully specified file name, with folder</param>
            public void RunRangrid(string nameOfChannelToGrid, string controlFileContents, string outputFilename)
            {
                // X, Y and the target channel are checked first so a missing channel fails before
                // any temp file is written.
                var x = database.GetXChannelName();

                if (string.IsNullOrEmpty(x))
                {
                    throw new Core.UnmanagedException(_("Database has no X channel"));
                }
                var y = database.GetYChannelName();
                if (string.IsNullOrEmpty(y))
                {
                    throw new Core.UnmanagedException(_("Database has no Y channel"));
                }
                if (!database.DoesChannelExist(nameOfChannelToGrid))
                {
                    throw new Core.UnmanagedException(string.Format(_("Database has no {0} channel"), nameOfChannelToGrid));
                }

                string tempFile = null;
                try
                {
                    var tempFolder = System.IO.Path.GetTempPath();
                    // A random name with a .con extension in the temp folder avoids clashing with
                    // concurrent runs.
                    tempFile = System.IO.Path.Combine(tempFolder, System.IO.Path.ChangeExtension(Path.GetRandomFileName(), _n("con")));
                    File.WriteAllText(tempFile, controlFileContents);
                    // The gridder reads the control file from disk, so the contents must be
                    // written before this call.
                    if (IG.IDU.sRunRangrid(idb, x, y, nameOfChannelToGrid, tempFile, outputFilename) != 0)
                    {
                        throw new Core.UnmanagedException(_n("sRunRangrid"));
                    }
                }
                finally
                {
                    // Runs on success and failure; File.Exists returns false for a null path, so
                    // an exception before the name is assigned is also handled.
                    if (System.IO.File.Exists(tempFile))
                    {
                        System.IO.File.Delete(tempFile);
                    }
                }
            }

            private G.ILST LineLST(Core.ILineList lines)
            {
                // Each item holds the line name and its symbol id as text.
                var lst = G.ILST.ipCreate(80);
                foreach (var line in lines)
                {
                    if (lst.sAddItem(line.Name, ((SymbolImplementation)line).symbolID.ToString()) != 0)
                        throw new UnmanagedException(_n("ILST.sAddItem"));
                }
                return lst;
            }

            public void Math(Core.ILineList lines, string expression)
            {
                IntPtr exp = IntPtr.Zero;
                try
                {
                    // The expression is compiled once and then applied to each line in turn.
                    exp = idb.hCreateExp(expression);
                    if (exp == IntPtr.Zero)
                    {
                        throw new UnmanagedException(_n("hCreateExp"));
                    }
                    foreach (var line in lines)
                    {
                        if (idb.sApplyExp(exp, ((SymbolImplementation)line).symbolID) != 0)
                        {
                            throw new UnmanagedException(_n("sApplyExp"));
                        }
                    }
                }
                finally
                {
                    if (exp != IntPtr.Zero)
                    {
                        idb.DestroyExp(exp);
                    }
                }
            }

            public void SampleGrid(Core.ILineList lines, Core.IChannel xChannel, Core.IChannel yChannel, Core.IChannel zChannel, string grid)
            {
                // Like RemoveMaskedRows: the channels are locked here and the engine samples the
                // grid at each line's X, Y into Z.
                ((SymbolImplementation)xChannel).EnsureLockedForRead();
                ((SymbolImplementation)yChannel).EnsureLockedForRead();
                ((SymbolImplementation)zChannel).EnsureLockedForWrite();
                foreach (var line in lines)
                {
                    if (IG.IDU.sSampleGrid(idb, ((SymbolImplementation)line).symbolID, ((SymbolImplementation)xChannel).symbolID,
                        ((SymbolImplementation)yChannel).symbolID, ((SymbolImplementation)zChannel).symbolID, grid) != 0)
                        throw new UnmanagedException(_n("sSampleGrid"));
                }
            }

            /// <summary>
            /// The mask channel is locked for reading once, before any line is changed; each line
            /// is then processed in turn, so a failure leaves earlier lines already altered.
            /// </summary>
            public void RemoveMaskedRows(Core.ILineList lines, Core.IChannel maskChannel)
            {
                ((SymbolImplementation)maskChannel).EnsureLockedForRead();
                foreach (var line in lines)
                {
                    if (IG.IDU.sRemoveMaskedRows(idb, ((SymbolImplementation)line).symbolID, ((SymbolImplementation)maskChannel).symbolID) != 0)
                        throw new UnmanagedException(_n("sRemoveMaskedRows"));
                }
            }
        }
    }
}
