/*
 * Writes levelled messages as entry elements into one log file through a shared static instance.
 * bInit must run before Write; until then, or after bClose, Write returns without writing. Each
 * message is built outside the lock, then written and flushed under a lock on the instance, so
 * entries from different threads do not mix. bClear reopens the same path with FileMode.Create,
 * which empties it. LogIxritraErrors turns the native error list into Param pairs that Write can
 * attach to an entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ixritra.SWIG.Geolib;
using System.IO;

namespace Ixritra.Dap.Library.Logging
{
    public class Log : IDisposable
    {
        #region PrivateMembers
        static Log m_oLog;
        string m_strFile;
        /// <summary>
        /// Minimum level written; messages below it are dropped in Write.
        /// </summary>
        Level m_eLevel;
        System.IO.FileStream m_oFile;
        System.IO.StreamWriter m_oLogFile;
        #endregion

        #region PublicProperties
        public static string FileName
        {
            get { return m_oLog.m_strFile; }
        }

        public static Log Instance
        {
            get { return m_oLog; }
        }
        #endregion

        #region PublicStructures
        public struct Param
        {
            public string Name;
            public string Value;
        }
        #endregion

        #region PublicMethods
        /// <summary>
        /// Constructor
        /// </summary>
        static Log()
        {
            m_oLog = new Log();
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Log()
        {
        }

        /// <summary>
        /// Open the logfile
        /// </summary>
        public bool bInit(Level eLevel, string strOutFile)
        {
            m_strFile = strOutFile;
            m_eLevel = eLevel;

            try
            {
                // FileMode.Create truncates any earlier log, and FileShare.Read lets other
                // processes read it while it is being written.
                m_oFile = new FileStream(strOutFile, FileMode.Create, FileAccess.Write, FileShare.Read);
               
            }
            catch
            {
                // When the path cannot be opened, the name gains the process ID: log.xml for
                // process 4242 becomes log_4242.xml in the same folder. A second failure
                // propagates, so bInit never returns false.
                strOutFile = Path.Combine(Path.GetDirectoryName(strOutFile), Path.GetFileNameWithoutExtension(strOutFile) + string.Format("_{0}.xml", System.Diagnostics.Process.GetCurrentProcess().Id));
                m_oFile = new FileStream(strOutFile, FileMode.Create, FileAccess.Write, FileShare.Read);
                m_strFile = strOutFile;
            }
            m_oLogFile = new System.IO.StreamWriter(m_oFile, System.Text.Encoding.UTF8);

            return true;
        }

        /// <summary>
        /// Close the logfile
        /// </summary>
        public bool bClose()
        {
            if (m_oLogFile != null)
            {
                try { m_oLogFile.Close(); }
                catch { }
            }
            m_oLogFile = null;

            if (m_oFile != null)
            {
                try { m_oFile.Close(); }
                catch { }
            }

            m_oFile = null;

            return true;
        }

        /// <summary>
        /// Clear the Log file
        /// </summary>
        public bool bClear ()
        {
            if (!bClose())
                return false;

            // Reopens m_strFile, which after a fallback is the name with the process ID.
            if (!bInit(m_eLevel, m_strFile))
                return false;

            return true;
        }

        public void Write(Msg eMsg, params object[] oParams)
        {
            this.Write(string.Empty, eMsg, null, oParams);
        }

        public void Write(string strStack, Msg eMsg, params object[] oParams)
        {
            this.Write(strStack, eMsg, null, oParams);
        }

        public void Write(Msg eMsg, System.Collections.Generic.IList<Param> oParameters, params object[] oParams)
        {
            this.Write(string.Empty, eMsg, oParameters, oParams);
        }

        public void Write(string strStack, Msg eMsg, System.Collections.Generic.IList<Param> oParameters, params object[] oParams)
        {
            System.Text.StringBuilder strMsg = new System.Text.StringBuilder();
            if (m_oFile == null)
                return;

            // Levels are compared by their numeric values, and a message is written when its
            // level's value is at least the configured one.
            if (System.Convert.ToInt16(eMsg.m_eLevel) >= System.Convert.ToInt16(m_eLevel))
            {
                strMsg.Append("   <msg>"); strMsg.Append(eMsg.m_strMsg);

                // Placeholders %1, %2 and so on are filled from oParams in order: "Opened %1 in
                // %2" with ("a.tif", 3) gives "Opened a.tif in 3". A null argument leaves its
                // placeholder as it is.
                for (int i = 1; i <= oParams.Length; i++)
                {
                    if (oParams[i - 1] != null)
                        strMsg.Replace("%" + i.ToString(), oParams[i - 1].ToString());
                }
                // Runs after substitution, so ampersands coming from arguments are escaped too;
                // the <msg> prefix contains no ampersand.
                strMsg.Replace("]]>", "] ] >");
                strMsg.Replace("&", "&amp;");
                strMsg.Append("</msg>");

                lock (this)
                {
                    // The thread attribute is the thread object's hash code, and the date is local
                    // time.
                    m_oLogFile.WriteLine(string.Format("<entry level=\"{0}\" date=\"{1}\" thread=\"{2}\">", System.Convert.ToInt16(eMsg.m_eLevel), System.DateTime.Now, System.Threading.Thread.CurrentThread.GetHashCode()));
                    m_oLogFile.WriteLine(strMsg);
                    if (oParameters != null)
                    {
                        foreach (Param oParam in oParameters)
                            m_oLogFile.WriteLine(string.Format("   <param name=\"{0}\"><![CDATA[{1}]]></param>", oParam.Name, oParam.Value));
                    }
                    if (strStack != null && strStack != string.Empty)
                        m_oLogFile.WriteLine(string.Format("   <stack>{0}</stack>", strStack));

                    m_oLogFile.WriteLine("</entry>");
                    // Flushing after each entry keeps the file complete up to the last entry if
                    // the process ends abruptly.
                    m_oLogFile.Flush();
                }
            }
        }

        public System.Collections.Generic.IList<Param> LogIxritraErrors()
        {
            short iNumErrors = 0;
            short sErrorCode = 0;
            System.Collections.Generic.List<Param> oParameters = new System.Collections.Generic.List<Param>();

            iNumErrors = ISys.sNumErrors(Context.AP);

            for (int i = 0; i < iNumErrors; i++)
            {
                UTF8RefString strErrorMsg = new UTF8RefString(string.Empty, Constant.MAX_PATH);
                UTF8RefString strQualifier = new UTF8RefString(string.Empty, Constant.MAX_PATH * 4);
                Param eParameter ;
                // Only errors whose lookup returns 0 are kept: the code becomes the Name and the
                // qualifier text becomes the Value.
                if (ISys.sGetErrString(Context.AP, ref strErrorMsg, strErrorMsg.Capacity, ref sErrorCode, ref strQualifier, strQualifier.Capacity) == 0)
                {
                    eParameter.Name = sErrorCode.ToString();
                    eParameter.Value = strQualifier.ToString();
                    oParameters.Add(eParameter);
                }
            }
            return oParameters;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Closes the writer and the stream; the instance can be opened again with bInit.
            bClose();
        }

        #endregion
    }
}
