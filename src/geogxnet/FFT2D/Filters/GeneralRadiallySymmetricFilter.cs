/*
 * Provides the settings panel for a filter whose coefficients come from a user-chosen ASCII file.
 * The chosen path is held by filterFileControl. Parameters and bValidateFilter each reopen that
 * file and read only its first line, which must start with the filter code. Parameters turns the
 * rest of that line into coefficient strings, while bValidateFilter checks only the prefix and
 * reports failures through its out arguments.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using GS = Ixritra.GX;

namespace Ixritra.GX.FFT2D.Filters
{
    [Translation("core", "GX/FFT")]
    public partial class GeneralRadiallySymmetricFilter : FFT2DFilterUserControl
    {
        public GeneralRadiallySymmetricFilter()
        {
            InitializeComponent();

            this.StartGrowFormDuringTranslation();
            TranslateControls();
            this.EndGrowFormDuringTranslation();
        }

        #region  IFilterUserControl Members

        public override string FilterCode
        {
            // This same code string is what Parameters and bValidateFilter look for at the start
            // of the file's first line, so changing it changes the accepted file format.
            get { return TranslateUserControl._n("GNRL"); }
        }

        public override string FilterName
        {
            get { return _("General radially symmetric"); }
        }

        public override string FilterFileName
        {
            get
            {
                return filterFileControl.strFilePath();
            }
            set
            {
                filterFileControl.SetFilePath(value);
            }
        }

        public override string[] Parameters
        {
            get
            {
                // The file is opened and read again on every get, so edits made to it on disk are
                // picked up without reselecting it.
                using (TextReader tr = new StreamReader(filterFileControl.strFilePath()))
                {
                    string line = tr.ReadLine();

                    if (line != null &&
                        line.ToUpper().StartsWith(TranslateUserControl._n("GNRL")))
                    {
                        // With a code of GNRL, the line 'GNRL 1.0, 0.5 0.25 /' becomes '1.0, 0.5
                        // 0.25 /' here. The trailing slash is dropped below, and splitting on
                        // spaces and commas while discarding empty pieces gives 1.0, 0.5 and 0.25.
                        string val = line.Replace(TranslateUserControl._n("GNRL"), String.Empty).Trim();

                        if (val.EndsWith("/"))
                            val = val.Substring(0, val.Length - 1);

                        char[] separator = new char[] { ' ', ',' };

                        return val.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    }
                }

                // An empty file, or a first line without the code, yields an empty array rather
                // than an error.
                return new string[0];
            }

            set
            {
            }
        }

        public override bool bValidateFilter(out BaseControl control, out string errorMessage)
        {
            control = null;
            errorMessage = string.Empty;

            // Any failure to open or read the file, such as a missing path, becomes a false result
            // carrying the exception message, with control left null.
            try
            {
                using (TextReader tr = new StreamReader(filterFileControl.strFilePath()))
                {
                    string line = tr.ReadLine();

                    // Only the prefix is checked here; the coefficients after it are not parsed,
                    // so malformed numbers still pass validation.
                    if (line == null ||
                        !line.ToUpper().StartsWith(TranslateUserControl._n("GNRL")))
                    {
                        errorMessage = _("Error in General_Filter definition. " +
                                         "It must begin with \"GNRL\" on its first line, " +
                                         "with the filter coefficients following.");

                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                errorMessage = ee.Message;                
                return false;
            }

            return true;
        }
        #endregion
    }
}
