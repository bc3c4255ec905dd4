/*
 * Bridges native callers to a managed HTTP client by copying data between unmanaged pointers and a
 * managed byte buffer. Send builds a new HTTP object from the stored URL and timeout. It must run
 * before sWriteData, sReadData or Cleanup, because they all use that object. Each entry point
 * catches exceptions, reports them through Module1.gk with the handle, URL and message, and
 * signals failure instead of throwing.
 */
using System;
using System.Runtime.InteropServices;

    unsafe partial class Http
    {
        protected string            m_strUrl;
        protected string            m_strRequest;
        protected bool              m_silent;
        protected Ixritra.Engine.Core.Managed.HTTP m_http;
        protected int               m_timeout;
        protected byte[]            m_buffer;
        protected void             *m_pSendInfo = null;
        protected void             *m_pReceiveInfo = null;
        protected IoBuffer         *m_ipBFo = null;
        protected IoBuffer        **m_ipBFi = null;
        protected ApHandle         *m_hAP = null;

        public void SetAP (ApHandle* hAP)
            { m_hAP = hAP; }

        public void SetStreams (IoBuffer* ipBFo, IoBuffer** ipBFi) {
            m_ipBFo = ipBFo;
            m_ipBFi = ipBFi;
        }

        /// <summary>
        /// The bool is marshaled as a single byte for native callers.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool Send ()
        {
            bool LRet = true;

            try
            {
                m_http = new Ixritra.Engine.Core.Managed.HTTP (m_strUrl, m_timeout);

                // A callback is attached only when its info pointer is set, so a null pointer
                // leaves that direction without one.
                if (m_pSendInfo != null)
                    m_http.SetSendCallback (new Ixritra.Engine.Core.Managed.HTTP.SendData(SendData));
                if (m_pReceiveInfo != null)
                    m_http.SetReceiveCallback (new Ixritra.Engine.Core.Managed.HTTP.ReceiveData(ReceiveData));  

                LRet = m_http.Send (m_strRequest, m_silent);
            }
            catch (Exception e)
            {
                Module1.gk (m_hAP, m_strUrl, e.Message);
                LRet = false;
            }             
            return LRet;
        }

        /// <summary>
        /// Returns 0 on success and 1 on failure. If bytes exceeds m_buffer's length, the copy
        /// throws and 1 is returned.
        /// </summary>
        public short sWriteData (int bytes, byte* pBytes) {
            short sRet = 0;

            try {
                IntPtr source = new IntPtr (pBytes);
                Marshal.Copy (source, m_buffer, 0, bytes);
                m_http.WriteData (m_buffer, 0, bytes);
            }
            catch (Exception e) {
                Module1.gk (m_hAP, m_strUrl, e.Message);
                sRet = 1;
            }

            return sRet;
        }

        public short sReadData (int* bytes, byte* pBytes) {
            int nRead;
            short sRet = 0;

            try {
                IntPtr source = new IntPtr (pBytes);

                // bytes[0] is both request and result. The request is capped at
                // Module1.SOCKET_BUFFER_SIZE, then replaced by the count actually read. A request
                // for 100 under a larger cap gets back at most 100.
                nRead = m_http.ReadData (m_buffer, 0, Math.Min(Module1.SOCKET_BUFFER_SIZE, bytes[0]));
                // Zero or negative results copy nothing but are still written back.
                if (nRead > 0)
                    Marshal.Copy (m_buffer, 0, source, nRead);
                bytes[0] = nRead;
            }
            catch (Exception e) {
                Module1.gk (m_hAP, m_strUrl, e.Message);
                sRet = 1;
            }

            return sRet;
        }

        public void Cleanup() {
            try {
                // Close errors are only reported, never returned.
                m_http.Close();
            }
            catch (Exception e) {
                Module1.gk (m_hAP, m_strUrl, e.Message);
            }
        }
    }
