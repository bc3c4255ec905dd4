using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Ixritra.Geochemistry.Utilities;
using System.Text;

namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// A class containing symbology information for an assay
    /// </summary>
    [Serializable]
    public class AssaySymbol
    {
        #region Fields

        /// <summary>
        /// Set only by the full constructor or the property; a default-constructed symbol keeps the
        /// enum's zero value.
        /// </summary>
        private DistributionMethod distributionMethod;
        /// <summary>
        /// Stays null after the parameterless constructor, so ToString and ToXMLString write no
        /// ramp colors until a ramp is assigned.
        /// </summary>
        private Color[] colorramp;
        private string colorrampname = string.Empty;
        private bool isCumulativePercentages;
        /// <summary>
        /// Keys are class break values, and the sorted dictionary keeps them ascending, so both
        /// ToString and ToXMLString list breaks from low to high.
        /// </summary>
        private SortedDictionary<double, Color> colorrenderdict = new SortedDictionary<double, Color>();
        private double minValue;

        #endregion

        #region Constructors

        public AssaySymbol()
        { }

        /// <summary>
        /// Creates an instance of the assay symbol
        /// </summary>
        /// <param name="colorrampname">the name of the color ramp</param>
        /// <param name="colorrenderdict">the dictionary for the color render map</param>
        /// <param name="distributionmethod">the distribution method to be used for rendering</param>
        /// <param name="iscumulativepercentages">whether to render by cumulative percentages or not</param>
        /// <param name="colorramp">a collection of colors making up the ramp</param>
        /// <param name="minValue">The minimum value among calculated classes.</param>
        public AssaySymbol(string colorrampname,
                         SortedDictionary<double, Color> colorrenderdict,
                         DistributionMethod distributionmethod,
                         bool iscumulativepercentages,
                         Color[] colorramp,
                         double minValue)
        {
            // The dictionary and array are stored by reference; changes the caller makes
            // afterwards show through this symbol.
            this.colorrampname = colorrampname;
            this.colorrenderdict = colorrenderdict;
            this.distributionMethod = distributionmethod;
            this.isCumulativePercentages = iscumulativepercentages;
            this.colorramp = colorramp;
            this.minValue = minValue;
        }

        #endregion
        /// <summary>
        /// Parts are appended with no separator between them, so the text is meant for display or
        /// comparison, not for parsing back.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            if (!string.IsNullOrEmpty(this.colorrampname))
            {
                str.Append(this.colorrampname);
            }
            // Always written, even when the ramp name is empty.
            str.Append(this.distributionMethod.ToString());
            if (!this.isCumulativePercentages)
            {
                str.Append("isCumulativePercentages:false");
            }
            else
            {
                str.Append("isCumulativePercentages:true");
            }
            IDictionaryEnumerator enumerator = this.colorrenderdict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Key and value are written through their own ToString, so the break value uses
                // the current culture's number format.
                str.Append(enumerator.Key.ToString() + ": " + enumerator.Value.ToString());
            }
            foreach (Color color in this.colorramp ?? new Color[0])
            {
                str.Append("Color: " + color.ToString());
            }
            return str.ToString();
        }
        /// <summary>
        /// Writes one AssaySymbol element into the caller's writer; the writer must already be
        /// positioned where an element may start.
        /// </summary>
        public void ToXMLString(XmlWriter writer)
        {
            writer.WriteStartElement("AssaySymbol");
            // An empty or null ramp name writes no colorrampname element at all, so a reader must
            // treat it as optional.
            if (!string.IsNullOrEmpty(this.colorrampname))
            {
                writer.WriteElementString("colorrampname",this.colorrampname);
            }
            writer.WriteElementString("distributionMethod", this.distributionMethod.ToString());
            // bool.ToString gives "True" or "False", capitalised, which differs from the lowercase
            // xs:boolean form.
            writer.WriteElementString("isCumulativePercentages", this.isCumulativePercentages.ToString());
            writer.WriteStartElement("ColorRange");
            // Each break is written as a value element followed by its color element, unwrapped,
            // so a reader must pair them by order.
            IDictionaryEnumerator dictEnumerator = this.colorrenderdict.GetEnumerator();
            while (dictEnumerator.MoveNext())
            {
                // Written with the current culture, so a decimal comma can appear where the
                // reading culture expects a point.
                writer.WriteElementString("value", dictEnumerator.Key.ToString());
                // Color.ToString gives a display form such as "Color [Red]" or "Color [A=255, R=1,
                // G=2, B=3]", not a hex code.
                writer.WriteElementString("color", dictEnumerator.Value.ToString());
            }
            // Closes ColorRange; the three end calls must stay matched with the three start calls.
            writer.WriteEndElement();
            writer.WriteStartElement("Colors");
            foreach (Color color in this.colorramp ?? new Color[0])
            {
                writer.WriteElementString("color", color.ToString());
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        #region Properties
        /// <summary>
        /// Gets the Color Ramp Name
        /// </summary>
        public string ColorRampName
        {
            get { return colorrampname; }
            set { colorrampname = value; }
        }

        /// <summary>
        /// Gets color render dictionary
        /// </summary>
        public SortedDictionary<double, Color> ColorRenderSet
        {
            get { return colorrenderdict; }
            // Replaces the stored reference; a null set breaks both ToString and ToXMLString.
            set { colorrenderdict = value; }
        }

        /// <summary>
        /// Gets the assay symbol distribution method
        /// </summary>
        public DistributionMethod AssayDistributionMethod
        {
            get { return distributionMethod; }
            set { distributionMethod = value; }
        }

        /// <summary>
        /// Gets whether this assay symbology is using cumulative percentages or not
        /// </summary>
        public bool IsCumulativePercentages
        {
            get { return isCumulativePercentages; }
            set { isCumulativePercentages = value; }
        }

        /// <summary>
        /// Gets color ramp
        /// </summary>
        public Color[] AssayColorRamp
        {
            get { return colorramp; }
            set { colorramp = value; }
        }

        /// <summary>
        /// Gets the minimum value across the calculated classes.
        /// </summary>
        public double MinValue
        {
            // Not written by ToString or ToXMLString, so it does not survive either output.
            get { return minValue; }
            set { minValue = value; }
        }
        #endregion
    }
}
