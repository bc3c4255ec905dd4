using System.IO;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;

namespace Acquire.Direct.Data
{
    /// <summary>
    /// Container for sample data passed between the native API and C#.
    /// </summary>
    internal class SampleData : IntervalData, ISampleData
    {
        private string sampleID;

        /// <summary>
        /// Constructor SampleData
        /// </summary>
        public SampleData()
            : base()
        {
            sampleID = string.Empty;
        }

        /// <summary>
        /// Constructor SampleData
        /// </summary>
        /// <param name="acqData">
        /// The sample data that was passed from the Direct API library.
        /// </param>
        internal SampleData(AcqSampleData acqData)
            : this()
        {
            SetData(acqData);
        }

        /// <summary>
        /// Gets the SampleID of this record.
        /// </summary>
        public string SampleID
        {
            get { return sampleID; }
            internal set { sampleID = value; }
        }

        /// <summary>
        /// Method to set the IAcqBase data onto this object
        /// </summary>
        /// <param name="data">
        /// The IAcqBase data.
        /// </param>
        public void SetData(IAcqBase data)
        {
            // If data is not an AcqSampleData, the as cast produces null and is passed on
            // unchanged.
            SetData(data as AcqSampleData);
        }

        /// <summary>
        /// Method that takes the data returned from the AcqDirect API 
        /// and marshals it into this object's members.
        /// </summary>
        /// <param name="acqData">
        /// The AcqSampleData structure returned from the API 
        /// </param>
        internal void SetData(AcqSampleData acqData)
        {
            // From and To go through TypesMapping.NumericValue, so a native value it treats as
            // absent becomes null rather than a number.
            this.From = TypesMapping.NumericValue(acqData.From);
            this.To = TypesMapping.NumericValue(acqData.To);
            this.SampleID = acqData.SampleName;
            ((Coordinate)this.FromCoordinate).SetData(acqData.FromCoord);
            ((Coordinate)this.ToCoordinate).SetData(acqData.ToCoord);
            // Assay details and primary key values are copied from their own native counts and
            // pointers, so each count must match its own array.
            this.SetDetails(acqData.NumAssays, acqData.pAssays);
            this.SetPrimaryKeyValues(acqData.NumPKValues, acqData.PKValues);
        }

        /// <summary>
        /// Method to log the data stored in this instance to an 
        /// open StreamWriter
        /// </summary>
        /// <param name="writer">
        /// The open StreamWriter to write the data to.
        /// </param>
        internal void LogData(StreamWriter writer)
        {
            // Logs only the inherited interval data; SampleID is not written.
            base.LogData(writer);
        }
    }
}
