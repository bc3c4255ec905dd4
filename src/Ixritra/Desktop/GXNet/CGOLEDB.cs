using System;
using GeoEngine.Core.GXNet;
using System.Runtime.ExceptionServices;
namespace Ixritra.Desktop.GXNet
{
    /// <summary>
    /// GOLEDB provider constants
    /// </summary>
    public static class GOLEDB_PROVIDERConstant
    {
        /// <summary>
        /// Microsoft Jet
        /// </summary>
        public const Int32 MSJET40 = 0;
        /// <summary>
        /// SQL Server
        /// </summary>
        public const Int32 SQLSERVER = 1;
        /// <summary>
        /// Microsoft ODBC
        /// </summary>
        public const Int32 ODBC = 2;
        /// <summary>
        /// Oracle server
        /// </summary>
        public const Int32 ORACLE = 3;
    }

    /// <summary>
    /// GeoExplorer OLE DB Table/column mapping encapsulation.
    /// </summary>
    public partial class CGOLEDB : CHANDLE
    {
        #region Constructors

        /// <param name="iHandle">
        /// The native handle </param>
        /// <param name="bDestroy">
        /// Destroy the object on deletion? </param>
        internal CGOLEDB(Int32 iHandle, bool bDestroy) : 
                base(iHandle, bDestroy)
        {
        }
        /// <param name="iHandle">
        /// The native handle </param>
        internal CGOLEDB(Int32 iHandle) : 
                base(iHandle)
        {
        }
        /// <summary>
        /// Wrapper built with no handle argument passed to the base.
        /// </summary>
        internal CGOLEDB()
        {
        }

        #endregion




        #region Destructor

        private void Destroy()
        {
            DestroyNative();
        }

        /// <summary>
        /// Allows corrupted-state exceptions from native code to be seen here, so base disposal in
        /// finally is not skipped.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            // The native object is released whether disposal is explicit or comes from
            // finalization.
            if (bDisposing)
            {
                // Base disposal must run even if the native release fails.
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: releases the native handle directly, then lets the base finish.
                try
                {
                    DestroyNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion


    }
}
