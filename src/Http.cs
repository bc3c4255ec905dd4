using System;
using Ixritra.Managed;
using System.Runtime.InteropServices;

partial class Http
{
		protected string m_strUrl;
		protected string m_strRequest;
		protected HTTP m_http;
		unsafe protected void *m_pSendInfo;
		unsafe protected void *m_pReceiveInfo;
		/// <summary>
		/// Staging array between native memory and the HTTP object; reads request at most
		/// Module1.SOCKET_BUFFER_SIZE bytes into it.
		/// </summary>
		protected byte[] m_buffer;
		unsafe protected IBF *m_ipBFo;
		unsafe protected IBF **m_ipBFi;
		/// <summary>
		/// Handle passed to Module1.bt by every catch block below when reporting an error.
		/// </summary>
		unsafe protected h_ap *m_hAP;

		unsafe public void SetAP(h_ap *hAP)
		{
			m_hAP = hAP;
		}

		unsafe public void SetStreams(IBF *ipBFo, IBF **ipBFi)
		{
			m_ipBFo = ipBFo;
			m_ipBFi = ipBFi;
		}

		/// <summary>
		/// The bool result is marshalled to native callers as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Send()
		{
			bool bReturn = true;
			try
			{
				// Each Send builds a new HTTP object and registers callbacks before sending.
				m_http = new HTTP(m_strUrl);

				if (m_pSend != null)
				{
					m_http.SetSendCallback(new HTTP.SendData(SendData));
				}
				if (m_pReceive != null)
				{
					m_http.SetReceiveCallback(new HTTP.ReceiveData(ReceiveData));
				}

				bReturn = m_http.Send(m_strRequest);
			} 
			catch(Exception e)
			{
				Module1.bt(m_hAP, m_strUrl, e.Message);
				bReturn = false;
			}
			return bReturn;
		}

		/// <summary>
		/// Copies native bytes into m_buffer, then writes them; returns 0 on success or 1 if either
		/// step throws.
		/// </summary>
		unsafe public short sWriteData(int bytes, byte* pBytes)
		{
			short rc = 0;
			try
			{
				IntPtr p = new IntPtr(pBytes);
				Marshal.Copy(p, m_buffer, 0, bytes);
				m_http.WriteData (m_buffer, 0, bytes);
			}
			catch(Exception e)
			{
				Module1.bt(m_hAP, m_strUrl, e.Message);
				rc = 1;
			}
			return rc;
		}

		unsafe public short sReadData(int *bytes, byte *pBytes)
		{
			int iBytesRead;

			short rc = 0;
			try 
			{
				IntPtr p = new IntPtr(pBytes);
				// *bytes is in and out: the caller's capacity on entry, capped at
				// SOCKET_BUFFER_SIZE, and the count read on return. It stays unchanged if an
				// exception occurs.
				iBytesRead = m_http.ReadData(m_buffer, 0, Math.Min(Module1.SOCKET_BUFFER_SIZE, *bytes));
				// A read of zero or fewer bytes copies nothing but is still stored in *bytes.
				if (iBytesRead > 0)
				{
					Marshal.Copy (m_buffer, 0, p, iBytesRead);
				}
				*bytes = iBytesRead;

			}
			catch (Exception e)
			{
				Module1.bt(m_hAP, m_strUrl, e.Message);
				rc = 1;
			}

			return rc;
		}

		unsafe public void Cleanup()
		{
			// Close errors are reported through Module1.bt instead of being rethrown.
			try
			{
				m_http.Close();
			}
			catch (Exception e)
			{
				Module1.bt(m_hAP, m_strUrl, e.Message);
			}
		}
}
