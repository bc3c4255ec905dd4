using System;
using System.Collections.Generic;

namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// Object that stores an assay value to an element
    /// </summary>
    public class Element
    {
        #region Fields

        int id;
        string sample;
        /// <summary>
        /// Assay values keyed by the assay column name; Dictionary keys are case-sensitive by
        /// default and a duplicate Add throws.
        /// </summary>
        Dictionary<string, double> assayElement = new Dictionary<string, double>();
        /// <summary>
        /// Starts empty rather than null, so callers can add to it without creating one first.
        /// </summary>
        Dictionary<string, SampleAttributeObj> sampleAttributesDict = new Dictionary<string, SampleAttributeObj>();
        Survey survey;
        BatchObj batchinfo;
        #endregion

        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="Element"/>
        /// class
        /// </summary>
        public Element()
        {
            // Starts as an empty string rather than null; the object fields survey and batchinfo
            // stay null until assigned.
            sample = string.Empty;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The id of the object
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The id of the sample
        /// </summary>
        public string Sample
        {
            get { return sample; }
            set { sample = value; }
        }

        /// <summary>
        /// The element assay value
        /// </summary>
        public Dictionary<string, double> AssayElement
        {
            get { return assayElement; }
            // The setter takes the caller's dictionary by reference and accepts null.
            set { assayElement = value; }
        }

        /// <summary>
        /// Gets the attributes
        /// </summary>
        public Dictionary<string, SampleAttributeObj> SampleAttributes
        {
            get { return sampleAttributesDict; }
            set { sampleAttributesDict = value; }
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
        #endregion
    }
}
