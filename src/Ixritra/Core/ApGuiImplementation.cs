/*
 * Wraps a native IAPGUI built from a GP handle. It answers whether a named file of a given type is
 * loaded by scanning the document list that the native object reports. Dispose destroys the native
 * object.
 */
using System;
using System.Linq;
using Ixritra.SWIG.Geolib;
using Ixritra.SWIG.Geoguilib;

namespace Ixritra.Core
{
    
    internal class ApGuiImplementation : IApGui
    {
        internal IAPGUI apgui;

        public ApGuiImplementation(IOBJ_GP handle)
        {
            apgui = IAPGUI.ipCreate(handle);
        }

        public void Dispose()
        {
            apgui.Destroy();
        }

        public IAPGUI TEMPORARY_HACK()
        {
            return apgui;
        }

        public bool IsDatabaseLoaded(string databaseFileName)
        {
            return IsFileLoaded("database", databaseFileName);
        }

        public bool IsFileLoaded(string fileType, string fileName)
        {
            // The vector is disposed when the block ends, including the early return on a match.
            using (GPDocumentVector documentList = apgui.GetDocumentsList(fileType))
            {
                foreach (int index in Enumerable.Range(0, documentList.Count))
                {
                    // The comparison ignores case, so "Data.GDB" matches "data.gdb"; the first
                    // match ends the scan.
                    if (String.Compare(fileName, documentList[index].Name, true) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
