/*
 * Declares a WCF REST contract with four GET operations whose arguments all come from the query
 * string. Unlike the other contracts shown, none of these take a key. One operation uses
 * XmlSerializer instead of the default serializer.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml;
using System.ComponentModel;

namespace Ixritra.DAP.API
{
    [ServiceContract]
    public interface IMetadataEditorService
    {
        [WebInvoke(Method = "GET", UriTemplate = "check_connection")]
        [OperationContract]
        [Description("Check connection to this endpoint")]
        bool CheckConnection();

        /// <summary>
        /// Each of the six template variables binds to the same-named string parameter, and the
        /// result is a list of rows of untyped values.
        /// </summary>
        [WebInvoke(Method = "GET", UriTemplate = "privileges_for_workflow?user={user}&table={table}&userNameColumn={userNameColumn}&workflowColumn={workflowColumn}&roleColumn={roleColumn}&stepColumn={stepColumn}")]
        [OperationContract]
        [Description("Get the privileges for this workflow")]
        List<List<object>> GetPrivilegesForWorkflow(string user, string table, string userNameColumn, string workflowColumn, string roleColumn, string stepColumn);

        /// <summary>
        /// [XmlSerializerFormat] switches this operation to XmlSerializer, which lets the
        /// XmlDocument result be written as XML.
        /// </summary>
        [WebInvoke(Method = "GET", UriTemplate = "get_lookup_table?user={user}&column={column}&tableName={tableName}&orderBy={orderBy}")]
        [OperationContract]
        [XmlSerializerFormat]
        [Description("Get a lookup table with requested columns in XML form")]
        XmlDocument GetLookupTable(string user, string column, string tableName, string orderBy);

        /// <summary>
        /// The query variables strName and strColumn map directly to the parameters of the same
        /// names.
        /// </summary>
        [WebInvoke(Method = "GET", UriTemplate = "select_column?strName={strName}&strColumn={strColumn}")]
        [OperationContract]
        [Description("Gets a column from a specified table as a list of strings")]
        List<string> SelectColumn(string strName, string strColumn);
    }
}
