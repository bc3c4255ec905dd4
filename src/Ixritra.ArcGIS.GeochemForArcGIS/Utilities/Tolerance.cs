/*
 * Holds summary limits for a value set: max, mean, min, standard deviation, GeoMax/GeoMin, and
 * optional LogGeoMax/LogGeoMin with flags that record whether each log value was ever set.
 */
using System;

namespace Ixritra.Geochemistry.Utilities
{
    public class Tolerance
    {
        private double max, min, mean, stddev, geomax, geomin;
        private double loggeomax, loggeomin;
        private bool haslogmax, haslogmin;

        /// <summary>
        /// Leaves stddev and all geo and log values at 0, and both log flags false.
        /// </summary>
        public Tolerance(double max, double mean, double min)
        {
            this.max  = max;
            this.mean = mean;
            this.min  = min;
        }

        public Tolerance(double max, double mean, double min, double stddev)
        {
            this.max = max;
            this.mean = mean;
            this.min = min;
            this.stddev = stddev;
            this.loggeomax = this.loggeomin = 0;
            haslogmax = haslogmin = false;
        }
        public double Max
        {
            set { this.max = value; }
            get { return this.max; }
        }
        public double Mean
        {
            set { this.mean = value; }
            get { return this.mean; }
        }
        public double Min
        {
            set { this.min = value; }
            get { return this.min; }
        }
        public double StandardDeviation
        {
            set { this.stddev = value; }
            get { return this.stddev; }
        }
        public double GeoMax
        {
            set { this.geomax = value; }
            get { return this.geomax; }
        }
        public double GeoMin
        {
            set { this.geomin = value; }
            get { return this.geomin; }
        }
        /// <summary>
        /// Setting any value, even 0, marks it present through HasLogGeoMax; nothing clears the
        /// flag afterwards. LogGeoMin works the same way.
        /// </summary>
        public double LogGeoMax
        {
            set { this.loggeomax = value; haslogmax = true; }
            get { return this.loggeomax; }
        }
        public bool HasLogGeoMax
        {
            get { return haslogmax; }
        }
        public double LogGeoMin
        {
            set { this.loggeomin = value; haslogmin = true; }
            get { return this.loggeomin; }
        }
        public bool HasLogGeoMin
        {
            get { return haslogmin; }
        }
        /// <summary>
        /// Only the mean is checked: a NaN mean makes the object invalid, while NaN limits do not.
        /// </summary>
        public bool IsValid
        {
            get { return !(Double.IsNaN(this.mean)); }
        }
    }
}
