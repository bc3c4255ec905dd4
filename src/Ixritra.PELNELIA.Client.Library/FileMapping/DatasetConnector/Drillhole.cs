using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Core.SWIG;
using System;
using System.IO;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
    /// <summary>
    /// A database whose preview is produced by converting it to a cached HXYZ file, rendered in
    /// place of the database itself.
    /// </summary>
    public class Drillhole : Database
    {
        #region Constructor

        public Drillhole(String strCollarFileName, String strQualifiers, bool bRequireCoordinateSystem)
            : base(strCollarFileName, strQualifiers, bRequireCoordinateSystem)
        {
            m_eClientType = Extension.DatasetType.Drillhole;
            m_eServerType = IDapConnector.DatasetType.Drillhole;
        }

        ~Drillhole()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Overrides

        public override bool HasRedirectImage(String strKey)
        {
            return true;
        }

        /// <summary>
        /// Returns true with the HXYZ path and type on success, and false with Document type and
        /// empty names if the conversion gives no handle.
        /// </summary>
        public override bool ProduceRedirectImage(String strKey, out String fileName, out String qualifiers, out Extension.DatasetType fileType)
        {
            fileName = String.Empty;
            qualifiers = String.Empty;
            fileType = Extension.DatasetType.Document;

            // Generate the list of channels.  If it has a singular channel other than
            //  the X, Y, and Z channels, assume this is a true HXYZ file.  This approach
            //  is a slight bit bogus (we're really just reimplementing Ixritra.GXF.Link.CanDapConnectorConvert),
            //  but because we need to compute the channel list ourselves, we need to reimplement this
            //  logic here.

            IVV oChannelList = IVV.ipCreate((short)3, 0);

            IHXYZ hHXYZ = null;

            try
            {
                m_oDB.ListAllChannels(oChannelList);

                // We need this here in order to convert the Drillhole into an image.
                String strReplacementFile = String.Format("{0}.cache\\{1}.hxyz", m_strFileName, Path.GetFileNameWithoutExtension(m_strFileName));

                // Make sure the cache directory exists.
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strReplacementFile));
                }
                catch (UnauthorizedAccessException)
                {
                    // Append an error message that suggests an appropriate solution.
                    throw new ApplicationException(String.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  " +
                        "The directory is used to store a cached copy of the drillhole dataset used for rendering.",
                        Context.GetProcessOwner(), Path.GetDirectoryName(strReplacementFile)));
                }

                // Convert GDB into an HXYZ.
                hHXYZ = IHXYZ.ipCreate(strReplacementFile, m_oDB, oChannelList);

                if (hHXYZ != null)
                {
                    fileName = strReplacementFile;
                    qualifiers = String.Empty;
                    fileType = Extension.DatasetType.HyperXYZ;
                    return true;
                }
            }
            finally
            {
                // Cleanup.
                if (oChannelList != null)
                    oChannelList.Destroy();
                // Only the handle is destroyed; the HXYZ file stays on disk for the caller to
                // render.
                if (hHXYZ != null)
                    hHXYZ.Destroy();
            }

            return false;
        }
        #endregion
    }
}
