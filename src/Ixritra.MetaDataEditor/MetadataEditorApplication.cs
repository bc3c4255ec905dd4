using Ixritra.PELNELIA.Client.Library;
using Ixritra.PELNELIA.Client.Library.Error;
using Ixritra.PELNELIA.Client.Library.FileMapping;
using Ixritra.MetaDataEditor.Resources;
using Ixritra.MetaDataEditor.Utilities;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// The static constructor runs once, on first use of the type. An exception there surfaces as
    /// TypeInitializationException, and the type stays unusable for the process.
    /// </summary>
    public class MetadataEditorApplication
    {
        /// <summary> DataPackage XML file name </summary>
        public static string DATA_PACKAGE_XML = "datapackages.xml";

        /// <summary> Metadata xml tag name </summary>
        public static string METADATA_XML_TAG = "metadata";

        /// <summary> Namespace prefix for ISO gmd elements</summary>
        public static string ISO_GMD_PREFIX = "gmd";

        /// <summary> Metadata ISO xml tag name </summary>
        public static string ISO_METADATA_XML_TAG = "MD_Metadata";

        public static string ISO_GMD_NAMESPACES = "http://www.isotc211.org/2005/gmd";

        /// <summary>Previous dataset xml file name inthe mdexml folder</summary>
        public static string SINGLE_DATESET_PREVIOUS_VALUES_XML = "singleDatasetPreviousValues.xml";

        #region Filemappings XML

        /// <summary>
        /// File Mappings XML file name
        /// </summary>
        public static string XML_FILE_MAPPINGS = "filetypes.xml";

        /// <summary>
        /// File Mappings XML Schema
        /// </summary>
        public static string XML_FILE_MAPPINGS_SCHEMA = "FileMappingsSchema.xsd";

        /// <summary>
        /// File Mappings XML Namespace
        /// </summary>
        public static string XML_FILE_MAPPINGS_NAMESPACE = "http://ixritra.com/schema/xml/filemappings";
        #endregion

        #region Database looks ups XML

        public static string XML_LOOKUP_TABLE = "dbSourceTableList.xml";

        public static string XML_LOOKUP_TABLE_SCHEMA = "DBSourceTableSchema.xsd";

        public static string XML_LOOKUP_TABLE_NAMESPACE = "http://ixritra.com/schema/xml/metadataeditor/dbsourcetable";
        #endregion

        #region Workflows XML

        /// <summary>
        /// XML Workflows file name
        /// </summary>
        public static string XML_WORKFLOWS = "workflows.xml";

        /// <summary>
        /// XML Workflows Schema Name
        /// </summary>
        public static string XML_WORKFLOWS_SCHEMA = "WorkflowsSchema.xsd";

        /// <summary>
        /// Namespace for the XML Workflow document
        /// </summary>
        public static string XML_WORKFLOWS_NAMESPACE = "http://ixritra.com/schema/xml/metadataeditor/workflows";

        #endregion

        public static readonly string CACHE_FOLDER_EXTENSION = ".cache";

        #region Directories

        /// <summary>
        /// The installation directory for this assembly
        /// </summary>
        public static string RootDir { get; internal set; }

        /// <summary>
        /// The schema subdirectory under the install directory
        /// </summary>
        public static string SchemaDir
        {
            get
            {
                // A schema folder under the common files folder takes precedence over the install
                // folder. This is rechecked on every access.
                string schemaPath = Path.Combine(Ixritra.MetaDataEditor.Utilities.Utilities.CommonFilesFolder, "schema");
                if (Directory.Exists(schemaPath))
                    return schemaPath;

                //If not found, return default
                return Path.Combine(RootDir, "schema");
            }
        }

        /// <summary>
        /// The etc subdirectory under the install directory
        /// </summary>
        public static string EtcDir
        {
            get
            {
                string etcPath = Path.Combine(Ixritra.MetaDataEditor.Utilities.Utilities.CommonFilesFolder, "etc");
                if (Directory.Exists(etcPath))
                    return etcPath;

                //If not found, return default
                return Path.Combine(RootDir, "etc");
            }
        }

        #endregion

        /// <summary>
        /// The global workflows for applcation wide use.  Loaded from etc directory.
        /// </summary>
        public static Workflows MetadataWorkflows { get; internal set; }

        /// <summary>
        /// Application wide initialization
        /// </summary>
        static MetadataEditorApplication()
        {
            // Find install directory
            RootDir = Context.ExeDirectory;
            // An exe inside a "bin" folder (any case) uses its parent as root, so C:\App\bin gives
            // C:\App. RootDir must be set before EtcDir and SchemaDir are read, since both fall
            // back to it.
            if (Path.GetFileName(RootDir).ToLower() == "bin")
                RootDir = Path.GetDirectoryName(RootDir);

            #region Load FileMappings

            // These fields start as bare file names and become full paths here, before the loaders
            // run.
            XML_FILE_MAPPINGS = Path.Combine(EtcDir, XML_FILE_MAPPINGS);
            XML_FILE_MAPPINGS_SCHEMA = Path.Combine(SchemaDir, XML_FILE_MAPPINGS_SCHEMA);

            #endregion

            #region Database Lookups

            XML_LOOKUP_TABLE = Path.Combine(EtcDir, XML_LOOKUP_TABLE);
            XML_LOOKUP_TABLE_SCHEMA = Path.Combine(SchemaDir, XML_LOOKUP_TABLE_SCHEMA);

            #endregion

            #region Workflows

            XML_WORKFLOWS = Path.Combine(EtcDir, XML_WORKFLOWS);
            XML_WORKFLOWS_SCHEMA = Path.Combine(SchemaDir, XML_WORKFLOWS_SCHEMA);

            #endregion

            LoadFileMappings();
            LoadWorkflows();
        }

        /// <summary>
        /// Load filemappings
        /// </summary>
        private static void LoadFileMappings()
        {
            // A missing file is skipped silently, leaving file mappings unloaded.
            if (!File.Exists(XML_FILE_MAPPINGS))
                return;

            XmlDocument oXmldoc;
            XmlReader oXmlReader;
            XmlReaderSettings settings = new XmlReaderSettings();

            //Create the XmlDocument.
            m_bXmlError = false;
            oXmldoc = new XmlDocument();

            settings = new XmlReaderSettings();
            // Adding the schema reads the .xsd file, and a missing one throws here.
            settings.Schemas.Add(XML_FILE_MAPPINGS_NAMESPACE, XML_FILE_MAPPINGS_SCHEMA);
            settings.ValidationType = ValidationType.Schema;
            // With a handler attached, validation errors are reported instead of thrown, and
            // loading continues. XML that is not well-formed still throws from Load.
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            //Load the file.
            oXmlReader = XmlReader.Create(XML_FILE_MAPPINGS, settings);
            oXmldoc.Load(oXmlReader);

            #region Extented file mappings

            if (!m_bXmlError)
            {
                XmlNode ParentfileMappingNode = oXmldoc.DocumentElement;
                // Only the root's first child is handed to FileMappings. Later siblings are
                // ignored.
                XmlNode fileMappingNode = ParentfileMappingNode.ChildNodes[0];
                Ixritra.PELNELIA.Client.Library.FileMapping.FileMappings.Instance.bLoad(fileMappingNode);
            }
            #endregion
        }

        /// <summary>
        /// Load the Workflows from their default locations.
        /// </summary>
        private static void LoadWorkflows()
        {
            // Without the file, MetadataWorkflows stays null.
            if (!File.Exists(XML_WORKFLOWS))
                return;

            XmlDocument oXmldoc;
            XmlReader oXmlReader;
            XmlReaderSettings settings = new XmlReaderSettings();

            //Create the XmlDocument.
            m_bXmlError = false;
            oXmldoc = new XmlDocument();

            settings = new XmlReaderSettings();
            settings.Schemas.Add(XML_WORKFLOWS_NAMESPACE, XML_WORKFLOWS_SCHEMA);
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            //Load the file.
            oXmlReader = XmlReader.Create(XML_WORKFLOWS, settings);
            oXmldoc.Load(oXmlReader);

            // An invalid workflows file also leaves MetadataWorkflows null.
            if (!m_bXmlError)
            {
                MetadataWorkflows = new Workflows();
                MetadataWorkflows.Load(oXmldoc);
            }
        }

        private static void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Any validation event marks the file being loaded as invalid. Line and position are
            // passed on for the error report.
            m_bXmlError = true;
            Error.Write(errorMessages.INVALID_XML, string.Empty, e.Message, e.Exception.LineNumber, e.Exception.LinePosition);
        }

        /// <summary>
        /// Shared by both loaders. Each resets it before reading its own file.
        /// </summary>
        private static bool m_bXmlError = false;
    }
}
