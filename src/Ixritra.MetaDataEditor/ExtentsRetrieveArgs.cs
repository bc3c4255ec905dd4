/*
 * Event data that owns a newly created IIPJ object and a GS_D2AREA, plus a data-package flag and a
 * result flag that starts true. Dispose releases both, the IIPJ through Destroy and the area
 * through its own Dispose, so each instance must be disposed once done.
 */
using System;
using Ixritra.Engine.Core.SWIG;
using Ixritra.PELNELIA.Client.Library;

namespace Ixritra.MetaDataEditor
{
	class ExtentsRetrieveArgs : IDisposable
	{
		protected IIPJ m_ipIPJ;
		protected GS_D2AREA m_oArea;
		protected bool m_bDataPackage;
		protected bool m_bRetCode = true;

		public IIPJ IPJ
		{
			get { return m_ipIPJ; }
		}


		public GS_D2AREA Area
		{
			get { return m_oArea; }
		}

		public bool IsDataPackage 
		{
			get
			{
				return m_bDataPackage;
			}
			set
			{
				m_bDataPackage = value;
			}
		}

		public bool RetCode
		{
			get { return m_bRetCode; }
			set { m_bRetCode = value; }
		}
		public ExtentsRetrieveArgs()
		{
			m_ipIPJ = IIPJ.ipCreate();
			m_oArea = new GS_D2AREA();
		}

		public void Dispose()
		{
			if(m_ipIPJ != null)
				m_ipIPJ.Destroy();


			if(m_oArea != null)
				m_oArea.Dispose();
		}
	}
}
