using System.IO;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;
using Acquire.Direct.Settings;
using Acquire.Direct.Definitions;
using System.Collections.Generic;

namespace Acquire.Direct.Settings
{
    /// <summary>
    /// Container class for holding various field names for levels and 
    /// depths, kind of vestigial code at the moment.
    /// </summary>
    internal class FieldNamesDefinitions : IFieldNamesDefinitions
    {
        /// <summary>
        /// The east field
        /// </summary>
        private Field eastField;

        /// <summary>
        /// The north field
        /// </summary>
        private Field northField;

        /// <summary>
        /// The level field
        /// </summary>
        private Field levelField;

        /// <summary>
        /// The depth field
        /// </summary>
        private Field depthField;

        /// <summary>
        /// The dip field
        /// </summary>
        private Field dipField;

        /// <summary>
        /// The azimuth field
        /// </summary>
        private Field azimuthField;

        /// <summary>
        /// Constructor FieldNamesDefinitions
        /// </summary>
        public FieldNamesDefinitions()
        {
            this.eastField = new Field();
            this.northField = new Field();
            this.levelField = new Field();
            this.depthField = new Field();
            this.dipField = new Field();
            this.azimuthField = new Field();
        }

        /// <summary>
        /// Gets the East field.
        /// </summary>
        public IField EastField
        {
            get { return eastField; }
            // The setter stores a new Field built from the given value, so the caller's object is
            // never kept.
            set { eastField = new Field(value); }
        }

        /// <summary>
        /// Gets the North field
        /// </summary>
        public IField NorthField
        {
            get { return northField; }
            set { northField = new Field(value); }
        }

        /// <summary>
        /// Gets the Level field.
        /// </summary>
        public IField RLField
        {
            get { return levelField; }
            set { levelField = new Field(value); }
        }

        /// <summary>
        /// Gets the Depth field.
        /// </summary>
        public IField DepthField
        {
            get { return depthField; }
            set { depthField = new Field(value); }
        }

        /// <summary>
        /// Gets the Dip field.
        /// </summary>
        public IField DipField
        {
            get { return dipField; }
            set { dipField = new Field(value); }
        }

        /// <summary>
        /// Gets the Azimuth field
        /// </summary>
        public IField AzimuthField
        {
            get { return azimuthField; }
            set { azimuthField = new Field(value); }
        }

        /// <summary>
        /// Marshals the data in an AcqParamStruct3.
        /// </summary>
        /// <param name="acqData">
        /// Pointer to the native data.
        /// </param>
        internal void SetData(AcqParamStruct3 acqData)
        {
            // Each native name is wrapped in a Field, and the property setter then copies it
            // again.
            this.EastField = new Field(acqData.EastFieldName);
            this.NorthField = new Field(acqData.NorthFieldName);
            this.RLField = new Field(acqData.RLFieldName);
            this.DepthField = new Field(acqData.DepthFieldName);
            this.DipField = new Field(acqData.DipFieldName);
            this.AzimuthField = new Field(acqData.AzimuthFieldName);
        }

        /// <summary>
        /// Gets the data from the FieldNamesDefinitions class.
        /// </summary>
        /// <param name="acqData">
        /// Reference to the structure to contain the data.
        /// </param>
        internal void GetData(AcqParamStruct3 acqData)
        {
            // Writes into the passed structure, which relies on AcqParamStruct3 being a reference
            // type; with a struct these changes would be lost to the caller.
            acqData.EastFieldName = this.EastField.Name;
            acqData.NorthFieldName = this.NorthField.Name;
            acqData.RLFieldName = this.RLField.Name;
            acqData.DepthFieldName = this.DepthField.Name;
            acqData.DipFieldName = this.DipField.Name;
            acqData.AzimuthFieldName = this.AzimuthField.Name;
        }

        /// <summary>
        /// Method to write the data held in this object to an 
        /// open StreamWriter for logging.
        /// </summary>
        /// <param name="writer">
        /// Reference to the open StreamWriter.
        /// </param>
        internal void LogData(StreamWriter writer)
        {
            writer.WriteLine("\nField names definitions");
            writer.WriteLine("EastFieldName: " + EastField.Name);
            writer.WriteLine("NorthFieldName: " + NorthField.Name);
            writer.WriteLine("RLFieldName: " + RLField.Name);
            writer.WriteLine("DepthFieldName: " + DepthField.Name);
            writer.WriteLine("DipFieldName: " + DipField.Name);
            writer.WriteLine("AzimuthFieldName: " + AzimuthField.Name);
        }
    }

    /// <summary>
    /// Class to hold user defined parameters to pass to the API.
    /// </summary>
    internal class ParamData : IParamData
    {
        /// <summary>
        /// Where the data is stored
        /// </summary>
        List<byte> data;

        /// <summary>
        /// Create a new ParamData
        /// </summary>
        internal ParamData()
        {
            data = new List<byte>();
        }

        /// <summary>
        /// Create a new ParamData from an AcqDirectParam
        /// </summary>
        /// <param name="acqdata"></param>
        internal ParamData(AcqDirectParam acqdata):this()
        {
            // The native bytes are copied immediately, so this object does not depend on
            // acqdata.Params afterwards.
            data.AddRange(MarshalAcquireData.MarshalByteArray(acqdata.Size, acqdata.Params));
        }

        /// <summary>
        /// Get the data value
        /// </summary>
        public System.Collections.Generic.ICollection<byte> Data
        {
            get { return data; }
        }

        /// <summary>
        /// Get the AcqDirectParameters associated with this class
        /// </summary>
        internal AcqDirectParam AcqDirectParameters
        {
            get
            {
                AcqDirectParam p = new AcqDirectParam();
                // Each read of this property allocates a new unmanaged block that the caller must
                // free; Size is set to match the copied byte count.
                p.Params = MarshalAcquireData.CopyToPointer(data.ToArray(),out p.Size);
                return p;
            }
        }
    }
}
