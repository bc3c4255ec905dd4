/*
 * Writes log entries as comma-separated lines of type, source, message, additional data and time.
 * Each line passes through one lock to up to three outputs: a StreamWriter set by setFileDest, a
 * StringBuilder set by setUIDest, and the console when WriteToConsole is on. Typed helpers such as
 * writeTaskStart, writeSummary and writeException all call writeMessage, which formats the line
 * and hands it to write. In write, the message type and terse mode decide which outputs receive
 * it. generateSummary reads such a log file back and turns its lines into an HTML report, so it
 * depends on the field positions writeMessage produces.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace Ixritra.DappleSearch
{
    /// <summary>
    /// Centralizes code for writing logs to a file and the UI.  Locks on DATALOCK so it is threadsafe.
    /// Use Log.setUIDest to set a UI element and Log.setFileDest to set the destination file.
    /// By default, log messages have timestamps.  Set Log.LogTimes if this is not desired.
    /// Can optionally turn on writing log messages to console with Log.WriteToConsole.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// This is the same object write locks on, so callers that lock on it are excluded from
        /// logging, for example while reading the UI StringBuilder.
        /// </summary>
        public static object Lock { get { return DATALOCK; } }

        /// <summary>
        /// The UI and file outputs stay null until set, and write skips a null output.
        /// </summary>
        private static System.Text.StringBuilder logDestinationUI;
        private static StreamWriter logDestinationFile;
        private static bool writeToConsole = false;
        private static bool beTerse = false;
        private static Object DATALOCK = new Object();
        private static bool blLogTime = true;

        /// <summary>
        /// Enum names are written as the first field of each line and matched by prefix in
        /// generateSummary, so renaming a member changes what the summary recognizes.
        /// </summary>
        public enum MessageType
        {
            Info,
            Warning,
            Error,
            Exception,
            TaskStart,
            TaskEnd,
            Progress,
            Summary,
            UnknownProjection
        };

        public static void setUIDest(System.Text.StringBuilder dest)
        {
            logDestinationUI = dest;
        }

        /// <summary>
        /// AutoFlush pushes each line out as soon as it is written. Every call writes the CSV
        /// header row to the given stream.
        /// </summary>
        public static void setFileDest(StreamWriter dest)
        {
            logDestinationFile = dest;
            logDestinationFile.AutoFlush = true;
            logDestinationFile.WriteLine("Type,Source,Message,Additional Data,Time");
        }

        public static bool WriteToConsole { set { writeToConsole = value; } }

        public static bool LogTimes { set { blLogTime = value; } }

        /// <summary>
        /// In terse mode the console and UI receive only TaskStart, TaskEnd and Exception messages;
        /// the file still gets every non-Progress message.
        /// </summary>
        public static void SetTersity(Boolean value)
        {
            beTerse = value;
        }

        /// <summary>
        /// Write progress log.  This should be used judiciously.  Each "subtask" creates
        /// a progress message.  In cataloging this is read as one per layer and one per server.
        /// After hundreds of thousands, an appreciable slowdown was noted.  As such, it is not
        /// written to the log file anymore, only to the console.
        /// </summary>
        /// <param name="lJobsLeft">Remaining subtasks</param>
        public static void writeProgress(long lJobsLeft)
        {
            // Progress messages reach only the console, because write keeps them out of the file
            // and the UI.
            Log.writeMessage(Log.MessageType.Progress, string.Empty, "A subtask has completed",
                "Remaining[" + lJobsLeft + "]");
        }

        public static void writeException(string sClass, Exception oError)
        {
            // Commas in the exception message become semicolons and line breaks in the stack trace
            // become ~, so the whole text fits in one CSV field. generateSummary turns each ~ back
            // into <br/>.
            Log.writeMessage(Log.MessageType.Exception, sClass, "An unhandled exception has been caught",
                "Type[" + oError.GetType().ToString() + "] " +
                "Message[" + oError.Message.Replace( "," , ";" ) + "] " +
                "StackTrace[" + oError.StackTrace.Replace(",", ";").Replace(Environment.NewLine, "~") + "]");
        }

        public static void writeMessage(Log.MessageType type, string source, string message, string addlInfo)
        {
            // Only addlInfo has carriage returns, line feeds and commas replaced by spaces; type,
            // source and message are inserted unchanged. The time ends up as the fifth field,
            // index 4, which generateSummary parses. Example: writeTaskEnd("Crawl") gives
            // TaskEnd,,Crawl,, followed by the time.
            string logMessage = type.ToString() + "," + source + "," + message + "," + addlInfo.Replace('\r', ' ').Replace('\n', ' ').Replace(',', ' ') + ",";
            // With LogTimes off, every line carries the same fixed timestamp instead of the
            // current time, which makes every task duration in generateSummary zero.
            if (blLogTime)
                logMessage += DateTime.Now;
            else
                logMessage += new DateTime(2008, 8, 28, 19, 0, 0); //Sample first day.

            Log.write(logMessage, type);
        }

        private static void write(string logMessage, Log.MessageType type)
        {
            //specify output
            lock (DATALOCK)
            {
                // The file gets every message except Progress, regardless of terse mode.
                if (logDestinationFile != null && type != MessageType.Progress)
                {
                    logDestinationFile.WriteLine(logMessage);
                }
                if (!Log.beTerse || type == Log.MessageType.TaskStart
                    || type == Log.MessageType.TaskEnd || type == Log.MessageType.Exception)
                {
                    if (Log.writeToConsole)
                    {
                        System.Console.WriteLine(logMessage);
                    }
                    // Progress is also kept out of the UI, so it can only appear on the console.
                    if (logDestinationUI != null && type != MessageType.Progress)
                    {
                        logDestinationUI.AppendLine(logMessage);
                    }
                }
            }

        }

        /// <summary>
        /// The addlInfo layout Message[...] Occurrences[...] ServerType[...] is what
        /// generateSummary's regular expression parses back.
        /// </summary>
        public static void writeSummary(string strSource, string strMessage, int iNumOccurrences, string eServerType)
        {
            Log.writeMessage(Log.MessageType.Summary, strSource, "Task summary",
                "Message[" + strMessage + "] " +
                "Occurrences[" + iNumOccurrences + "] " +
                "ServerType[" + eServerType + "]"
            );
        }

        /// <summary>
        /// The projection goes into the source field, index 1, which generateSummary collects into
        /// the unknown-projections list.
        /// </summary>
        public static void writeFailedProjection(string strProjection)
        {
            Log.writeMessage(Log.MessageType.UnknownProjection, strProjection, string.Empty, string.Empty);
        }

        public static void writeTaskStart(string strTaskName, string strInfo)
        {
            Log.writeMessage(Log.MessageType.TaskStart, string.Empty, strTaskName, strInfo);
        }

        public static void writeTaskEnd(string strTaskName)
        {
            Log.writeMessage(Log.MessageType.TaskEnd, string.Empty, strTaskName, string.Empty);
        }

        /// <summary>
        /// Creates a summary file in HTML, given the source logfile
        /// </summary>
        public static void generateSummary(string logFilename, string summaryFilename)
        {
            // Summary rows are grouped by source, field index 1, and each list holds finished HTML
            // table rows.
            Dictionary<string, List<string>> summaries = new Dictionary<string, List<string>>();
            List<string> projections = new List<string>();
            List<string> tasks = new List<string>();
            List<string> servers = new List<string>();
            List<string> exceptions = new List<string>();

            StreamWriter summaryWriter = null;
            try
            {
                string curTask = string.Empty;
                DateTime curTaskStart = DateTime.MinValue;

                // The whole log is read into memory, so a missing file throws before the summary
                // file is created.
                String[] logLines = File.ReadAllLines(logFilename);

                // The greedy groups capture the message, the occurrence count and the server type
                // from the addlInfo field.
                Regex summaryLine = new Regex(@"Message\[(.*)\] Occurrences\[(.*)\] ServerType\[(.*)\]");
                foreach (string line in logLines)
                {
                    //Get summary messages
                    if (line.StartsWith(Log.MessageType.Summary.ToString()))
                    {
                        string[] tokens = line.Split(',');
                        if (!summaries.ContainsKey(tokens[1]))
                            summaries.Add(tokens[1], new List<string>());
                        Match matches = summaryLine.Match(tokens[3]);
                        // Messages containing (s) have their message and count shown in bold.
                        if (matches.Groups[1].Value.Contains("(s)"))
                        {
                            summaries[tokens[1]].Add("<tr><td>" + System.Web.HttpUtility.HtmlEncode(matches.Groups[3].Value) +
                                "</td><td><b>" + System.Web.HttpUtility.HtmlEncode(matches.Groups[1].Value) +
                                "</b></td><td><b>" + System.Web.HttpUtility.HtmlEncode(matches.Groups[2].Value) +
                                "</b></td></tr>");
                        }
                        else
                        {
                            summaries[tokens[1]].Add("<tr><td>" + System.Web.HttpUtility.HtmlEncode(matches.Groups[3].Value) +
                                "</td><td>" + System.Web.HttpUtility.HtmlEncode(matches.Groups[1].Value) +
                                "</td><td>" + System.Web.HttpUtility.HtmlEncode(matches.Groups[2].Value) +
                                "</td></tr>");
                        }
                    }
                    //Get unknown projections
                    else if (line.StartsWith(Log.MessageType.UnknownProjection.ToString()))
                    {
                        string[] tokens = line.Split(',');
                        string proj = tokens[1];
                        if (!projections.Contains(proj))
                            projections.Add(proj);
                    }
                    //Get tasks and timing
                    else if (line.StartsWith(Log.MessageType.TaskStart.ToString()))
                    {
                        // Only one task is tracked at a time, and a TaskStart replaces any
                        // unfinished one. A TaskEnd whose name differs from the tracked task,
                        // including one arriving after curTask was cleared, adds an ERROR entry
                        // instead of a duration.
                        string[] tokens = line.Split(',');
                        curTask = tokens[2];
                        curTaskStart = DateTime.Parse(tokens[4]);
                    }
                    else if (line.StartsWith(Log.MessageType.TaskEnd.ToString()))
                    {
                        string[] tokens = line.Split(',');
                        if (curTask.Equals(tokens[2]))
                        {
                            DateTime curTaskEnd = DateTime.Parse(tokens[4]);
                            // The duration is the difference of the two parsed timestamps; for
                            // example, 10:00:00 to 10:02:30 gives 00:02:30.
                            tasks.Add("<tr><td>" + System.Web.HttpUtility.HtmlEncode(curTask) + "</td><td>" + (curTaskEnd - curTaskStart) + "</td></tr>");
                        }
                        else
                        {
                            tasks.Add("ERROR: TaskStart " + System.Web.HttpUtility.HtmlEncode(curTask) + " doesn't match TaskEnd " + System.Web.HttpUtility.HtmlEncode(tokens[2]));
                        }
                        curTask = string.Empty;
                        curTaskStart = DateTime.MinValue;                        
                    }
                    else if (line.StartsWith(Log.MessageType.Info.ToString()))
                    {
                        string[] tokens = line.Split(',');
                        // Only Info lines with this exact message count as cataloged servers, and
                        // their additional data at index 3 is listed as the server.
                        if (tokens[2].Equals("Server cataloged successfully"))
                        {
                            servers.Add(tokens[3]);
                        }
                    }
                    else if (line.StartsWith(Log.MessageType.Exception.ToString()))
                    {
                        string[] tokens = line.Split(',');
                        // The Source[...] prefix is rebuilt so the exception regex below can pull
                        // source, type, message and stack trace from one string.
                        exceptions.Add("Source[" + tokens[1] + "] " + tokens[3]);
                    }
                }

                // Projections were deduplicated on insert and are now sorted alphabetically.
                projections.Sort();

                // The report is written only after the whole log is parsed. Its sections cover
                // exceptions, tasks, per-source summaries, servers and projections, and each is
                // omitted when empty.
                summaryWriter = File.CreateText(summaryFilename);
                summaryWriter.WriteLine("<html><head><title>Cataloger log for " 
                    + Path.GetFileNameWithoutExtension(summaryFilename) 
                    + "</title></head><body>");
                summaryWriter.WriteLine("<p><a href=\".\">See all logs</a></p>");

                if (exceptions.Count > 0)
                {
                    Regex exceptionLine = new Regex(@"Source\[(.*)\] Type\[(.*)\] Message\[(.*)\] StackTrace\[(.*)\]");
                    summaryWriter.WriteLine("<table border=\"2\" bgcolor=\"red\">" +
                        "<tr><td colspan=\"2\"><h1>Uncaught Exceptions</h1></td></tr>");
                    foreach (string exception in exceptions)
                    {
                        summaryWriter.WriteLine("<tr><td>");
                        Match matches = exceptionLine.Match(exception);
                        summaryWriter.Write(System.Web.HttpUtility.HtmlEncode(matches.Groups[2].Value) +
                            " logged in " +
                            System.Web.HttpUtility.HtmlEncode(matches.Groups[1].Value) +
                            ": " + System.Web.HttpUtility.HtmlEncode(matches.Groups[3].Value));
                        summaryWriter.WriteLine("<br/>");
                        // Encoding first and replacing ~ afterwards lets the stack-trace breaks
                        // become real <br/> tags instead of escaped text.
                        summaryWriter.Write(System.Web.HttpUtility.HtmlEncode(matches.Groups[4].Value).Replace("~","<br/>"));
                        summaryWriter.WriteLine("</td></tr>");
                    }
                    summaryWriter.WriteLine("</table><br/>");
                }

                if (tasks.Count > 0)
                {
                    summaryWriter.WriteLine("<table border=\"2\">" +
                        "<tr><td colspan=\"2\"><h1>Tasks performed and runtimes</h1></td></tr>");
                    foreach (string task in tasks)
                    {
                        summaryWriter.WriteLine(task);
                    }
                    summaryWriter.WriteLine("</table><br/>");
                }

                if (summaries.Count > 0)
                {
                    foreach (string source in summaries.Keys)
                    {
                        summaryWriter.WriteLine("<table border=\"2\">" +
                            "<tr><td colspan=\"3\"><h1>" + System.Web.HttpUtility.HtmlEncode(source) + "</h1></td></tr>");
                        // Sorting the row strings orders each source's table by server type, the
                        // first cell of every row.
                        summaries[source].Sort();
                        foreach (string line in summaries[source])
                        {
                            summaryWriter.WriteLine(line);
                        }
                        summaryWriter.WriteLine("</table><br/>");
                    }
                }

                if (servers.Count > 0)
                {
                    summaryWriter.WriteLine("<table border=\"2\">" +
                "<tr><td><h1>New Servers Cataloged</h1></td></tr>");
                    foreach (string server in servers)
                    {
                        summaryWriter.WriteLine("<tr><td>" + System.Web.HttpUtility.HtmlEncode(server) + "</td></tr>");
                    }
                    summaryWriter.WriteLine("</table><br/>");
                }

                if (projections.Count > 0)
                {
                    summaryWriter.WriteLine("<table border=\"2\">" +
                        "<tr><td><h1>Unknown Projections Encountered</h1></td></tr>");
                    foreach (string proj in projections)
                    {
                        summaryWriter.WriteLine("<tr><td>" + System.Web.HttpUtility.HtmlEncode(proj) + "</td></tr>");
                    }
                    summaryWriter.WriteLine("</table><br/>");
                }

                summaryWriter.WriteLine("<p>End of line.</p>");
                summaryWriter.WriteLine("</body></html>");
            }
            finally
            {
                // The writer is closed even if parsing or writing throws, and the exception still
                // reaches the caller.
                if (summaryWriter != null)
                    summaryWriter.Close();
            }
        }
    }
}
