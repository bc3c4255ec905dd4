using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.FFT1D
{
    /// <summary>
    /// Base of the 1D FFT filter panels that FFT1DMultipleFilters stacks (the model is FFT2D's
    /// FFT2DFilterUserControl). A filter reads and writes its settings in the GX parameter store
    /// (GetSYSProperties/SetSYSProperties) and applies itself to the line's transform in one of
    /// three forms: Process(fft), Process(fft, lineDirection) when TakesLineDirectionForProcessing,
    /// ProcessWithFiducialIncrement(fft, increment) when RequiresFiducialIncrementForProcessing.
    /// </summary>
    public class FFT1DFilterUserControl : TranslateDialogUserControl
    {
        /// <summary>
        /// 'brief' code identifying the filter (its GX parameter group)
        /// </summary>
        public virtual string FilterCode
        {
            get { return ""; }
        }

        /// <summary>
        /// Descriptive name of the filter
        /// </summary>
        public virtual string FilterName
        {
            get { return ""; }
        }

        /// <summary>
        /// Help topic of the filter
        /// </summary>
        public virtual string HelpLink
        {
            get { return ""; }
        }

        /// <summary>
        /// The filter needs the fiducial increment of the line (ProcessWithFiducialIncrement)
        /// </summary>
        public virtual bool RequiresFiducialIncrementForProcessing
        {
            get { return false; }
        }

        /// <summary>
        /// The filter needs the direction of the line (Process(fft, lineDir))
        /// </summary>
        public virtual bool TakesLineDirectionForProcessing
        {
            get { return false; }
        }

        /// <summary>
        /// Validates the filter's settings
        /// </summary>
        /// <param name="control">Out - control left blank or with focus</param>
        /// <param name="errorMessage">Error if invalid</param>
        /// <returns>true if valid</returns>
        public virtual bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            control = null;
            errorMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// Reads the filter's settings from the GX parameter store into its controls
        /// </summary>
        public virtual void GetSYSProperties()
        {
        }

        /// <summary>
        /// Writes the filter's settings from its controls to the GX parameter store
        /// </summary>
        public virtual void SetSYSProperties()
        {
        }

        /// <summary>
        /// Applies the filter to the line's transform
        /// </summary>
        public virtual void Process(Ixritra.Desktop.GXNet.CFFT fft)
        {
        }

        /// <summary>
        /// Applies the filter to the line's transform, given the line's direction
        /// </summary>
        public virtual void Process(Ixritra.Desktop.GXNet.CFFT fft, double lineDir)
        {
            Process(fft);
        }

        /// <summary>
        /// Applies the filter to the line's transform, given the line's fiducial increment
        /// </summary>
        public virtual void ProcessWithFiducialIncrement(Ixritra.Desktop.GXNet.CFFT fft, double fiducialIncrement)
        {
            Process(fft);
        }
    }
}
