using System;
using System.IO;
using Ixritra.acQuire.SWIG;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Core.SWIG;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	/// <summary>
	/// This is the acQuire dataset connector which connects an acQuire DAP to the GDM
	/// </summary>
	/// The metadata for the point schema, implements the necessary sensing quantitites 
	/// in order to detect a GDB as one that contains acQuire Point sensing quantities, from which 
	/// an instance of acQuireSurfacePoint dataset connector can then be constructed 
	///
	/// A detected point schema will expect the following sensor ids
	/// \li acQuire Points
	/// \li Point ID
	/// \li Catalog:Type
	/// \li Catalog:Filtered
	public class acQuireSurfacePoint : DatasetConnector
	{
		#region Object Data
		/// <summary>
		/// Dataset connector.  
		/// The point connector works by generating an internal HXYZ cache, and then overriding a few methods in order to redirect to the HXYZ connector instead of 
		/// trying to process the underlying data
		/// </summary>
		private HyperXYZ m_oHXYZConnector;
		/// <summary>
		/// Hyper XYZ file name for dataset, will be set to the .cache file.  This file name is the file
		/// name used to uniquly identify the instance of acQuireSurfacePoint dataset connector.
		/// </summary>
		private string m_strHXYZFile = string.Empty;
		#endregion

		/// <summary>
		/// Constructor called when a server detects an acQuire point catalog 
		/// </summary>
		/// <param name="strFileName">Filename of the acQuire point catalog</param>
		/// <param name="strQualifiers">Possible qualifiers for the dataset</param>
		/// <param name="bGenerate">True to ignore an existing cache and regenerate it</param>
		/// <exception cref="ApplicationException">Thrown when the HXYZ cache could not be opened</exception>
		public acQuireSurfacePoint(string strFileName, string strQualifiers, bool bGenerate)
			: base(strFileName, Extension.DatasetType.acQuirePoint, IDapConnector.DatasetType.RawSurfacePoints, strQualifiers)
		{
			IHXYZ oHXYZ = null;
			string strDatasetName = string.Empty;

			// The debug stack depth is saved so it is unwound to this level on every exit path.
			int iDebugStack = Context.iDebugStack();

			try
			{
				// Check for existing cached HXYZ
				m_strHXYZFile = string.Format("{0}.cache\\{1}.hxyz", strFileName, Path.GetFileNameWithoutExtension(strFileName));
				// The cache sits in a ".cache" folder beside the catalog file, named after the
				// file without its extension; bGenerate forces a rebuild even if it exists.
				bool bUseCache = File.Exists(m_strHXYZFile) && !bGenerate;
				if (bUseCache)
				{
					oHXYZ = IHXYZ.ipOpen(m_strHXYZFile);

					if (oHXYZ == null)
						throw new ApplicationException("Failed to open HXYZ cache");
				}
				else
				{
					// If an HXYZ file doesn't already exist we need to generate one from the acquire database 
					oHXYZ = GenerateHXYZ(strFileName, strQualifiers, ref strDatasetName);

					if (oHXYZ == null)
						throw new ApplicationException("Failed to create HXYZ cache");
				}

				// Initialize the HXYZ connector
				m_oHXYZConnector = new HyperXYZ(oHXYZ, m_strHXYZFile, string.Empty);

				// Make a copy of the meta 
				m_oMeta = IMETA.ipCreate();
				// The metadata is copied so this connector owns its own IMETA, separate from the
				// HXYZ connector's.
				m_oMeta.sCopy(m_oHXYZConnector.oMeta(string.Empty));

				// Override setting of the name on the part of the HyperXYZ connector
				if (!bUseCache)
				{
					// The dataset name is only known from a fresh import, so an existing cache
					// keeps the name held in its metadata.
					MetaData.Util.bSetName(m_oMeta, strDatasetName);

					// Put a copy of the metadata next to the CACHE as well
					string strMetaFile = m_strFileName + ".xml";
					// The sidecar metadata is copied next to the cache only when it is
					// regenerated.
					if (File.Exists(strMetaFile))
						File.Copy(strMetaFile, m_strHXYZFile + ".xml", true);
				}

				// Initialize the base connector
				if (!bInit())
					throw new ApplicationException("Failed to initialize acQuire Point connector");
			}
			catch
			{
				// Free temporary resources and rethrow the current execption to the Server
				Dispose();
				// Dispose releases whatever was created before the failure; the finalizer is then
				// suppressed.
				throw;
			}
			finally
			{
				Context.DebugUnstack(iDebugStack);
			}
		}

		/// <summary>
		/// Generates the HXYZ file for use with the HyperXYZ connector
		/// </summary>
		/// <param name="strFileName">The filename of the acQuire DAP</param>
		/// <param name="strQualifiers">Any qualifiers for extracting the data</param>
		/// <param name="datasetName">On return, contains the dataset name</param>
		/// <returns>IHXYZ object</returns>
		/// <remarks>No Cache Versioning</remarks> 
		private IHXYZ GenerateHXYZ(string strFileName, string strQualifiers, ref string datasetName)
		{
			IDAPACQUIRE oAcqu = null;
			IDB oDB = null;
			IVV oChn = IVV.ipCreate(3, 0);
			IHXYZ oHXYZ = null;
			string strSelectionFile = string.Empty;
			string strCacheDir = string.Empty;
			string strDBFile = string.Empty;

			try
			{
				// The selection file lives in a ".tempcache" folder beside the catalog, separate
				// from the ".cache" folder that keeps the HXYZ file.
				strSelectionFile = Path.Combine(Path.GetDirectoryName(strFileName), Path.GetFileNameWithoutExtension(strFileName) + ".tempcache\\" + Path.GetFileNameWithoutExtension(strFileName));
				strSelectionFile = Path.ChangeExtension(strSelectionFile, ".sel");
				strCacheDir = Path.GetDirectoryName(strSelectionFile);

				try
				{
					Directory.CreateDirectory(strCacheDir);
				}
				catch (UnauthorizedAccessException)
				{
					// Throw an error complaining about permissions
					throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the acQuire dataset.", Context.GetProcessOwner(), strCacheDir));
				}

				oAcqu = IDAPACQUIRE.ipCreate(strFileName, // DAP File
											 strSelectionFile, // Cache
											 false); // ReadOnly

				if (oAcqu == null)
					throw new ApplicationException("Error creating acquire handle");

				// A result of 1 signals an import failure; the error text is taken from the system
				// error stack.
				if (oAcqu.sImportPoints() == 1)
				{
					// There was an error.  Add the error to the GS error stack and then return error back to the caller
					throw GenerateImportError();
				}
				else
				{
					strDBFile = "dapacquire_points.gdb";

					// If the import produced no database, no HXYZ is created and null is returned,
					// which the caller reports as a failure.
					if (File.Exists(Path.Combine(strCacheDir, strDBFile)))
					{
						oDB = IDB.ipOpen(Path.Combine(strCacheDir, strDBFile), "SUPER", "", DB_MODE.DB_OPEN);

						if (oDB == null)
							throw new ApplicationException("Failed to open database");

						// Channels to export
						oDB.ListAllChannels(oChn);

						// Create / overwrite the hxyz file
						// Create the cache directory if it does not exist
						try
						{
							Directory.CreateDirectory(Path.GetDirectoryName(m_strHXYZFile));
						}
						catch (UnauthorizedAccessException)
						{
							// Throw an error complaining about permissions
							throw new ApplicationException(string.Format("The user \"{0}\" does not have permissions to create the directory \"{1}\".  The directory is used to store a cached copy of the acQuire dataset.", Context.GetProcessOwner(), Path.GetDirectoryName(m_strHXYZFile)));
						}

						// Written to the ".cache" folder, not the temporary one, so it survives
						// the cleanup below.
						oHXYZ = IHXYZ.ipCreate(m_strHXYZFile, oDB, oChn);
						if (oHXYZ == null) throw new ApplicationException("Failed to create HXYZ cache");
					}

					// The name is read into a 1024-character buffer.
					UTF8RefString strDatasetNameRef = new UTF8RefString(string.Empty, 1024);
					oAcqu.sGetDatasetName(ref strDatasetNameRef, strDatasetNameRef.Capacity);
					datasetName = strDatasetNameRef.ToString();
				}
			}
			finally
			{
				if (oChn != null)
				{
					oChn.Destroy();
					oChn.Dispose();
					oChn = null;
				}

				if (oDB != null)
				{
					oDB.Destroy();
				}

				if (oAcqu != null)
				{
					oAcqu.Destroy();
				}

				try
				{
					// The temporary folder is removed on success and on failure; a failed delete
					// is ignored so it cannot mask the real result.
					if (Directory.Exists(strCacheDir))
						Directory.Delete(strCacheDir, true);
				}
				catch
				{
				}
			}

			return oHXYZ;
		}

		/// <summary>
		/// Generates exception from errors on the stack, if any.
		/// </summary>
		/// <returns>ApplicationException. If no errors in the stack, method returns a default exception.</returns>
		/// <remarks>
		/// An error could be generated while creating an the IDAPACQUIRE handle, so that handle startup would always fail.
		/// When the handle startup fails, GenerateHXYZ throws an exception, and thus the dataset connector would not be 
		/// created, so that the bad catalog file would remain registered in the dataset database.
		/// </remarks>
		private Exception GenerateImportError()
		{
			Exception eReturn;
			// Only the first reported error is turned into the message; with none, a generic
			// message is used.
			if (ISys.sNumErrors(Context.AP) > 0)
			{
				UTF8RefString strLastError = new UTF8RefString(string.Empty, 1024);
				UTF8RefString ufError = new UTF8RefString(string.Empty, 1024);
				short iNum = 0;

				ISys.sGetErrString(Context.AP, ref strLastError, strLastError.Capacity, ref iNum, ref ufError, ufError.Capacity);
				eReturn = new ApplicationException(ufError.ToString());
			}
			else
				eReturn = new ApplicationException("Failed to import data from the acQuire database");

			return eReturn;
		}

		/// <summary>
		/// Cleans up objects when the gc detects this object is no longer used.  
		/// </summary>
		~acQuireSurfacePoint()
		{
			// Dispose also suppresses finalization, so a disposed object is not finalized again.
			Dispose();
		}

		#region DatasetConnector Members

		/// <summary>
		/// Releases dataset connector's resources to prepare for garbage collection.
		/// </summary>
		/// <remarks>Call Dispose to release HXYZ connector resources and set attributes for garbage collection.</remarks>
		public override void Dispose()
		{
			// The HXYZ connector is released before the base handles, and may be null if
			// construction failed early.
			if (m_oHXYZConnector != null)
				m_oHXYZConnector.Dispose();

			base.Dispose();
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Retrieves the filename for the HXYZ cache.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>The path to the HXYZ file being used.</returns>
		/// <remarks>Connector's strFileName is not used for acQuire datasets to prevent rebuilding the database.</remarks>
		public override string FileName(string strKey)
		{
			// The cache path, not the catalog path, identifies this dataset.
			return m_strHXYZFile;
		}

		/// <summary>
		/// Provides the CRC assigned to the connector.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <returns>CRC for the dataset</returns>
		public override int iCRC(string strKey)
		{
			//datasets should be forever unique
			return 0;
		}

		/// <summary>
		/// Renders the acQuire points dataset to a bitmap using the HXYZ connector.
		/// </summary>
		/// <param name="strKey">The keyword used to identify the dataset.  Keys are returned by bIterate.</param>
		/// <param name="oGDIGraphics">Graphics object on which to render the dataset</param>
		/// <param name="iBitmapWidth">Bitmap width</param>
		/// <param name="iBitmapHeight">Bitmap height</param>
		/// <exception cref="ArgumentNullException">strKey is null, or oGraphics is null</exception>
		/// <remarks>See HXYZ connector for additional exceptions.</remarks>
		public override void RenderToBitmap(string strKey, IntPtr oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
		{
			// Rendering is delegated entirely to the HXYZ connector built from the cache.
			m_oHXYZConnector.RenderToBitmap(strKey, oGDIGraphics, iBitmapWidth, iBitmapHeight);
		}
		#endregion
	}
}
