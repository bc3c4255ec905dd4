/*
 * Holds one lab batch record with its id, name, description, lab, weight, analytical method,
 * sample preparation and the Survey it belongs to. Each value sits behind a plain read/write
 * property that does no checking.
 */
namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// Represents batch Id path object, this concept is from the samples preparation in lab
    /// </summary>
    public class BatchObj
    {
        #region constructor
        public BatchObj()
        {
            // Every string field starts as an empty string, so a default-built batch returns ""
            // rather than null for its text properties. id and weight start at 0 and survey starts
            // as null.
            this.name = this.description = this.lab = this.analyticalmethod = this.samplepreparation = string.Empty;
        }
        /// <summary>
        /// Chaining to this() empties the strings first, but each argument then overwrites its
        /// field as given, so a null passed here is stored as null.
        /// </summary>
        public BatchObj(int id, string name, string description,string lab, double weight,string analyticalmethod, string samplepreparation, Survey survey): this()
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.weight = weight;
            this.lab = lab;
            this.analyticalmethod = analyticalmethod;
            this.samplepreparation = samplepreparation;
            this.survey = survey;
        } 
        #endregion constructor

        #region fields
        private int id;
        private string name;
        private string description;
        private string lab;
        private double weight;
        private string analyticalmethod;
        private string samplepreparation;
        private Survey survey;
        #endregion fields

        #region properties
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        public string Lab
        {
            get { return this.lab; }
            set { this.lab = value; }
        }
        /// <summary>
        /// Any weight is accepted, including zero or a negative value.
        /// </summary>
        public double Weight
        {
            get { return this.weight; }
            set { this.weight = value; }
        }
        public string AnalyticalMethod
        {
            get { return this.analyticalmethod; }
            set { this.analyticalmethod = value; }
        }

        public string SamplePreparation
        {
            get { return this.samplepreparation; }
            set { this.samplepreparation = value; }
        }

        /// <summary>
        /// Survey is a class, so this property shares the same Survey instance that was passed in;
        /// changes made through either reference are seen by both.
        /// </summary>
        public Survey SampleSurvey
        {
            get { return this.survey; }
            set { this.survey = value; }
        }
        #endregion properties
    }
}
