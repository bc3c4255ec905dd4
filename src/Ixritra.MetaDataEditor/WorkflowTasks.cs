using System;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Data required to update a package's status
    /// </summary>
    class UpdateDataPackageStatusArgs
    {
        // The package whose status is to be updated.
        protected DataPackage m_oPackage = null;
        private DataPackage.PackageStatus m_eDest;

        public DataPackage Package
        {
            get
            {
                return m_oPackage;
            }
        }

        public DataPackage.PackageStatus Status
        {
            get
            {
                return m_eDest;
            }
        }

        public UpdateDataPackageStatusArgs(DataPackage oPackage, DataPackage.PackageStatus eStatus)
        {
            m_oPackage = oPackage;
            m_eDest = eStatus;
        }
    }

    /// <summary>
    /// Exception class
    /// </summary>
    public class UpdateDataPackageStatusException : Exception
    {
        public UpdateDataPackageStatusException() : base() { }
    }
}
