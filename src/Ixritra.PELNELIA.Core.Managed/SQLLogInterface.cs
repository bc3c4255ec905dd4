using Ixritra.SQL.Database;
using System;

namespace Ixritra.PELNELIA.Core.Managed
{
    /// <summary>
    /// Wrapper around SqlServer client from Ixritra_DB. Underlying .NET client is thread-safe as long as we use a new connection per thread. https://docs.microsoft.com/en-us/previous-versions/dotnet/framework/data/adonet/sql-server-connection-pooling
    /// </summary>
    public class SQLLogInterface : ISQLLogInterface
    {
        /// <summary>
        /// Name of the dataset id parameter used by queries that look up a single dataset. None of
        /// the log inserts here binds it, since they name their own parameters.
        /// </summary>
        private const string DatasetIdParameterName = "Key";
        /// <summary>
        /// Date-only pattern, e.g. 2024-03-07. The log inserts below use the full timestamp pattern
        /// instead.
        /// </summary>
        private const string DateFormatString = "yyyy-MM-dd";
        /// <summary>
        /// Timestamp pattern for log rows, e.g. 2024-03-07 14:05:09. HH is the 24-hour clock, so
        /// rows sort correctly as text. The value is server local time with no offset, so rows
        /// written from machines in different time zones do not line up.
        /// </summary>
        private const string DateTimeFormatString = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Factory rather than a shared connection. Each log call builds and disposes its own
        /// SqlServer, so concurrent callers never share a connection. That per-connection rule is
        /// what the class summary relies on for thread safety.
        /// </summary>
        private Func<SqlServer> CreateDB;
        /// <summary>
        /// Nothing in the methods shown takes this lock. The per-call connection is what keeps
        /// concurrent writes apart.
        /// </summary>
        private object SYNC_LOCK = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLLogInterface" /> class with the specified database and server.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <param name="server">The server.</param>
        public SQLLogInterface(
            string database,
            string server)
        {
            // The two empty strings are passed through unchanged to SqlServer. The arguments are
            // captured in the lambda and are only used when a log method runs, so a bad server or
            // database name surfaces on the first write, not here.
            CreateDB = () => new SqlServer(database, server, string.Empty, string.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SQLLogInterface" /> class with the specified connection string.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public SQLLogInterface(
            string connectionString)
        {
            // The connection string is captured and is only opened when a log method runs. A
            // malformed string therefore throws from the first Write call, not from this
            // constructor.
            CreateDB = () => new SqlServer(connectionString);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // Required for SWIG shim
        }

        /// <summary>
        /// Writes the error log entry.
        /// </summary>
        /// <param name="threadId">The thread identifier.</param>
        /// <param name="request">The request.</param>
        /// <param name="user">The user.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="module">The module.</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="error">The error.</param>
        public void WriteErrorLogEntry(
            int threadId,
            string request,
            string user,
            string ipAddress,
            string module,
            int errorCode,
            string error)
        {
            // A connection is opened per entry and released by the using block even if Execute
            // throws. Any exception from Execute still reaches the caller, so a failing log write
            // is not swallowed here.
            using (SqlServer db = CreateDB())
            {
                // Table and column names are wrapped in the provider's identifier quotes because
                // User, Timestamp and Module can clash with reserved words. All values go in as
                // parameters, so quotes in the request or error text cannot change the statement.
                // Each placeholder name must match a DatabaseParameter name below, or the insert
                // fails. The timestamp is taken on this machine as formatted text, not by the
                // database server.
                db.Execute(
                    $"INSERT INTO {db.TableOrColumnLeftQuote()}ServerErrorLog{db.TableOrColumnRightQuote()} ({db.TableOrColumnLeftQuote()}Thread{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Timestamp{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Request{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}User{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}IPAddress{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Module{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Code{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Error{db.TableOrColumnRightQuote()}) VALUES (@thread, @timestamp, @request, @user, @ipaddress, @module, @code, @error)",
                    new Database.DatabaseParameter("@thread", threadId),
                    new Database.DatabaseParameter("@timestamp", DateTime.Now.ToString(DateTimeFormatString)),
                    new Database.DatabaseParameter("@request", request),
                    new Database.DatabaseParameter("@user", user),
                    new Database.DatabaseParameter("@ipaddress", ipAddress),
                    new Database.DatabaseParameter("@module", module),
                    new Database.DatabaseParameter("@code", errorCode),
                    new Database.DatabaseParameter("@error", error));
            }
        }

        /// <summary>
        /// Writes the request log entry.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="user">The user.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="message">The message.</param>
        public void WriteRequestLogEntry(
            string request,
            string user,
            string ipAddress,
            int datasetId,
            string message)
        {
            // A new connection is opened for this single insert and disposed afterwards. Nothing
            // is batched or kept open between requests.
            using (SqlServer db = CreateDB())
            {
                // Same quoting and parameter rules as the error log. DatasetId is stored exactly
                // as passed, so a zero or negative id is written without any check.
                db.Execute(
                    $"INSERT INTO {db.TableOrColumnLeftQuote()}ServerRequestLog{db.TableOrColumnRightQuote()} ({db.TableOrColumnLeftQuote()}Timestamp{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Request{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}User{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}IPAddress{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}DatasetId{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Message{db.TableOrColumnRightQuote()}) VALUES (@timestamp, @request, @user, @ipaddress, @datasetid, @message)",
                    new Database.DatabaseParameter("@timestamp", DateTime.Now.ToString(DateTimeFormatString)),
                    new Database.DatabaseParameter("@request", request),
                    new Database.DatabaseParameter("@user", user),
                    new Database.DatabaseParameter("@ipaddress", ipAddress),
                    new Database.DatabaseParameter("@datasetid", datasetId),
                    new Database.DatabaseParameter("@message", message));
            }
        }

        /// <summary>
        /// Writes the extract log entry.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="user">The user.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="hierarchy">The hierarchy.</param>
        /// <param name="coordinateSystem">The coordinate system.</param>
        /// <param name="minX">The minimum x.</param>
        /// <param name="minY">The minimum y.</param>
        /// <param name="maxX">The maximum x.</param>
        /// <param name="maxY">The maximum y.</param>
        /// <param name="format">The format.</param>
        /// <param name="resolution">The resolution.</param>
        /// <param name="message">The message.</param>
        public void WriteExtractLogEntry(
            string type,
            string user,
            string ipAddress,
            int datasetId,
            string hierarchy,
            string coordinateSystem,
            double minX,
            double minY,
            double maxX,
            double maxY,
            string format,
            double resolution,
            string message)
        {
            // One connection per extract entry, disposed even when the insert throws.
            using (SqlServer db = CreateDB())
            {
                // The extent is stored as four separate doubles with the coordinate system
                // alongside it. Nothing checks that minX is at most maxX or minY is at most maxY,
                // so the values are recorded as given. Adding a column means adding it to the
                // column list, the VALUES list and the parameters together, keeping the names
                // matched.
                db.Execute(
                    $"INSERT INTO {db.TableOrColumnLeftQuote()}ServerExtractLog{db.TableOrColumnRightQuote()} ({db.TableOrColumnLeftQuote()}Timestamp{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Type{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}User{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}IPAddress{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}DatasetId{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Hierarchy{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}CoordinateSystem{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}MinX{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}MinY{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}MaxX{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}MaxY{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Format{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Resolution{db.TableOrColumnRightQuote()}, {db.TableOrColumnLeftQuote()}Message{db.TableOrColumnRightQuote()}) VALUES (@timestamp, @type, @user, @ipaddress, @datasetid, @hierarchy, @coordinatesystem, @minx, @miny, @maxx, @maxy, @format, @resolution, @message)",
                    new Database.DatabaseParameter("@timestamp", DateTime.Now.ToString(DateTimeFormatString)),
                    new Database.DatabaseParameter("@type", type),
                    new Database.DatabaseParameter("@user", user),
                    new Database.DatabaseParameter("@ipaddress", ipAddress),
                    new Database.DatabaseParameter("@datasetid", datasetId),
                    new Database.DatabaseParameter("@hierarchy", hierarchy),
                    new Database.DatabaseParameter("@coordinatesystem", coordinateSystem),
                    new Database.DatabaseParameter("@minx", minX),
                    new Database.DatabaseParameter("@miny", minY),
                    new Database.DatabaseParameter("@maxx", maxX),
                    new Database.DatabaseParameter("@maxy", maxY),
                    new Database.DatabaseParameter("@format", format),
                    new Database.DatabaseParameter("@resolution", resolution),
                    new Database.DatabaseParameter("@message", message));
            }
        }
    }

    /// <summary>
    /// Contract for the three activity logs. It extends IDisposable so holders can release it
    /// through a using block. The implementation above has nothing to dispose.
    /// </summary>
    public interface ISQLLogInterface : IDisposable
    {
        /// <summary>
        /// Writes the error log entry.
        /// </summary>
        /// <param name="threadId">The thread identifier.</param>
        /// <param name="request">The request.</param>
        /// <param name="user">The user.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="module">The module.</param>
        /// <param name="errorCode">The error code.</param>
        /// <param name="error">The error.</param>
        void WriteErrorLogEntry(
                    int threadId,
                    string request,
                    string user,
                    string ipAddress,
                    string module,
                    int errorCode,
                    string error);

        /// <summary>
        /// Writes the extract log entry.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="user">The user.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="hierarchy">The hierarchy.</param>
        /// <param name="coordinateSystem">The coordinate system.</param>
        /// <param name="minX">The minimum x.</param>
        /// <param name="minY">The minimum y.</param>
        /// <param name="maxX">The maximum x.</param>
        /// <param name="maxY">The maximum y.</param>
        /// <param name="format">The format.</param>
        /// <param name="resolution">The resolution.</param>
        /// <param name="message">The message.</param>
        void WriteExtractLogEntry(
                    string type,
                    string user,
                    string ipAddress,
                    int datasetId,
                    string hierarchy,
                    string coordinateSystem,
                    double minX,
                    double minY,
                    double maxX,
                    double maxY,
                    string format,
                    double resolution,
                    string message);

        /// <summary>
        /// Writes the request log entry.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="user">The user.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="datasetId">The dataset identifier.</param>
        /// <param name="message">The message.</param>
        void WriteRequestLogEntry(string request, string user, string ipAddress, int datasetId, string message);
    }
}
