using System;

namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// Represents Details of survey, possible create from the table
    /// </summary>
    [Serializable]
    public class Survey
    {
        #region cconstructor
        public Survey() 
        {            
            name = description = createdBy = string.Empty;
        }
        public Survey(int id,string name,string description, string createdBy, DateTime createDate):this()
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.createdBy = createdBy;
            this.createDate = createDate;
        }
        #endregion constructor

        #region fields
        private int id;
        private string name;
        private string description;
        private string createdBy;
        private Project project;
        private DateTime createDate = DateTime.Now; 
        #endregion fields

        #region property
        /// <summary>
        /// ID fo the survey, given in dom definition, always sequence.
        /// </summary>
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Name of survey, currently it is default, a string of datetime
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Description of the survey.
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        /// <summary>
        /// The person creates the survey, currently it is user configuration.
        /// </summary>
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        /// <summary>
        /// Time stamp for creating a survey object, it is a default value.
        /// </summary>
        public DateTime CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }
        /// <summary>
        /// Return project that current survey belongs to.
        /// </summary>
        public Project SurveyProject
        {
            get { return project; }
            set { this.project = value; }
        }
        #endregion
    }
}
