/*
 * Survey page settings: desurvey method, survey and sample-split intervals, survey priority, dip
 * inversion, the collar field used for desurveying and the interval-splitting flags. SetData reads
 * most of them from the AcqParamStruct3 record and the two split flags from AcqParamStruct4, after
 * SetSurveyData fills the inherited page fields; GetData writes the same fields back in the same
 * order. Nullable numbers pass through TypesMapping in both directions, and LogData prints the
 * page after a heading.
 */
using System.IO;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;

namespace Acquire.Direct.Settings
{
    class SurveySettings : PageSettings, ISurveySettings
    {
        /// <summary>
        /// Defaults used until SetData runs: no desurveying, a 10.0 survey interval, a 20.0
        /// sample-split interval, priority off with no value, and an empty collar field name rather
        /// than null.
        /// </summary>
        private DesurveyMethod method = DesurveyMethod.None;
        private double? interval = 10.0;
        private double? sampleSplitInterval = 20.0;
        private bool usePriority = false;
        private bool invertDip = false;
        private double? priority = null;
        private bool useCollarFieldToDesurvey = false;
        private string collarDesurveyField = string.Empty;
        private bool desurveyWithAssays = false;
        private bool splitSampleIntervals = false;
        private bool splitGeologyIntervals = false;

        #region ISurveySettings Members

        public DesurveyMethod Method
        {
            get { return method; }
            set { method = value; }
        }

        public double? Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        public double? SampleSplitInterval
        {
            get { return sampleSplitInterval; }
            set { sampleSplitInterval = value; }
        }

        public bool SplitSampleIntervals
        {
            get => splitSampleIntervals;
            set => splitSampleIntervals = value;
        }

        public bool SplitGeologyIntervals
        {
            get => splitGeologyIntervals;
            set => splitGeologyIntervals = value;
        }

        public bool UsePriority
        {
            get { return usePriority; }
            set { usePriority = value; }
        }

        public bool InvertDip
        {
            get { return invertDip; }
            set { invertDip = value; }
        }

        public double? Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        public bool UseCollarFieldToDesurvey
        {
            get { return useCollarFieldToDesurvey; }
            set { useCollarFieldToDesurvey = value; }
        }

        public string CollarDesurveyFieldName
        {
            get { return collarDesurveyField; }
            set { collarDesurveyField = value; }
        }

        public bool DesurveyWithAssays
        {
            get { return desurveyWithAssays; }
            set { desurveyWithAssays = value; }
        }

        #endregion


        internal void SetData(SybeViaConnection connection, AcqParamStruct3 acqData, AcqParamStruct4 acqParams)
        {
            SetSurveyData(connection, acqData);
            // Method goes through TypesMapping rather than a cast, because DesurveyMethod starts
            // with None at 0, whereas AcqDesurveyMethod puts DESURVFITSPLINE at 0 and
            // NODESURVEYING at 4.
            Method = TypesMapping.GetDesurveyMethod(acqData.DeSurveyMethod);
            Interval = TypesMapping.NumericValue(acqData.SurveyInterval);
            SampleSplitInterval = TypesMapping.NumericValue(acqData.SampleSplitInterval);
            // Native flags are ints; any nonzero value reads as true, and GetData writes only 1 or
            // 0.
            UsePriority = acqData.UseSurveyPriority != 0;
            InvertDip = acqData.InvertDip != 0;
            Priority = TypesMapping.NumericValue(acqData.SurveyPriority);
            UseCollarFieldToDesurvey = acqData.UseCollarFieldToDesurvey != 0;
            CollarDesurveyFieldName = acqData.CollarDesurveyField;
            DesurveyWithAssays = acqData.DesurveyWithAssays != 0;
            // The split flags live in the AcqParamStruct4 record and are the only values taken
            // from it, so GetData writes them back there as well.
            SplitSampleIntervals = acqParams.SplitSampleIntervals != 0;
            SplitGeologyIntervals = acqParams.SplitGeologyIntervals != 0;
        }

        internal void GetData(AcqParamStruct3 acqData, AcqParamStruct4 acqParams)
        {
            GetSurveyData(acqData);
            acqData.DeSurveyMethod = TypesMapping.GetDesurveyMethod(Method);
            acqData.SurveyInterval = TypesMapping.AcqNumericValue(Interval);
            acqData.SampleSplitInterval = TypesMapping.AcqNumericValue(SampleSplitInterval);
            acqData.UseSurveyPriority = UsePriority ? 1 : 0;
            acqData.InvertDip = InvertDip ? 1 : 0;
            acqData.SurveyPriority = TypesMapping.AcqNumericValue(Priority);
            acqData.UseCollarFieldToDesurvey = UseCollarFieldToDesurvey ? 1 : 0;
            acqData.CollarDesurveyField = CollarDesurveyFieldName;
            acqData.DesurveyWithAssays = DesurveyWithAssays ? 1 : 0;
            acqParams.SplitSampleIntervals = SplitSampleIntervals ? 1 : 0;
            acqParams.SplitGeologyIntervals = SplitGeologyIntervals ? 1 : 0;
        }

        internal override void LogData(StreamWriter writer)
        {
            writer.WriteLine("\nSurvey Settings");
            base.LogData(writer);
            writer.WriteLine("Method: " + Method);
            writer.WriteLine("Interval: " + Interval);
            writer.WriteLine("SampleSplitInterval: " + SampleSplitInterval);
            writer.WriteLine("UsePriority: " + UsePriority);
            writer.WriteLine("InvertDip: " + InvertDip);
            writer.WriteLine("Priority: " + Priority);
            writer.WriteLine("UseCollarFieldToDesurvey: " + UseCollarFieldToDesurvey);
            writer.WriteLine("CollarDesurveyField: " + CollarDesurveyFieldName);
            writer.WriteLine("DesurveyWithAssays: " + DesurveyWithAssays);
        }
    }
}
