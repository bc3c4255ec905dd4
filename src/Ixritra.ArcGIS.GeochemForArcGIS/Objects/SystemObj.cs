/*
 * Holds one stored system record that ties a name, description, key/value pair, optional in-memory
 * object and optional file path to a referenced item through RefType and RefID. RefType is
 * compared as text against SystemInfoType names. Tablename, ReferenceTablename and Dataset map
 * that type to whichever field holds the relevant table or dataset name, returning empty when
 * nothing matches. The object owns the file at SystemObjectLocation: changing that path to a
 * different value, or calling Dispose, deletes the file from disk.
 */
using System;
using System.IO;

using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// Represents the local storage for other object which share the same database and manage by current application.
    /// </summary>
    [Serializable]
    public class SystemObj :IDisposable
    {
        #region constructor
        public SystemObj()
        {
            // Field initializers run before this body, so the null initializer on
            // systemobjectlocation is replaced by an empty string here. refid is 0 and objectflag
            // is false.
            this.name = this.description = this.systemobjectlocation = this.reftype = this.sysKey = this.sysValue = string.Empty;
        }
        /// <summary>
        /// The path is assigned to the field directly rather than through SystemObjectLocation, so
        /// building an object never deletes a file.
        /// </summary>
        public SystemObj(int id,string name, string description, object systemobject,bool objectflag, string systemobjectlocation,string reftype,int refid,string syskey,string sysvalue,DateTime createdate):this()
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.systemobject = systemobject;
            this.objectflag = objectflag;
            this.systemobjectlocation = systemobjectlocation;
            this.reftype = reftype;
            this.refid = refid;
            this.sysKey = syskey;
            this.sysValue = sysvalue;
            this.createDate = createdate;
        }
        #endregion constructor
        
        #region fields
        private int id;
        private string name;
        private string description;
        private string sysKey;
        private string sysValue;
        private object systemobject;
        private string systemobjectlocation = null;
        private bool objectflag;
        private string reftype;
        private int refid;
        private DateTime createDate = DateTime.Now;
        #endregion fields

        #region property
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        public string Name
        {
            get { return this.name; }
            set {this.name = value; }
        }

        public object SystemObject
        {
            get { return this.systemobject; }
            set { this.systemobject = value; }
        }

        public string SystemObjectLocation
        {
            get { return this.systemobjectlocation; }
            // Before a different new path is stored, the file at the old path is deleted.
            // Any error from the delete is ignored, and the new value is
            // stored anyway.
            set
            {
                try
                {
                    // For example, if the path is "a.tmp" and "b.tmp" or null is assigned, "a.tmp"
                    // is deleted if it exists. Assigning "a.tmp" again deletes nothing.
                    if (!string.IsNullOrEmpty(systemobjectlocation) && !string.Equals(systemobjectlocation, value) && System.IO.File.Exists(systemobjectlocation))
                        System.IO.File.Delete(systemobjectlocation);
                    
                }
                catch { }
                this.systemobjectlocation = value; 
            }
        }

        /// <summary>
        /// HasObject is a separate flag and is never updated when SystemObject changes; callers
        /// must keep the two in step.
        /// </summary>
        public bool HasObject
        {
            get { return this.objectflag; }
            set { this.objectflag = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string RefType
        {
            get { return this.reftype; }
            set { this.reftype = value; }
        }
        public int RefID
        {
            get { return this.refid; }
            set { this.refid = value; }
        }

        public string Key
        {
            get { return this.sysKey; }
            set { this.sysKey = value; }
        }
        public string Value
        {
            get { return this.sysValue; }
            set { this.sysValue = value; }
        }

        public DateTime CreateDate
        {
            get { return this.createDate; }
            set { this.createDate = value; }
        }

        public string Tablename
        {
            get 
            {
                // Looks for the SystemInfoType whose name matches reftype exactly, with case
                // counting. A null reftype, an unknown name, or a type with no case below all give
                // an empty string.
                foreach (SystemInfoType s in Enum.GetValues(typeof(SystemInfoType)))
                {
                    if (s.ToString().Equals(this.reftype))
                    {
                        switch (s)
                        {
                            case SystemInfoType.SurveyData:
                                // For SurveyData the table name is built from the two configured
                                // prefixes, giving "<system prefix>_<GFA prefix>_SurveyMeta".
                                // Other types take it from a stored field instead.
                                return ConfigurationUtil.GetSystemPrefix()+"_"+ConfigurationUtil.GetGFAPrefix()+"_SurveyMeta";
                            case SystemInfoType.AssayResult:
                            case SystemInfoType.SurveyFeature:
                            case SystemInfoType.AssayResultLeveling:
                            case SystemInfoType.MergeData:
                                // Data-set types keep their table name in Name, while the
                                // standard, duplicate and graph types below keep it in Value.
                                return this.name;
                            case SystemInfoType.DrillHole:
                                return this.name;
                            case SystemInfoType.SurveyStandard:
                            case SystemInfoType.SurveyDuplicate:
                                return this.Value;
                            case SystemInfoType.StandardGraph:
                            case SystemInfoType.DuplicateGraph:
                                return this.Value;
                            case SystemInfoType.HistogramGraph:
                            case SystemInfoType.ScatterGraph:
                            case SystemInfoType.ProbabilityGraph:
                            case SystemInfoType.TernaryGraph:
                            case SystemInfoType.BoxplotGraph:
                            case SystemInfoType.MultihistogramGraph:
                            case SystemInfoType.MultiscatterGraph:
                            case SystemInfoType.MultiprobabilityGraph:
                            case SystemInfoType.CorrelationGraph:
                                return this.Value;
                            default:
                                break;
                        }
                    }
                }
                return string.Empty; 
            }
        }

        public string ReferenceTablename
        {
            get
            {
                foreach (SystemInfoType s in Enum.GetValues(typeof(SystemInfoType)))
                {
                    if (s.ToString().Equals(this.reftype))
                    {
                        switch (s)
                        {
                            // Only SurveyFeature, AssayResultLeveling, MergeData, SurveyStandard
                            // and SurveyDuplicate have a reference table, read from Value; every
                            // other type gives an empty string.
                            case SystemInfoType.SurveyCoordinateSystem:
                            case SystemInfoType.LocalCoordinateTransform:
                            case SystemInfoType.SurveyData:
                                return string.Empty;
                            case SystemInfoType.AssayResult:
                                return string.Empty;
                            case SystemInfoType.SurveyFeature:
                            case SystemInfoType.AssayResultLeveling:
                            case SystemInfoType.MergeData:
                            case SystemInfoType.SurveyStandard:
                            case SystemInfoType.SurveyDuplicate:
                                return this.Value;
                            default:
                                break;
                        }
                    }
                }
                return string.Empty;
            }
        }

        public string Dataset
        {
            get
            {
                foreach (SystemInfoType s in Enum.GetValues(typeof(SystemInfoType)))
                {
                    if (s.ToString().Equals(this.reftype))
                    {
                        switch (s)
                        {
                            case SystemInfoType.SurveyCoordinateSystem:
                            case SystemInfoType.LocalCoordinateTransform:
                                return string.Empty;
                            // For SurveyData the dataset is Name, while Tablename points at the
                            // shared SurveyMeta table. For the data types in the next group the
                            // dataset is Description.
                            case SystemInfoType.SurveyData:
                                return this.name;
                            case SystemInfoType.AssayResult:
                            case SystemInfoType.SurveyFeature:
                            case SystemInfoType.AssayResultLeveling:
                            case SystemInfoType.MergeData:
                            case SystemInfoType.SurveyStandard:
                            case SystemInfoType.SurveyDuplicate:
                            case SystemInfoType.DrillHole:
                                return this.description;
                            default:
                                break;
                        }
                    }
                }
                return string.Empty;
            }
        }

        public bool Instanceable
        {
            get
            {
                // reftype must not be null here, because Equals is called on it. An empty reftype,
                // as the default constructor leaves it, returns true.
                if (this.reftype.Equals(SystemInfoType.SurveyCoordinateSystem.ToString())||this.reftype.Equals(SystemInfoType.ParamStorage.ToString()))
                    return false;
                return true;
            }
        }
        #endregion property

        #region methods
        /// <summary>
        /// Suppresses garbage collection for this instance, frees up resources.
        /// </summary>
        /// <remarks> A call to Dispose suppresses garbage collection for this object instance.</remarks>
        public void Dispose()
        {
            try
            {
                // Deletes whatever file the field names, including one set through the
                // constructor. Any error is ignored, and the field is not cleared, so
                // SystemObjectLocation still returns the path afterwards.
                if (!string.IsNullOrEmpty(systemobjectlocation) && System.IO.File.Exists(systemobjectlocation)) System.IO.File.Delete(systemobjectlocation);
                GC.SuppressFinalize(this);
            }
            catch { }
        }
        #endregion methods
    }
}
