using System;

namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// Represents project domain object.
    /// </summary>
    [Serializable]
    public class Project
    {
        #region constructor
        /// <summary>
        /// String fields start empty rather than null, so callers can compare them without null
        /// checks.
        /// </summary>
        public Project()
        {            
            name = description = company = createdBy = string.Empty;
        }
        /// <summary>
        /// Chains to the parameterless constructor, which sets empty strings; each value passed
        /// here then overwrites one of them, including a null.
        /// </summary>
        public Project(int id, string name, string company, string description, string createdBy, DateTime createDate): this()
        {
            this.id = id;
            this.name = name;
            this.company = company;
            this.description = description;
            this.createdBy = createdBy;
            this.createDate = createDate;

        }                                                                                                         
        #endregion constructor

        #region fields
        private int id;///project ID
        private string company;///company
        private string name; ///proejct name
        private string description;///description
        private string createdBy;///creator
        /// <summary>
        /// Defaults to the time the object was built; the full constructor replaces it with the
        /// given date.
        /// </summary>
        private DateTime createDate = DateTime.Now;///create date
        #endregion fields

        #region property
        /// <summary>
        /// Obtaining project ID, a Dom given ID.
        /// </summary>
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// Project company.
        /// </summary>
        public string Company
        {
            get { return this.company; }
            set { this.company = value; }
        }
        /// <summary>
        /// name of the project.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        /// <summary>
        /// Description of the proejct
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        /// <summary>
        /// The person created the project
        /// </summary>
        public string CreatedBy
        {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }
        /// <summary>
        /// Create date.
        /// </summary>
        public DateTime CreateDate
        {
            get { return this.createDate; }
            set { this.createDate = value; }
        }
        #endregion property
    }
}
