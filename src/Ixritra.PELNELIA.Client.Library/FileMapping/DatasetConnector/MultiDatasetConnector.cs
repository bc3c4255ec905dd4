/*
 * Serves several datasets from one file through the IDatasetConnector members. Each dataset is
 * keyed by a string in m_listInfo, a SortedList whose values are DatasetInfo structs. A derived
 * class fills that list. Per-key members such as Qualifiers, ClientType, oMeta and oExtents look
 * the key up with oFindInformation, while bIterate walks every entry in key order and hands a
 * temporary Dataset to the caller. Several members return fixed defaults (0, false, empty) for a
 * subclass to override. Dispose destroys the META and IPJ handles held in the entries, so the
 * connector owns them.
 */
using System;
using System.Collections.Generic;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.PELNELIA.Client.Library.FileMapping.DatasetConnector
{
	public abstract class MultiDatasetConnector : IDatasetConnector
	{
		protected string m_strFileName;
		protected string m_strQualifier;
		protected System.Collections.SortedList m_listInfo;

		/// <summary>
		/// Per-dataset record stored as a value in m_listInfo: either a full description with
		/// handles, or an error-only entry built with the one-string constructor.
		/// </summary>
		protected struct DatasetInfo
		{
			public DatasetInfo(string hierarchy, Extension.DatasetType clientType, Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType serverType, string strQualifier, Ixritra.Engine.Core.SWIG.IIPJ ipj, Ixritra.Engine.Core.SWIG.GS_D2AREA area, Ixritra.Engine.Core.SWIG.IMETA meta)
			{
				strHierarchy = hierarchy;
				this.eClientType = clientType;
				this.eServerType = serverType;
				this.strQualifier = strQualifier;
				this.hIPJ = ipj;
				this.Area = area;
				this.hMETA = meta;
				this.strErrorMsg = string.Empty;
			}


			/// <summary>
			/// Error-only entry with null handles; Valid depends only on the message, so a
			/// non-empty message is what marks the entry as an error.
			/// </summary>
			public DatasetInfo(string strErrorMessage)
			{
				strHierarchy = string.Empty;    	
				eClientType = Extension.DatasetType.Document;
				eServerType = Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType.GS_NONE;
				strQualifier = string.Empty;
				hIPJ = null;
				Area = null;
				hMETA = null;
				this.strErrorMsg = strErrorMessage;
			}

			public bool Valid
			{
				get
				{
					return string.IsNullOrEmpty(strErrorMsg);
				}
			}

			public string strHierarchy;
			public string strQualifier;
			public Extension.DatasetType eClientType;
			public Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType eServerType;
			public Ixritra.Engine.Core.SWIG.IIPJ hIPJ;
			public Ixritra.Engine.Core.SWIG.GS_D2AREA Area;
			public Ixritra.Engine.Core.SWIG.IMETA hMETA;
			public string strErrorMsg;
		}

		/// <summary>
		/// A null file name throws; strQualifier is stored as given, even when null. The list
		/// starts empty for the subclass to fill.
		/// </summary>
		protected MultiDatasetConnector(string strFileName, string strQualifier)
		{
			if (strFileName == null)
				throw new System.ArgumentNullException("strFileName");

			m_strFileName = strFileName;
			m_strQualifier = strQualifier;

			m_listInfo = new System.Collections.SortedList();
		}

		public virtual bool IsLocalData
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// Calls oCallback once per entry in key order, with a Dataset built from the entry's
		/// handles or, for an error entry, from its message. Each Dataset is disposed right after
		/// its callback returns, so the callback must not keep it. A false return stops the walk
		/// and is returned; an empty list returns true.
		/// </summary>
		public virtual bool bIterate(AddDatasetHandler oCallback)
		{
			bool bRet = true;

			if (oCallback == null)
				throw new System.ArgumentNullException("oCallback");

			System.Collections.IDictionaryEnumerator oEnum = m_listInfo.GetEnumerator();

			while (oEnum.MoveNext())
			{
				string strKey = (string)oEnum.Key;

				if (strKey == null)
					continue;

				DatasetInfo oInfo = (DatasetInfo)oEnum.Value;

				Dataset oDataset;

				if (oInfo.Valid)
				{
					oDataset = new Dataset(this, strKey, oInfo.hMETA, oInfo.Area, oInfo.hIPJ, oInfo.eClientType, oInfo.eServerType, oInfo.strQualifier);
				}
				else
				{
					oDataset = new Dataset(this, strKey, oInfo.strErrorMsg);
				}

				bRet = oCallback(oDataset, oInfo.strHierarchy);

				oDataset.Dispose();

				if (!bRet)
				{
					//Abort operation
					break;
				}
			}

			return bRet;
		}


		/// <summary>
		/// Linear scan using string.Compare, which is case-sensitive. When no key matches, it
		/// returns a DatasetInfo with every field at its default, so oMeta, oExtents and
		/// oCoordinateSystem give null for an unknown key.
		/// </summary>
		private DatasetInfo oFindInformation(string strKeyToFind)
		{
			DatasetInfo oInfo = new DatasetInfo();

			System.Collections.IDictionaryEnumerator oEnum = m_listInfo.GetEnumerator();

			while (oEnum.MoveNext())
			{
				string strKey = (string)oEnum.Key;

				if (strKey != null && string.Compare(strKey, strKeyToFind) == 0)
				{
					return (DatasetInfo)oEnum.Value;
				}
			}

			return oInfo;
		}

		public virtual void RenderToBitmap(string strKey, nint oGDIGraphics, int iBitmapWidth, int iBitmapHeight)
		{

			if (strKey == null)
				throw new System.ArgumentNullException("strKey");

			DatasetInfo oInfo = oFindInformation(strKey);

			string strName = m_strFileName;
			// Uses the name held in the META when there is one, otherwise the connector's own
			// file name.
			if (oInfo.hMETA != null && !Ixritra.PELNELIA.Client.Library.MetaData.Util.bGetName(oInfo.hMETA, out strName))
				strName = m_strFileName;

			// The draw helper is created here and gets Destroy then Dispose even if rendering
			// throws.
			IDrawUtil oDrawUtil = null;
			try
			{
				oDrawUtil = IDrawUtil.ipCreate();
				// Must be the very first draw command or draw item
				// will be clipped to extents of image.
				oDrawUtil.sRenderDefault(oGDIGraphics, strName, iBitmapWidth, iBitmapHeight);
			}
			finally
			{
				if (oDrawUtil != null)
				{
					oDrawUtil.Destroy();
					oDrawUtil.Dispose();
				}
			}

		}


		public virtual int iCRC(string strKey)
		{
			return 0;
		}

		public virtual bool HasRedirectImage(string strKey)
		{
			return false;
		}

		public virtual bool ProduceRedirectImage(string strKey, out string fileName, out string qualifiers, out Extension.DatasetType fileType)
		{
			fileName = string.Empty;
			qualifiers = string.Empty;
			fileType = Extension.DatasetType.Document;
			return false;
		}

		public virtual string RedirectImage(string strKey, string strRedirectImage)
		{
			return strRedirectImage;
		}

		public virtual string FileName(string strKey)
		{
			return m_strFileName;
		}


		/// <summary>
		/// Per-key cache path: file "C:\data\a.gdb" and key "roads" give
		/// "C:\data\a.gdb.cache\roads.xml".
		/// </summary>
		public virtual string MetaFileName(string strKey)
		{
			return string.Format("{0}.cache\\{1}.xml", m_strFileName, strKey);
		}


		public virtual string Qualifiers(string strKey)
		{
			return oFindInformation(strKey).strQualifier;
		}

		public virtual Extension.DatasetType ClientType(string strKey)
		{
			return oFindInformation(strKey).eClientType;
		}

		public virtual Ixritra.PELNELIA.Core.SWIG.IDapConnector.DatasetType ServerType(string strKey)
		{
			return oFindInformation(strKey).eServerType;
		}

		public virtual Ixritra.Engine.Core.SWIG.IIPJ oCoordinateSystem(string strKey)
		{
			return oFindInformation(strKey).hIPJ;
		}

		public virtual Ixritra.Engine.Core.SWIG.GS_D2AREA oExtents(string strKey)
		{
			return oFindInformation(strKey).Area;
		}

		public virtual Ixritra.Engine.Core.SWIG.IMETA oMeta(string strKey)
		{
			return oFindInformation(strKey).hMETA;
		}


		/// <summary>
		/// Fills ipPPLY, which the caller supplies. A boundary stored in the entry's META is
		/// copied; otherwise a rectangle is built from the entry's extents and given its coordinate
		/// system. A non-zero status from either step throws ArgumentException. The temporary
		/// boundary handle is destroyed in finally.
		/// </summary>
		public virtual void BoundaryPolygon(string strKey, Ixritra.Engine.Core.SWIG.IPPLY ipPPLY)
		{
			Ixritra.Engine.Core.SWIG.IPPLY hPPLY = null;

			try
			{
				MultiDatasetConnector.DatasetInfo oInfo = oFindInformation(strKey);
				if (Ixritra.PELNELIA.Client.Library.MetaData.Util.bGetBoundary(oInfo.hMETA, out hPPLY))
				{
					ipPPLY.sCopy(hPPLY);
				}
				else
				{
					if (ipPPLY.sRectangle(oInfo.Area) != 0) // just use extents
						throw new System.ArgumentException("failed to create bounding polygon from extents");

					if (ipPPLY.sSetIPJ(oInfo.hIPJ) != 0) // set coordinate system
						throw new System.ArgumentException("failed to set coordinate system for bounding polygon");
				}
			}
			finally
			{
				if (hPPLY != null)
				{
					hPPLY.Destroy();
				}
			}
		}

		public virtual bool bSaveMeta(string strKey)
		{
			return false;
		}

		public virtual bool bHasCustomData(string strKey)
		{
			return false;
		}

		public virtual void GetCustomData(string strKey, Ixritra.Engine.Core.SWIG.IBF oBF)
		{
		}

		public virtual void Copy(string strSrcDir, string strDestDir, string strHierarchy)
		{
		}


		/// <summary>
		/// Destroys the META and IPJ handles of every entry, then clears the list; the Area values
		/// are not destroyed here.
		/// </summary>
		public virtual void Dispose()
		{
			System.Collections.IDictionaryEnumerator oEnum = m_listInfo.GetEnumerator();

			while (oEnum.MoveNext())
			{
				DatasetInfo oInfo = (DatasetInfo)oEnum.Value;

				if (oInfo.hMETA != null)
				{
					oInfo.hMETA.Destroy();
				}

				if (oInfo.hIPJ != null)
				{
					oInfo.hIPJ.Destroy();
				}
			}

			if (m_listInfo != null)
				m_listInfo.Clear();
			//Suppress finalization
			System.GC.SuppressFinalize(this);
		}

	} //end class MultiDatasetConnector : IDatasetConnector
}
