/*
 * Keeps GUI parameters in one native INI store held in static fields and shared by every instance,
 * backed by a file recorded as a ParamStorage system object of the workspace's first project. Each
 * public member first calls CreateAndLoadINIIfPresent, which lazily creates the store and loads
 * that file, and returns a default or does nothing when no store exists. Writes stay in memory
 * until the workspace's disconnect event saves the store to a temp file, points the system object
 * at it and destroys the store, so the next access reloads it. A failed creation disables loading
 * for the rest of the process.
 */
using System;
using GeoEngine.Core.GXNet;
using GeoEngine.UTF8.Interop;
using Ixritra.Desktop.GXNet;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using Ixritra.GX.Controls;

namespace Ixritra.Geochemistry.GUI
{
    public class ParamStorage : IParamStorage
    {
        /// <summary>
        /// True only when a store is loaded; no workspace or no project leaves pINI null, the
        /// method returns false, and the load is retried on the next call.
        /// </summary>
        private bool CreateAndLoadINIIfPresent()
        {
            //GeoDatabase may not be included, load nothing
            if (FailedToCreateINI)
                return false;
            
            if (pINI == null)
            {
                var idsw = DataSourceFactory.GetDataSourceWorkspace();
                if (idsw != null)
                {
                    idsw.DataSourceDisconnecting += DataSourceDisconnectingHandler;

                    //if only one project load the ini, independent of ini present or not
                    if (idsw.GetAllProject().Count > 0)
                    {
                        // Only the first listed project is used, even when there are several.
                        Project project = idsw.GetAllProject()[0];
                        LoadProjectParams(idsw, project.ID);
                    }
                }
            }

            //return true if ini present
            return pINI != null;
        }

        //need to disconnect ini when project disconnect
        private void DataSourceDisconnectingHandler(object sender, EventArgs e)
        {
            //get workspace
            var idsw = (IDataSourceWorkspace)sender;
            // A null sender is ignored; a sender of another type would already have made the cast
            // throw.
            if (idsw != null)
            {
                if (idsw.GetAllProject().Count > 0)
                {
                    Project project = idsw.GetAllProject()[0];
                    UpdateProjectParams(idsw, project.ID);
                }
            }
        }

        /// <summary>
        /// After saving, the store is destroyed and pINI cleared, so the next public call reloads
        /// it from the geodatabase.
        /// </summary>
        private void UpdateProjectParams(IDataSourceWorkspace idsw, int projectID)
        {
            //do nothing if ini neither present locally or nor in geodatabase
            if (FailedToCreateINI || pINI == null)
                return;
            

            //save the temp ini
            string tempini = ConfigurationUtil.GetTempFile("ini");
            // The system object is touched only when the save reports success (zero); the store
            // is still destroyed either way, so unsaved changes are dropped.
            if (pINI.sSave(tempini, 0, "") == 0)
            {
                //save ini in geodatabase
                System.Collections.Generic.List<SystemObj> listsobj = idsw.GetSystemObjByRef(SystemInfoType.ParamStorage.ToString(), projectID);
                // Only the first matching object is repointed at the temp file; every returned
                // object is disposed.
                if (listsobj.Count > 0)
                {
                    listsobj[0].SystemObjectLocation = tempini;
                    idsw.UpdateSystemObj(listsobj[0]);

                    foreach (SystemObj sobj in listsobj)
                        sobj.Dispose();
                }
                else
                {
                    SystemObj sobj = new SystemObj(0, "ParamStorage", "GUI Parameter Storage", null, true, tempini, SystemInfoType.ParamStorage.ToString(), projectID, string.Empty, string.Empty, DateTime.Now);

                    idsw.CreateSystemObj(sobj);
                    sobj.Dispose();
                }
            }

            //clear ini
            pINI.Destroy();
            pINI = null;
        }

        /// <summary>
        /// If no recorded file exists the fresh store stays empty yet loaded, so
        /// CreateAndLoadINIIfPresent still returns true.
        /// </summary>
        private void LoadProjectParams(IDataSourceWorkspace idsw, int projectID)
        {
            //clear ini
            if (pINI != null)
                pINI.Destroy();

            pINI = null;

            try
            {
                pINI = IINI.ipCreate();
            }
            catch (Exception e)
            {
                // Outside testing mode the error is swallowed and the static flag set, which turns
                // every later call into a default or a no-op.
                if (ISys.bTestingSystemMode())
                    throw e;

                FailedToCreateINI = true;
                pINI = null;
                return;
            }

            //get ini in geodatabase
            System.Collections.Generic.List<SystemObj> dict = idsw.GetSystemObjByRef(SystemInfoType.ParamStorage.ToString(), projectID);
            if (dict.Count > 0 && !string.IsNullOrEmpty(dict[0].SystemObjectLocation) && System.IO.File.Exists(dict[0].SystemObjectLocation))
            {
                pINI.sLoad(dict[0].SystemObjectLocation, "");
            }

            //clean storage
            foreach (SystemObj sobj in dict)
                sobj.Dispose();
        }

        #region IParamStorage Members

        /// <summary>
        /// Sentinel for a missing integer: iGetParam returns it on failure, and bIntParamExists
        /// treats a stored value equal to it as absent; rDUMMY plays the same role for doubles.
        /// </summary>
        private const int iDUMMY = -2147483647;

        private const double rDUMMY = -1e+32;

        /// <summary>
        /// Static, so every instance shares one store and its lifetime.
        /// </summary>
        private static IINI pINI = null;

        /// <summary>
        /// Set on a creation failure and never reset here.
        /// </summary>
        private static bool FailedToCreateINI = false;

        /// <summary>
        /// Empty string for no store, a nonzero lookup status or an empty value; the buffer has
        /// capacity 65536 and is disposed on every path.
        /// </summary>
        public string GetParam(string strGroup, string strName)
        {
            if (!CreateAndLoadINIIfPresent())
                return string.Empty;

            var value = new UTF8RefString(string.Empty, 65536);
            try
            {
                if (pINI.sGetString(strGroup, strName, ref value, value.Capacity) != 0)
                    return string.Empty;
                return value.ToString();
            }
            finally
            {
                value.Dispose();
            }
        }

        /// <summary>
        /// Setters only change the in-memory store; without a store the value is dropped, and
        /// nothing reaches the geodatabase before the disconnect handler saves.
        /// </summary>
        public void SetDoubleParam(string strGroup, string strName, double dValue)
        {
            if (!CreateAndLoadINIIfPresent())
                return;

            pINI.sSetDouble(strGroup, strName, dValue);
        }

        public void SetIntParam(string strGroup, string strName, int iValue)
        {
            if (!CreateAndLoadINIIfPresent())
                return;

            pINI.sSetLong(strGroup, strName, iValue);
        }

        public void SetParam(string strGroup, string strName, string strValue)
        {
            if (!CreateAndLoadINIIfPresent())
                return;

            pINI.sSetString(strGroup, strName, strValue);
        }

        /// <summary>
        /// An empty stored string counts as absent.
        /// </summary>
        public bool bStringParamExists(string strGroup, string strName)
        {
            if (!CreateAndLoadINIIfPresent())
                return false;

            var value = new UTF8RefString(string.Empty, 65536);
            try
            {
                if (pINI.sGetString(strGroup, strName, ref value, value.Capacity) != 0)
                    return false;
                return !string.IsNullOrEmpty(value.ToString());
            }
            finally
            {
                value.Dispose();
            }
        }

        /// <summary>
        /// Seeding with the sentinel means a lookup that leaves value untouched, or a key holding
        /// -2147483647, reports false.
        /// </summary>
        public bool bIntParamExists(string strGroup, string strName)
        {
            if (!CreateAndLoadINIIfPresent())
                return false;

            int value = iDUMMY;

            if (pINI.sGetLong(strGroup, strName, ref value) != 0)
                return false;

            return value != iDUMMY;
        }

        public bool bDoubleParamExists(string strGroup, string strName)
        {
            if (!CreateAndLoadINIIfPresent())
                return false;

            double value = rDUMMY;

            if (pINI.sGetDouble(strGroup, strName, ref value) != 0)
                return false;

            return value != rDUMMY;
        }

        /// <summary>
        /// A failed lookup and a key storing -1e+32 both come back as rDUMMY.
        /// </summary>
        public double dGetParam(string strGroup, string strName)
        {
            if (!CreateAndLoadINIIfPresent())
                return rDUMMY;

            double value = rDUMMY;

            if (pINI.sGetDouble(strGroup, strName, ref value) != 0)
                value = rDUMMY;

            return value;
        }

        public int iGetParam(string strGroup, string strName)
        {
            if (!CreateAndLoadINIIfPresent())
                return iDUMMY;

            int value = iDUMMY;

            if (pINI.sGetLong(strGroup, strName, ref value) != 0)
                value = iDUMMY;

            return value;
        }

        /// <summary>
        /// Returns 0 without a store, although the conversion itself is CMVIEW.iColor and does not
        /// read pINI; strGetColor is gated the same way.
        /// </summary>
        public int iGetColor(string strValue)
        {
            if (!CreateAndLoadINIIfPresent())
                return 0;
#pragma warning disable CS0618 // Typ oder Element ist veraltet
            return CMVIEW.iColor(strValue);
#pragma warning restore CS0618 // Typ oder Element ist veraltet
        }

        public string strGetColor(int iValue)
        {
            if (!CreateAndLoadINIIfPresent())
                return "";

            var returnvalue = string.Empty;
#pragma warning disable CS0618 // Typ oder Element ist veraltet
            CMVIEW.ColorDescr(iValue, ref returnvalue);
#pragma warning restore CS0618 // Typ oder Element ist veraltet
            return returnvalue;
        }

        #endregion 
    }
}
