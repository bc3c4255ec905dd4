/*
 * Catalogs every dataset key of an acQuire source through a native IDAPACQUIRE handle. The
 * constructor creates the handle and asks it to enumerate keys, and sIterate runs once for each
 * key. Each call reads the key's meta and requires a coordinate system and extents. It stores a
 * full DatasetInfo in the inherited sorted list, or an error-only entry when a check fails, and
 * the base class later reads these entries. Errors gathered by the log during enumeration are
 * written as one warning. Dispose destroys the handle before the base class releases the stored
 * meta and projections.
 */
using System;
using Ixritra.Dap.Library.Logging;

namespace Ixritra.Dap.Library.FileMapping.DatasetConnector
{
    public class acQuireTable : MultiDatasetConnector
    {
        /// <summary>
        /// %1 receives the dataset key and %2 the exception message.
        /// </summary>
        private static Msg ACQUIRE_ITERATE = new Msg(Level.Error, "An error occurred while opening the acQuire dataset with key %1\n\nError: %2");
        /// <summary>
        /// Formatted with the key and stored as the error message of an invalid entry, which marks
        /// that entry as not valid.
        /// </summary>
        private static string ACQUIRE_UNKNOWN_COORDINATESYSTEM = @"The acquire dataset ""{0}"" does not have a valid coordinate system. This dataset will not be cataloged.";
        private static string ACQUIRE_UNKNOWN_EXTENTS = @"The acquire dataset ""{0}"" does not have valid extents. This dataset will not be cataloged";
        private static Msg ACQUIRE_DATASET_WARNING = new Msg(Level.Warning, @"The file ""%1"" has the following warnings while attempting to create the underlying datasets");

        /// <summary>
        /// Owned by this instance and destroyed in Dispose.
        /// </summary>
        private Ixritra.SWIG.geoacquire.IDAPACQUIRE m_oDapAcquire;

        //--------------------------------------------------------------
        public acQuireTable(string strFileName, string strQualifiers)
            : base(strFileName, strQualifiers)
        {
            int iDebugStack = Context.iDebugStack();
            try
            {
                try
                {

                    // A null handle is turned into an exception, so enumeration never runs without
                    // one.
                    m_oDapAcquire = Ixritra.SWIG.geoacquire.IDAPACQUIRE.ipCreate(strFileName, String.Empty, false);
                    if (m_oDapAcquire == null)
                        throw new ApplicationException("Error creating acquire handle");
                    
                    // define a delegate referring to the sIterate call back
                    Ixritra.SWIG.geoacquire.IDAPACQUIRE.sIterateKeysCallback iterateKeysCallBack = new Ixritra.SWIG.geoacquire.IDAPACQUIRE.sIterateKeysCallback(sIterate);

                    // call sIterateKeys with this call back; user data not passed at this point
                    m_oDapAcquire.sIterateKeys(IntPtr.Zero,iterateKeysCallBack);
               
                    //Check for problems
                    var ixritraErrors = Log.Instance.LogIxritraErrors();
                    // The warning is written only when at least one error was collected during
                    // enumeration.
                    if (ixritraErrors.Count > 0)
                    {
                        Log.Instance.Write(ACQUIRE_DATASET_WARNING, ixritraErrors, strFileName);
                    }
                }
                catch
                {
                    // Dispose destroys the handle and every entry added so far before the
                    // exception is rethrown.
                    Dispose();
                    throw;
                }
            }
            finally
            {
                Context.DebugUnstack(iDebugStack);
            }
        }

        //--------------------------------------------------------------
        public short sIterate(IntPtr o, string strKey, string strHierarchy)
        {
            Ixritra.SWIG.Geolib.IMETA hMETA = null;
            Ixritra.SWIG.Geolib.IIPJ hIPJ= null;
            Ixritra.SWIG.Geolib.GS_D2AREA area = null;
            DatasetInfo info;
            short iResult = 0;

            int iDebugStack = Context.iDebugStack();
            try
            {
                hMETA = Ixritra.SWIG.Geolib.IMETA.ipCreate();

                // A nonzero result skips every check below and adds no entry; the code is returned
                // to the enumerator as is.
                iResult = m_oDapAcquire.sGetMeta(hMETA, strKey);
                // A missing coordinate system still adds the key, as an error entry, and returns
                // 1; the meta is destroyed in finally.
                if (iResult == 0 && !Ixritra.Dap.Library.MetaData.Util.bGetCoordinateSystem(hMETA, out hIPJ))
                {                               
                    info = new DatasetInfo(string.Format(ACQUIRE_UNKNOWN_COORDINATESYSTEM, strKey));
                    // SortedList.Add throws on a duplicate key, which the catch below logs before
                    // returning 1.
                    m_listInfo.Add(strKey,info);
                    iResult = 1;
                }

                // Runs only when the coordinate system was found; the already obtained projection
                // is destroyed in finally when the extents are missing.
                if (iResult == 0 && !Ixritra.Dap.Library.MetaData.Util.bGetExtents(hMETA, out area))
                {
                    info = new DatasetInfo(string.Format(ACQUIRE_UNKNOWN_EXTENTS, strKey));
                    m_listInfo.Add(strKey,info);
                    iResult = 1;
                }

                if (iResult == 0)
                {
                    info = new DatasetInfo(strHierarchy,
                        Ixritra.Dap.Library.Extension.DatasetType.acQuireTable, 
                        Ixritra.SWIG.Dapserver.IDapConnector.DatasetType.TABLE, //we don't understand the internals
                        m_strQualifier, hIPJ, area, hMETA);
                    // The entry now owns the projection and meta; clearing the locals keeps
                    // finally from destroying them, and the base Dispose destroys them later.
                    m_listInfo.Add(strKey, info);
                    hIPJ = null;
                    hMETA = null;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with its stack trace and the key is reported as failed;
                // handles created so far are still destroyed in finally.
                Log.Instance.Write(e.StackTrace, ACQUIRE_ITERATE, strKey, e.Message);
                iResult = 1;
            }
            finally
            {
                if(hIPJ!=null)
                    hIPJ.Destroy();
                if (hMETA!=null)
                    hMETA.Destroy();
                Context.DebugUnstack(iDebugStack);
            }

            return iResult;
        }

        //--------------------------------------------------------------
        ~acQuireTable()
        {
            Dispose();
        }

        //--------------------------------------------------------------
        public override void Dispose()
        {
            // The native handle goes first, then the base class destroys the stored meta and
            // projections and clears the list.
            if (m_oDapAcquire != null)
                m_oDapAcquire.Destroy();
            m_oDapAcquire = null;

            base.Dispose();
            System.GC.SuppressFinalize(this);
        }

        //--------------------------------------------------------------
        public override int iCRC(string strKey)
        {
            return 0;
        }
    }
}
