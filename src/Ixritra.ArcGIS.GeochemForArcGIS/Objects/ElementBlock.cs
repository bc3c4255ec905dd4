using System;

namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// Class that holds a block of assays.  Each row containing an array of attributes 
    /// and an array of assays.
    /// </summary>
    public class ElementBlock
    {

        #region Fields
        /// <summary>
        /// Every array is null until assigned; no property checks its length against NumRows,
        /// NumAssays or NumAttributes.
        /// </summary>
        string[] sample;
        string[] assays;
        /// <summary>
        /// Column labels for the attribute values; AttributeTypes is expected to line up with it
        /// index for index.
        /// </summary>
        string[] attributes;
        /// <summary>
        /// A flat object array rather than a two-dimensional one, so the count fields are the only
        /// record of how it splits into rows.
        /// </summary>
        object[] assaydata;
        object[] attributedata;
        Type[] attributetypes;
        /// <summary>
        /// A plain stored count that is never recomputed; it must be kept in step with the arrays
        /// by whoever fills the block.
        /// </summary>
        int numrows;
        int numassays;
        int numattributes;
        /// <summary>
        /// Holds one survey and one batch for the whole block, so every row in it shares them.
        /// </summary>
        Survey survey;
        BatchObj batchinfo;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementBlock"/> class
        /// </summary>
        public ElementBlock()
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// The id of the sample
        /// </summary>
        public string[] Sample
        {
            get { return sample; }
            set { sample = value; }
        }

        /// <summary>
        /// The assay column lables
        /// </summary>
        public string[] Assays
        {
            get { return assays; }
            set { assays = value; }
        }

        /// <summary>
        /// The attribute column labels
        /// </summary>
        public string[] Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        /// <summary>
        /// The assay data
        /// </summary>
        public object[] AssayData
        {
            get { return assaydata; }
            set { assaydata = value; }
        }

        /// <summary>
        /// The attribute data
        /// </summary>
        public object[] AttributeData
        {
            get { return attributedata; }
            set { attributedata = value; }
        }

        /// <summary>
        /// The attribute types
        /// </summary>
        public Type[] AttributeTypes
        {
            get { return attributetypes; }
            set { attributetypes = value; }
        }

        /// <summary>
        /// The number of rows
        /// </summary>
        public int NumRows
        {
            // Setting this does not resize any array.
            get { return numrows; }
            set { numrows = value; }
        }

        /// <summary>
        /// The number of assays (columns)
        /// </summary>
        public int NumAssays
        {
            get { return numassays; }
            set { numassays = value; }
        }

        /// <summary>
        /// The number of attributes
        /// </summary>
        public int NumAttributes
        {
            get { return numattributes; }
            set { numattributes = value; }
        }
        /// <summary>
        /// Gets the geochem survey that the element assay is associated with
        /// </summary>
        public Survey ElementSurvey
        {
            get { return survey; }
            set { survey = value; }
        }

        /// <summary>
        /// Gets the batch object that is associated with the assay totals.
        /// </summary>
        public BatchObj ElementBatchInfo
        {
            get { return batchinfo; }
            set { batchinfo = value; }
        }
    }
    #endregion
}
