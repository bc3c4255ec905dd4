/*
 * Provides the native-backed implementation of the utility operations that the static Utilities
 * class uses by default, calling the engine through its SWIG bindings. The IGRF and DGRF methods
 * share one private routine and differ only in the model name they pass. When the test delegate is
 * set, it replaces the native geomagnetic calculation entirely. Native objects and string buffers
 * are released in finally blocks, so they are freed even when a call throws.
 */
using System;
using Ixritra.CoreMocking;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.Core
{
    internal class UtilitiesMethodsImplementation : NonGuiTranslateClass, IUtilitiesMethods
    {
        /// <summary>
        /// When set, receives the model name, date, longitude, latitude and elevation, and its
        /// tuple supplies strength, inclination and declination in that order.
        /// </summary>
        internal Func<string, DateTime, double, double, double, Tuple<double, double, double>> ComputeGRFHandler;

        private void ComputeGRF(string modelFile, DateTime surveyDate, double longitude, double latitude, double elevation,
                                               out double strength, out double inclination, out double declination)
        {
            // Out parameters must be assigned on every path, so they start as the dummy value,
            // which the native calculation overwrites by ref.
            strength = Data.DoubleDummy;
            inclination = Data.DoubleDummy;
            declination = Data.DoubleDummy;

            if (ComputeGRFHandler == null)
            {
                strength = Data.DoubleDummy;
                inclination = Data.DoubleDummy;
                declination = Data.DoubleDummy;

                IIGRF igrf = null;
                try
                {
                    igrf = IIGRF.ipCreate(
                        IGS.MakeDate((short)surveyDate.Year, (short)surveyDate.Month, (short)surveyDate.Day),
                        -2147483647, modelFile);

                    // Casting to object makes this a reference null check, ignoring any ==
                    // overload on the SWIG type.
                    if (((object) igrf) == null)
                        throw new UnmanagedException(_n("IIGRF.ipCreate"));

                    // The native call takes elevation first, then longitude and latitude, unlike
                    // the public signature. Any nonzero status counts as failure.
                    if (igrf.sCalculate(elevation, longitude, latitude,
                                        ref strength, ref inclination, ref declination) != 0)
                        throw new UnmanagedException(_n("IIGRF.sCalculate"));
                }
                finally
                {
                    // Runs whether creation failed, the calculation threw or it succeeded, so the
                    // native object is never left allocated.
                    if (((object) igrf) != null)
                    {
                        igrf.Destroy();
                        igrf.Dispose();
                    }
                }
            }
            else
            {
                Tuple<double, double, double> result = ComputeGRFHandler(modelFile, surveyDate, longitude, latitude, elevation);
                strength = result.Item1;
                inclination = result.Item2;
                declination = result.Item3;
            }
        }

        public void ComputeIGRF(DateTime surveyDate, double longitude, double latitude, double elevation,
                                               out double strength, out double inclination, out double declination)
        {
            ComputeGRF("igrf", surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
        }

        public void ComputeDGRF(DateTime surveyDate, double longitude, double latitude, double elevation,
                                               out double strength, out double inclination, out double declination)
        {
            ComputeGRF("dgrf", surveyDate, longitude, latitude, elevation, out strength, out inclination, out declination);
        }

        public string GetTempFileNameWithExtension(string extension)
        {
            UTF8RefString s = null;
            try
            {
                // The native call writes the file name into this 4096-capacity buffer by ref.
                s = new UTF8RefString(String.Empty, 4096);
                ISys.TempFileExt(ref s, s.Capacity, extension);
                return s.ToString();
            }
            finally
            {
                if (((object) s) != null)
                {
                    s.Dispose();
                }
            }
        }

        /// <summary>
        /// Example with 1234.5 and 2 digits: it is scaled to 0.12345 (p = -4), then to 12.345 (p =
        /// -2), rounded to 12, then multiplied by 10 twice to give 1200.
        /// </summary>
        public double RoundSignificant(double d, int numSig)
        {
            int n;
            int p;
            int i;
            int t = 1;

            if (d == 0.0) return d;

            // The sign is set aside so rounding acts on the magnitude, which makes halves round
            // away from zero, e.g. -2.5 to -3 at one digit.
            if (d < 0.0)
            {
                d = -d;
                t = -1;
            }

            if (numSig < 1) numSig = 1;

            p = 0;
            // Brings the magnitude into [0.1, 1.0]. p records the net decimal shift so it can be
            // undone after rounding.
            while (d > 1.0) { d /= 10; p--; }
            while (d < 0.1) { d *= 10; p++; }

            for (i = 0; i < numSig; i++)
            {
                d *= 10;
                p++;
            }

            d = Math.Floor(d + 0.5) * t;

            // Only one of these loops runs, depending on the sign of p.
            for (n = p; n < 0; n++) d *= 10;
            for (n = p; n > 0; n--) d /= 10;

            return d;
        }

        public bool TestingMode 
        { 
            get
            {
                return ISys.bTestingSystemMode();
            }
        }

        public string VersionString
        {
            get 
            {
                string version = string.Empty;
                ISys.GetVersion(ref version);
                return version;
            }
        }
    }
}
