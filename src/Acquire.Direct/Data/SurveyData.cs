using System.IO;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;

namespace Acquire.Direct.Data
{
    /// <summary>
    /// Container for holding survey data that has been passed from the 
    /// native API to C#.
    /// </summary>
    internal class SurveyData : IntervalData, ISurveyData
    {
        /// <summary>
        /// The depth of the survey reading
        /// </summary>
        private double? depth;

        /// <summary>
        /// The azimuth of the survey reading.
        /// </summary>
        private double? azimuth;

        /// <summary>
        /// The dip of the survey reading.
        /// </summary>
        private double? dip;

        private string surveyType;

        /// <summary>
        /// Constructor SurveyData
        /// </summary>
        public SurveyData()
            : base()
        {
            depth = null;
            azimuth = null;
            dip = null;
            surveyType = string.Empty;
        }

        /// <summary>
        /// Constructor SurveyData
        /// </summary>
        /// <param name="acqData">
        /// The AcqSurveyData structure marshaled from the unmanaged memory.
        /// </param>
        internal SurveyData(AcqSurveyData acqData)
            : this()
        {
            SetData(acqData);
        }

        /// <summary>
        /// Gets the depth.
        /// </summary>
        public double? Depth
        {
            get { return depth; }
            internal set { depth = value; }
        }

        /// <summary>
        /// Gets the azimuth.
        /// </summary>
        public double? Azimuth
        {
            get { return azimuth; }
            internal set { azimuth = value; }
        }

        /// <summary>
        /// Gets the dip.
        /// </summary>
        public double? Dip
        {
            get { return dip; }
            internal set { dip = value; }
        }

        public string SurveyType
        {
            get { return surveyType;}
            internal set { surveyType = value; }
        }

        /// <summary>
        /// Method to set the IAcqBase data onto this object
        /// </summary>
        /// <param name="data">
        /// The IAcqBase data.
        /// </param>
        public void SetData(IAcqBase data)
        {
            SetData(data as AcqSurveyData);
        }

        /// <summary>
        /// Method to marshal data from the unmanaged memory to
        /// the managed objects.
        /// </summary>
        /// <param name="acqData">
        /// The AcqSurveryData structure marshaled from the unmanaged memory.
        /// </param>
        internal void SetData(AcqSurveyData acqData)
        {
            this.From = TypesMapping.NumericValue(acqData.From);
            this.To = TypesMapping.NumericValue(acqData.To);
            // Depth, azimuth and dip are nullable, so a reading that NumericValue treats as absent
            // stays null instead of becoming zero.
            this.depth = TypesMapping.NumericValue(acqData.Depth);
            this.azimuth = TypesMapping.NumericValue(acqData.Azimuth);
            this.dip = TypesMapping.NumericValue(acqData.Dip);
            this.surveyType = acqData.SurveyType;
            ((Coordinate)this.FromCoordinate).SetData(acqData.FromCoord);
            ((Coordinate)this.ToCoordinate).SetData(acqData.ToCoord);
            // Survey details use their own native count and pointer, kept apart from the primary
            // key values that follow.
            this.SetDetails(acqData.NumDetails, acqData.pDetails);
            this.SetPrimaryKeyValues(acqData.NumPKValues, acqData.PKValues);
        }

        /// <summary>
        /// Method to write the data held in the instance of this object to 
        /// an open stream writer.
        /// </summary>
        /// <param name="writer">
        /// The open stream writer.
        /// </param>
        internal void LogData(StreamWriter writer)
        {
            writer.WriteLine("Survey interval " + this.surveyType);
            base.LogData(writer);
            // When depth is null, the ToString call gives an empty string, and null azimuth or dip
            // values also log as empty text.
            writer.WriteLine("Azimuth : " + this.azimuth + "  Dip : " + this.dip + " Depth : " + depth.ToString());
        }
    }
}
