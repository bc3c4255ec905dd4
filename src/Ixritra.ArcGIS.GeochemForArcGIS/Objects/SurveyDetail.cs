/*
 * Holds one survey sample line with its id, sample name, x/y/z coordinates, lithology, standard
 * and duplicate text, and the Survey it belongs to. Each value is a plain read/write property with
 * no checks.
 */
namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// Represents a line of survey detatil- sample information with spatial information and some other additional information.
    /// </summary>
    public class SurveyDetail
    {
        #region constructor
        public SurveyDetail()
        {
            // The four text fields start as empty strings. x, y and z start at 0, and survey
            // starts as null.
            this.sample = this.lithology = this.standard = this.duplicate = string.Empty;
        }
        /// <summary>
        /// There is no survey argument, so a detail built here has a null SurveyDetailSurvey until
        /// that property is set. A null string argument overwrites the empty default.
        /// </summary>
        public SurveyDetail(int id, string sample, double x, double y, double z, string lithology, string standard, string duplicate):this()
        {
            this.id = id;
            this.sample = sample;
            this.x = x;
            this.y = y;
            this.z = z;
            this.lithology = lithology;
            this.standard = standard;
            this.duplicate = duplicate;
        }
        #endregion constructor

        #region fields

        private int id;
        private string sample;
        private double x;
        private double y;
        private double z;
        private string lithology;
        private string standard;
        private string duplicate;
        private Survey survey;
        #endregion fields

        #region properties
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Sample
        {
            get { return this.sample; }
            set { this.sample = value; }
        }

        /// <summary>
        /// X, Y and Z are stored exactly as given. A default instance reports the point (0, 0, 0).
        /// </summary>
        public double X
        {
            get { return this.x; }
            set { this.x = value; }
        }

        public double Y
        {
            get { return this.y; }
            set { this.y = value; }
        }

        public double Z
        {
            get { return this.z; }
            set { this.z = value; }
        }

        public string Lithology
        {
            get { return this.lithology; }
            set { this.lithology = value; }
        }

        public string Standard
        {
            get { return this.standard; }
            set { this.standard = value; }
        }

        public string Duplicate
        {
            get { return this.duplicate; }
            set { this.duplicate = value; }
        }

        /// <summary>
        /// Survey is a class, so this property shares the same Survey instance as the caller rather
        /// than holding a separate one.
        /// </summary>
        public Survey SurveyDetailSurvey
        {
            get { return this.survey; }
            set { this.survey = value; }
        }
        #endregion properties
    }
}
