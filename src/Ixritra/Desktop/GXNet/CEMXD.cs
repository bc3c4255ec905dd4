using System;
using GeoEngine.Core.GXNet;
using System.Runtime.ExceptionServices;
namespace Ixritra.Desktop.GXNet
{
    /// <summary>Constants for passing into functions that take an EMXD_WINDOW_STATE argument.</summary>
    public static class EMXD_WINDOW_STATEConstant
    {
        /// <summary>Restore a minimized or maximized window.</summary>
        public const Int32 EMXD_WINDOW_RESTORE = 0;
        /// <summary>Minimize window.</summary>
        public const Int32 EMXD_WINDOW_MINIMIZE = 1;
        /// <summary>Maximize window.</summary>
        public const Int32 EMXD_WINDOW_MAXIMIZE = 2;
    }
    /// <summary>Constants for passing into functions that take an EMXD_PATH argument.</summary>
    public static class EMXD_PATHConstant
    {
        /// <summary>Full path, including drive, name and extension.</summary>
        public const Int32 FULL = 0;
        /// <summary>Drive and directory.</summary>
        public const Int32 DIR = 1;
        /// <summary>Full base name and extension.</summary>
        public const Int32 NAME_EXT = 2;
        /// <summary>Full base name only.</summary>
        public const Int32 NAME = 3;
    }

    /// <summary>GeoExplorer main window handle.</summary>
    public partial class CEMXD : CHANDLE
    {
        #region Constructors

        /// <param name="iHandle">
        /// The native handle </param>
        /// <param name="bDestroy">
        /// Destroy the object on deletion? </param>
        internal CEMXD(Int32 iHandle, bool bDestroy) : 
                base(iHandle, bDestroy)
        {
        }
        /// <param name="iHandle">
        /// The native handle </param>
        internal CEMXD(Int32 iHandle) : 
                base(iHandle)
        {
        }
        /// <summary>
        /// Creates the wrapper through the base parameterless constructor, with no handle argument
        /// given.
        /// </summary>
        internal CEMXD()
        {
        }

        #endregion




        #region Destructor

        /// <summary>
        /// Both disposal paths end in DestroyNative, so this exists only to give the managed path
        /// its own step.
        /// </summary>
        private void Destroy()
        {
            DestroyNative();
        }

        /// <summary>
        /// Lets a corrupted-state exception raised by the native release reach this method instead
        /// of bypassing it, so the finally blocks still run base disposal.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            // True when called through Dispose, false when called from a finalizer; the native
            // handle is released on both paths.
            if (bDisposing)
            {
                // The finally guarantees base disposal runs even when releasing the native object
                // throws.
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
                // On the finalizer path only the native release is done, without going through
                // Destroy.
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
