/*
 * Plain data holder for one assay: its naming, unit, detection, outlier and standard limits,
 * distribution flag, symbol scaling, source table and field, and links to a survey and a symbol.
 * Apart from the property pairs over private fields, the only logic is IsLogArithmicDist, which
 * reads the distribution text as a yes/no flag.
 */
using System;

namespace Ixritra.Geochemistry.Objects
{
    public class Assay 
    {
        /// <summary>
        /// Sets every string field to string.Empty, so a default-built assay never returns null
        /// from its string properties. Numeric fields stay 0, and survey and symbol stay null.
        /// </summary>
        public Assay()
        {
            this.name = this.lable = this.unit = this.logarithmicdist = this.assaymethod = this.classname = this.fieldname = this.tablename = this.description = string.Empty;
        }
        /// <summary>
        /// Chains to the default constructor first, but then overwrites every string with the
        /// arguments, so a null argument still ends up null.
        /// </summary>
        public Assay(int id, string name, string lable, string unit, double detectlimit, double outlierlimit, double standardmin, double standardmax, string logarithmicdist, double symbolscaling, string assaymethod, string classname, string fieldname, string tablename, string description)
            : this()
        {
            this.id = id;
            this.name = name;
            this.lable = lable;
            this.unit = unit;
            this.detectionlimit = detectlimit;
            this.outlierlimit = outlierlimit;
            this.standardmin = standardmin;
            this.standardmax = standardmax;
            this.logarithmicdist = logarithmicdist;
            this.symbolscaling = symbolscaling;
            this.assaymethod = assaymethod;
            this.classname = classname;
            this.fieldname = fieldname;
            this.tablename = tablename;
            this.description = description;
        }

        /// <summary>
        /// Does not chain to the default constructor, so fields take the arguments exactly as
        /// given. It is the only constructor that sets assaysymbol and assaysymbollink.
        /// </summary>
        public Assay(int id, string name, string lable, string unit, double detectlimit, double outlierlimit, double standardmin, double standardmax, string logarithmicdist, double symbolscaling, string assaymethod, string classname, string fieldname, string tablename, string description,AssaySymbol assaysymbol,string assaysymbollink)
        {
            this.id = id;
            this.name = name;
            this.lable = lable;
            this.unit = unit;
            this.detectionlimit = detectlimit;
            this.outlierlimit = outlierlimit;
            this.standardmin = standardmin;
            this.standardmax = standardmax;
            this.logarithmicdist = logarithmicdist;
            this.symbolscaling = symbolscaling;
            this.assaymethod = assaymethod;
            this.classname = classname;
            this.fieldname = fieldname;
            this.tablename = tablename;
            this.description = description;
            this.assaysymbol = assaysymbol;
            this.assaysymbollink = assaysymbollink;
        }
        #region Properties
        public int ID
        {
            set { this.id = value; }
            get { return this.id; }
        }
        public string  Name
        {
            set { this.name = value; }
            get { return this.name; }
        }
        public string  Label
        {
            set { this.lable = value; }
            get { return this.lable; }
        }
        public string  Unit
        {
            set { this.unit = value; }
            get { return this.unit; }
        }
        public double DetectionLimit
        {
            set { this.detectionlimit = value; }
            get { return this.detectionlimit; }
        }
        public double OutlierLimit
        {
            set { this.outlierlimit = value; }
            get { return this.outlierlimit; }
        }
        public double StandardMin
        {
            set { this.standardmin = value; }
            get { return this.standardmin; }
        }
        public double StandardMax
        {
            set { this.standardmax = value; }
            get { return this.standardmax; }
        }
        /// <summary>
        /// Raw distribution text as stored; IsLogArithmicDist gives its yes/no reading.
        /// </summary>
        public string LogArithmicDist
        {
            set { this.logarithmicdist = value; }
            get { return this.logarithmicdist; }
        }

        /// <summary>
        /// False only when the text starts with "n" or "N", such as "No". Null, empty or any other
        /// text, such as "Yes" or "log", gives true.
        /// </summary>
        public bool IsLogArithmicDist
        {
            get
            {
                if(this.logarithmicdist !=null && this.logarithmicdist.ToLower().StartsWith("n"))
                {
                    return false;
                }
                return true;
            }
        }

        public double SymbolScaling
        {
            set { this.symbolscaling = value; }
            get { return this.symbolscaling; }
        }
        public string AssayMethod
        {
            set { this.assaymethod = value; }
            get { return this.assaymethod; }
        }
        public string ClassName
        {
            set { this.classname = value; }
            get { return this.classname; }
        }
        public string Description
        {
            set { this.description = value; }
            get { return this.description; }
        }
        public string FieldName
        {
            set { this.fieldname = value; }
            get { return this.fieldname; }
        }
        public string TableName
        {
            set { this.tablename = value; }
            get { return this.tablename; }
        }
        /// <summary>
        /// No constructor sets this, so it stays null until assigned.
        /// </summary>
        public Survey AssaySurvey
        {
            set { this.survey = value; }
            get { return this.survey; }
        }
        public AssaySymbol AssaySymbol
        {
            set { this.assaysymbol = value; }
            get { return this.assaysymbol; }
        }
        #endregion
        #region Class Private Members

        private int id;
        private string name;
        private string lable;
        private string unit;
        private double detectionlimit;
        private double outlierlimit;
        private double standardmin;
        private double standardmax;
        private string logarithmicdist;
        private double symbolscaling;
        private string assaymethod;
        private string classname;
        private string description;
        private string fieldname;
        private string tablename;
        private Survey survey;
        private AssaySymbol assaysymbol;
        private string assaysymbollink;
        #endregion
    }
}
