using System;

namespace Ixritra.Geochemistry.Objects
{
    /// <summary>
    /// This class contains the defination of attributes that could be addedd to current open datatable as an attaching fields.
    /// </summary>
    public class SampleAttributeObj
    {
        private string name;///attribute's name
        private Type datatype;///attribute's data type
        private object obj;///attribute's Object or value
        private string attributetype;//attribute's specific type
        /// <summary>
        /// Constructor to create a sample attribute obj.
        /// </summary>
        /// <param name="name">attribute name</param>
        /// <param name="datatype">datatype</param>
        /// <param name="obj">value</param>
        /// <param name="attributetype">specific type</param>
        public SampleAttributeObj(string name, Type datatype, object obj, string attributetype)
        {
            if (datatype == null)
            {
                throw new Exception("Error - sample attribute's Data type is not defined.");
            }
            this.name = name;
            this.datatype = datatype;
            this.obj = obj;
            this.attributetype = attributetype;
        }

        /// <summary>
        /// return attribute name.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Return attribute's datatype
        /// </summary>
        public Type DataType
        {
            get { return datatype; }
        }

        /// <summary>
        /// Return attribute's value
        /// </summary>
        public object Obj
        {
            get { return obj; }
            set { obj = value; }
        }

        /// <summary>
        /// Return the type of current attribute.
        /// </summary>
        public string AttributeType
        {
            get { return attributetype; }
        }
    }
}
