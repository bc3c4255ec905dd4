/*
 * Writes leveled log entries as XML-like entry blocks to one file and rotates that file into
 * numbered backups as it grows. A caller opens the file with bInit and then calls Write, which
 * filters by level, fills %n placeholders, appends the entry under a lock and flushes it. Every so
 * often Write runs PerformLogMaintenance, which copies an oversized file to a backup and reopens
 * the original empty. bClose and Dispose release the streams, and bClear reopens the same path
 * with its contents discarded. LogIxritraErrors turns the engine's queued errors into Param pairs
 * that can be passed to Write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using Ixritra.Engine.Core.SWIG;
using Ixritra.Engine.Core;

namespace Ixritra.PELNELIA.Client.Library.Logging
{
    public class Log : IDisposable
    {
        #region Fields

        /// <summary>
        /// Number of numbered backup files kept beside the log; the eighth rotation deletes backup
        /// 1 and shifts the others down.
        /// </summary>
        const int m_nExtraLogsToKeep    = 7;
        /// <summary>
        /// Maintenance runs once the write counter passes this value, so on every 101st written
        /// entry.
        /// </summary>
        const int m_nMessagesUntilLogCheck = 100;
        const int m_nMaxFileSizeAllowed = 100; // maximum file size in megabytes

        /// <summary>
        /// Shared instance exposed through Instance and FileName; other instances can still be
        /// created, each with its own file and counters.
        /// </summary>
        static readonly Log m_oLog = new Log();
        string  m_strFile;
        Level   m_eLevel;
        FileStream m_oFile              = null;
        StreamWriter m_oLogFile         = null;
        /// <summary>
        /// Suffix of the newest backup, from 1 up to m_nExtraLogsToKeep; it starts at 0 for each
        /// instance, so after a restart backups are numbered from 1 again and replace existing
        /// files.
        /// </summary>
        int     m_nLastLogCreated       = 0;
        /// <summary>
        /// Counts entries written since the last maintenance check; it is only changed inside the
        /// lock in Write.
        /// </summary>
        int     m_nMessageWritten       = 0;

#endregion Fields


        #region Parameter

        /// <summary>
        /// Name/value pair written as a param element inside an entry, with the value wrapped in
        /// CDATA.
        /// </summary>
        public struct Param
        {
            public string Name; 
            public string Value; 
        }

#endregion Parameter



#region Public Properties

    /// <summary>
    /// After the process-id fallback in bInit this is the altered path, not the one the caller
    /// passed.
    /// </summary>
    public static string FileName
    {
        get { return m_oLog.m_strFile; }
    }

    public static Log Instance
    {
        get { return m_oLog; }
    }
    #endregion Public Properties

        #region Init / Clear / Close
        
        /// <summary>
        /// FileMode.Create truncates any existing file, and FileShare.Read lets others read the log
        /// while it is open. Returns true whenever it returns; if the fallback open also fails, the
        /// exception reaches the caller.
        /// </summary>
        public bool bInit(Level eLevel, string strOutFile)
        {
            m_strFile       = strOutFile;
            m_eLevel        = eLevel;

            try
            {
                m_oFile = new FileStream(strOutFile, FileMode.Create, FileAccess.Write, FileShare.Read);
            }
            catch
            {
                // we may have a problem opening because of 'Cannot access a closed file'.
                // The cause of this seems to be inetinfo.exe = IIS is holding this file open.
                // Let add the pid to the file to workaround the problem.
                strOutFile = Path.Combine(Path.GetDirectoryName(strOutFile),
                             Path.GetFileNameWithoutExtension(strOutFile) + 
                             string.Format("_{0}.xml", Process.GetCurrentProcess().Id));

                // The fallback name always ends in .xml, whatever the original extension:
                // logs/app.log in process 1234 becomes logs/app_1234.xml.
                m_oFile         = new FileStream(strOutFile, FileMode.Create, FileAccess.Write, FileShare.Read);
                m_strFile       = strOutFile;
            }

            // The writer wraps m_oFile, so the writer's Close in bClose also closes the stream.
            m_oLogFile      = new StreamWriter(m_oFile, Encoding.UTF8);

            return true;
        }
        
        /// <summary>
        /// Close errors are swallowed and both fields are set to null, so Write does nothing until
        /// bInit runs again; always returns true.
        /// </summary>
        public bool bClose()
        {
            // close logging file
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
            m_oFile    = null;

            return true;
        }
        
        /// <summary>
        /// Reopens m_strFile with the stored level; because bInit uses FileMode.Create, all earlier
        /// entries are lost.
        /// </summary>
        public bool bClear()
        {
            if (!bClose())
            {
                return false;
            }
            if (!bInit(m_eLevel, m_strFile))
            {
                return false;
            }
            return true;
        }
        #endregion Init / Clear / Close
        
        #region Public methods

        public void Write(Msg eMsg, params object [] oParams)
        {
            Write(string.Empty, eMsg, null, oParams);
        }

        public void Write(string strStack, Msg eMsg, params object[] oParams)
        {
            Write(strStack, eMsg, null, oParams);
        }

        public void Write(Msg eMsg, IList<Param> oParameters, params object [] oParams)
        {
            Write(string.Empty, eMsg, oParameters, oParams);
        }

        public void Write(string strStack, 
                          Msg eMsg, 
                          IList<Param> oParameters, 
                          params object [] oParams)
        {
            StringBuilder   oStr    = new StringBuilder();

			if (m_oFile == null) 
			{ return; }

            // Levels are compared by their Int16 values, so a message is written only when its
            // level is at least the configured one.
            if (Convert.ToInt16(eMsg.m_eLevel) >= Convert.ToInt16(m_eLevel))
            {
                oStr.Append("   <msg>");
                oStr.Append(eMsg.m_strMsg);
                // Placeholders are 1-based: for the text "Open %1 in %2" with params "a.txt" and
                // 5, the result is "Open a.txt in 5". A null parameter leaves its placeholder in
                // place.
                for (int nParam = 1; nParam <= oParams.Length; nParam++)
                {
                    if (oParams[nParam - 1] != null)
                        oStr.Replace("%" + nParam.ToString(), oParams[nParam-1].ToString());
                }
				
            // These replacements run after substitution, so parameter text is escaped too;
            // ampersands become &amp;.
            oStr.Replace("]]>", "] ] >");
            oStr.Replace("&", "&amp;");
            oStr.Append("</msg>");

                // The lock keeps the lines of one entry together when threads write at once, and
                // it guards the counter and the maintenance that replaces both streams.
                lock (this)
                {
                    // The level is written as a number, the date as local time in the current
                    // culture's format, and the thread as the current thread object's hash code.
                    m_oLogFile.WriteLine(string.Format("<entry level=\"{0}\" date=\"{1}\" thread=\"{2}\">", Convert.ToInt16(eMsg.m_eLevel), DateTime.Now, Thread.CurrentThread.GetHashCode()));
                    m_oLogFile.WriteLine(oStr);
                    if (oParameters != null)
                    {
                        foreach (Param par in oParameters)
                        {
                            // Names are inserted as they are; values sit inside CDATA.
                            m_oLogFile.WriteLine(string.Format("   <param name=\"{0}\"><![CDATA[{1}]]></param>", par.Name, par.Value));
                        }
                    }
                    // Stack text is written as it is, without the escaping applied to the message.
                    if (strStack != null && strStack != string.Empty)
                    {
                        m_oLogFile.WriteLine(string.Format("   <stack>{0}</stack>", strStack));
                    }
                    m_oLogFile.WriteLine("</entry>");
                    // Flushing after each entry keeps the file current for readers sharing it.
                    m_oLogFile.Flush();
                    m_nMessageWritten++;
                    if(m_nMessageWritten > m_nMessagesUntilLogCheck)
                    {
                        m_nMessageWritten = 0;
                        PerformLogMaintenance();
                    }
                }
            }
        }
        

#endregion Write

        #region Ixritra Logging

        /// <summary>
        /// Runs inside the Write lock. When the file is over the size limit, it closes the streams,
        /// copies the file to the next numbered backup and reopens the original path empty.
        /// </summary>
        private void PerformLogMaintenance()
        {
            ///////////////////////////////
            /// Check the size of the logging file.
            ///////////////////////////////
            int nAppLogSizeMb = (int)((float)m_oFile.Length / 1024.0 / 1024.0);
			// Megabytes are truncated, so rotation starts only once the file reaches 101 MB.
			if (nAppLogSizeMb > m_nMaxFileSizeAllowed)
			{
                // backup current logging file
                // close logging file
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

                try
                {
                    // For app.xml the backups are appbackup_1.xml, appbackup_2.xml and so on, in
                    // the same folder.
                    m_nLastLogCreated++;

                    // This section doesn't need to be 'completed'. We just need to do it right most of the time.
                    string strLogBackupFile         = Path.Combine(Path.GetDirectoryName(m_strFile),
                                                                   Path.GetFileNameWithoutExtension(m_strFile) + "backup_");
                    string strLogBackupFileExtension = Path.GetExtension(m_strFile);
                    // On the eighth rotation the counter is held at 7, backup 1 is deleted and
                    // backups 2 to 7 move down one number, which frees backup 7 for the copy
                    // below.
                    if (m_nLastLogCreated > m_nExtraLogsToKeep)
                    {
                        m_nLastLogCreated = m_nExtraLogsToKeep;
                        File.Delete(strLogBackupFile + "1" + strLogBackupFileExtension);
                        for (int nBackupFile = 1; nBackupFile < m_nExtraLogsToKeep; nBackupFile++)
                        {
                            try
                            {
                                File.Move(strLogBackupFile + (nBackupFile + 1).ToString() + strLogBackupFileExtension,
                                          strLogBackupFile + (nBackupFile).ToString() + strLogBackupFileExtension);
                            }
                            catch { }
                        }
                    }
                    string strNewLogFileName = strLogBackupFile + m_nLastLogCreated + strLogBackupFileExtension;
                    // The old file is deleted first because File.Copy without overwrite fails when
                    // the target exists.
                    if(File.Exists(strNewLogFileName))
                    {
                        File.Delete(strNewLogFileName);
                    }
                    // Copies the file at the path in m_strFile, which is the file currently open for
                    // logging.
                    File.Copy(m_strFile, strNewLogFileName);
                }
                catch { }

                // The log is reopened even when a backup step failed, and bInit truncates it, so
                // in that case its entries are lost.
                bInit(m_eLevel, m_strFile);
            }

        }

        /// <summary>
        /// Collect all engine errors currently in the queue.
        /// </summary>
        public IList<Param> LogIxritraErrors()
        {
            short nNumIxritraErrors        = 0;
            short nErrNumber               = 0;
            List<Param> oParList     = new List<Param>();

            // get the number of Ixritra errors in the queue
            nNumIxritraErrors = ISys.sNumErrors(Context.AP);

            // Adds one Param per queued error; an error whose lookup returns nonzero is skipped.
            for (int i = 0; i < nNumIxritraErrors; i++)
            {
                // New buffers are made on each pass: MAX_PATH for the message and four times that
                // for the location.
                UTF8RefString sMsg = new UTF8RefString(String.Empty, Constant.MAX_PATH);
                UTF8RefString sLocation = new UTF8RefString(String.Empty, 4 * Constant.MAX_PATH);

                Param par = new Param();

                // get the Ixritra error
                if (ISys.sGetErrString(Context.AP, ref sMsg, sMsg.Capacity, ref nErrNumber, ref sLocation, sLocation.Capacity) != 0)
                    continue;

                // Name holds the error number and Value holds the location text, as Write prints
                // them in param elements.
                par.Name    = nErrNumber.ToString();
                par.Value   = sLocation.ToString();

                oParList.Add(par);
            }

            return oParList;
        }

        #endregion Ixritra Logging


        #region Dispose

        /// <summary>
        /// Closes the streams through bClose; the instance can be opened again with bInit.
        /// </summary>
        public void Dispose()
        {
            bClose();
        }

#endregion Dispose

    }
}
