/*
 * Lets a PropertyGrid show and edit properties that are defined at run time instead of being
 * declared on a class. PropertySpec records each property's name, type and display metadata,
 * PropertySpecCollection holds the specs of one PropertyBag, and PropertyBag answers
 * type-descriptor queries by building one descriptor per spec. Reads and writes from the grid
 * never touch stored fields: each descriptor raises the bag's GetValue or SetValue event, so the
 * values live wherever the handlers keep them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ixritra.PropertyHelpers
{
    /// <summary>
    /// Describes one property that a PropertyBag shows: its name, type, category, description,
    /// default value, editor and type converter (each given as a Type or a type name).
    /// </summary>
    public class PropertySpec
    {
        /// <summary>
        /// Every shorter constructor ends up in the seven-string constructor, with nulls for any
        /// metadata that was not given.
        /// </summary>
        public PropertySpec(string name, string type) : this(name, type, null, null, null, (string)null, (string)null) { }
        /// <summary>
        /// Overloads that take a Type store its assembly-qualified name, so Type.GetType can
        /// resolve it later from any assembly; passing a null Type throws NullReferenceException
        /// before the body runs.
        /// </summary>
        public PropertySpec(string name, Type type) : this(name, type.AssemblyQualifiedName) { }
        public PropertySpec(string name, string type, string category) : this(name, type, category, null) { }
        public PropertySpec(string name, Type type, string category) : this(name, type.AssemblyQualifiedName, category) { }
        public PropertySpec(string name, string type, string category, string description) : this(name, type, category, description, null) { }
        public PropertySpec(string name, Type type, string category, string description) : this(name, type.AssemblyQualifiedName, category, description) { }
        public PropertySpec(string name, string type, string category, string description, object defaultValue) : this(name, type, category, description, defaultValue, (string)null, (string)null) { }
        public PropertySpec(string name, Type type, string category, string description, object defaultValue) : this(name, type.AssemblyQualifiedName, category, description, defaultValue) { }
        public PropertySpec(string name, Type type, string category, string description, object defaultValue, string editor, string typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor, typeConverter) { }
        /// <summary>
        /// Editor and converter may also be given as Types; each mix of Type and string for type,
        /// editor and converter has an overload that turns the Types into names first.
        /// </summary>
        public PropertySpec(string name, string type, string category, string description, object defaultValue, Type editor, string typeConverter) : this(name, type, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter) { }
        public PropertySpec(string name, Type type, string category, string description, object defaultValue, Type editor, string typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter) { }
        public PropertySpec(string name, string type, string category, string description, object defaultValue, string editor, Type typeConverter) : this(name, type, category, description, defaultValue, editor, typeConverter.AssemblyQualifiedName) { }
        public PropertySpec(string name, Type type, string category, string description, object defaultValue, string editor, Type typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor, typeConverter.AssemblyQualifiedName) { }
        public PropertySpec(string name, string type, string category, string description, object defaultValue, Type editor, Type typeConverter) : this(name, type, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter.AssemblyQualifiedName) { }
        public PropertySpec(string name, Type type, string category, string description, object defaultValue, Type editor, Type typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter.AssemblyQualifiedName) { }

        /// <summary>
        /// All the chained constructors land here; it stores the arguments without checking them,
        /// so a type name that cannot be resolved only shows up when the descriptor is used.
        /// </summary>
        public PropertySpec(string name, string type, string category, string description, object defaultValue, string editor, string typeConverter)
        {
            Name = name;
            TypeName = type;
            Category = category;
            Description = description;
            DefaultValue = defaultValue;
            EditorTypeName = editor;
            ConverterTypeName = typeConverter;
        }

        public string Name { get; set; }
        /// <summary>
        /// Resolved with Type.GetType each time the descriptor's PropertyType is read; a name that
        /// does not resolve gives a null type.
        /// </summary>
        public string TypeName { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Used for reset: a null default means the property can never be reset or counted as
        /// changed.
        /// </summary>
        public object DefaultValue { get; set; }
        public string EditorTypeName { get; set; }
        public string ConverterTypeName { get; set; }

        /// <summary>
        /// Extra attributes given to the property (e.g. ReadOnlyAttribute.Yes).
        /// </summary>
        public Attribute[] Attributes { get; set; }
    }

    /// <summary>
    /// Carries the property being read or written and its value.
    /// </summary>
    public class PropertySpecEventArgs : EventArgs
    {
        public PropertySpecEventArgs(PropertySpec property, object value)
        {
            Property = property;
            Value = value;
        }

        /// <summary>
        /// Fixed at construction; handlers change only Value.
        /// </summary>
        public PropertySpec Property { get; private set; }
        /// <summary>
        /// GetValue handlers fill this in; for SetValue it carries the new value.
        /// </summary>
        public object Value { get; set; }
    }

    public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);

    /// <summary>
    /// The specs of a bag, found by name.
    /// </summary>
    public class PropertySpecCollection : IEnumerable<PropertySpec>
    {
        /// <summary>
        /// Names are not kept unique: Add accepts duplicates, and the bag then builds one
        /// descriptor per entry.
        /// </summary>
        private readonly List<PropertySpec> m_specs = new List<PropertySpec>();

        public int Count { get { return m_specs.Count; } }
        public PropertySpec this[int index] { get { return m_specs[index]; } }
        public void Add(PropertySpec spec) { m_specs.Add(spec); }
        public void Clear() { m_specs.Clear(); }
        /// <summary>
        /// Names are compared with ordinal string equality, so names that differ only in case count
        /// as different.
        /// </summary>
        public bool Contains(string name) { return m_specs.Exists(s => s.Name == name); }
        /// <summary>
        /// Removes every spec with this name, not just the first one, and does nothing when none
        /// matches.
        /// </summary>
        public void Remove(string name) { m_specs.RemoveAll(s => s.Name == name); }
        public IEnumerator<PropertySpec> GetEnumerator() { return m_specs.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_specs.GetEnumerator(); }
    }

    /// <summary>
    /// An object whose properties are the specs in Properties: a PropertyGrid shows them, and
    /// reads and writes their values through the GetValue and SetValue events.
    /// </summary>
    public class PropertyBag : ICustomTypeDescriptor
    {
        /// <summary>
        /// Created once and never replaced, so callers always add and remove specs through
        /// Properties on this same collection.
        /// </summary>
        private readonly PropertySpecCollection m_properties = new PropertySpecCollection();

        public PropertySpecCollection Properties { get { return m_properties; } }

        /// <summary>
        /// With no GetValue handler, every property reads as null; with no SetValue handler, writes
        /// are dropped.
        /// </summary>
        public event PropertySpecEventHandler GetValue;
        public event PropertySpecEventHandler SetValue;

        /// <summary>
        /// Handlers run in subscription order on the same args object, so a later handler can
        /// overwrite the Value that an earlier one set.
        /// </summary>
        protected virtual void OnGetValue(PropertySpecEventArgs e)
        {
            if (GetValue != null)
                GetValue(this, e);
        }

        protected virtual void OnSetValue(PropertySpecEventArgs e)
        {
            if (SetValue != null)
                SetValue(this, e);
        }

        /// <summary>
        /// Stands for one spec in the grid; it holds the bag rather than any value, so every read
        /// or write goes back through the bag's events.
        /// </summary>
        private class PropertySpecDescriptor : PropertyDescriptor
        {
            private readonly PropertyBag m_bag;
            private readonly PropertySpec m_spec;

            public PropertySpecDescriptor(PropertySpec spec, PropertyBag bag, Attribute[] attributes)
                : base(spec.Name, attributes)
            {
                m_bag = bag;
                m_spec = spec;
            }

            public override Type ComponentType { get { return m_bag.GetType(); } }
            /// <summary>
            /// A property is read-only only when its attributes include ReadOnlyAttribute.Yes, for
            /// example one supplied through spec.Attributes.
            /// </summary>
            public override bool IsReadOnly { get { return Attributes.Matches(ReadOnlyAttribute.Yes); } }
            public override Type PropertyType { get { return Type.GetType(m_spec.TypeName); } }
            /// <summary>
            /// Example: with DefaultValue 5, a current value of 5 gives false and 7 gives true; the
            /// comparison uses the default's Equals, so a boxed int default of 5 compared with a
            /// long 5 counts as different.
            /// </summary>
            public override bool CanResetValue(object component) { return m_spec.DefaultValue != null && !m_spec.DefaultValue.Equals(GetValue(component)); }
            public override void ResetValue(object component) { SetValue(component, m_spec.DefaultValue); }
            /// <summary>
            /// Serialization follows reset: a value is reported as worth saving exactly when it
            /// differs from a non-null default.
            /// </summary>
            public override bool ShouldSerializeValue(object component) { return CanResetValue(component); }

            public override object GetValue(object component)
            {
                // Value starts as null and stays null unless a handler sets it.
                PropertySpecEventArgs e = new PropertySpecEventArgs(m_spec, null);
                m_bag.OnGetValue(e);
                return e.Value;
            }

            public override void SetValue(object component, object value)
            {
                m_bag.OnSetValue(new PropertySpecEventArgs(m_spec, value));
            }
        }

        /// <summary>
        /// Rebuilt on every call, so specs added or changed since the previous call appear the next
        /// time the grid asks; the attributes argument is not used to filter the result.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            foreach (PropertySpec spec in m_properties)
            {
                List<Attribute> attrs = new List<Attribute>();
                // Only non-null metadata becomes an attribute; spec.Attributes is appended last,
                // after the attributes made from the other fields.
                if (spec.Category != null)
                    attrs.Add(new CategoryAttribute(spec.Category));
                if (spec.Description != null)
                    attrs.Add(new DescriptionAttribute(spec.Description));
                // The editor is registered under UITypeEditor, the editor base type that a
                // PropertyGrid asks for when it opens a drop-down or dialog editor.
                if (spec.EditorTypeName != null)
                    attrs.Add(new EditorAttribute(spec.EditorTypeName, typeof(UITypeEditor)));
                if (spec.ConverterTypeName != null)
                    attrs.Add(new TypeConverterAttribute(spec.ConverterTypeName));
                if (spec.Attributes != null)
                    attrs.AddRange(spec.Attributes);
                props.Add(new PropertySpecDescriptor(spec, this, attrs.ToArray()));
            }
            return new PropertyDescriptorCollection(props.ToArray());
        }

        /// <summary>
        /// The parameterless form passes an empty filter, which gives the same result as any other
        /// filter here.
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]); }
        /// <summary>
        /// These members pass true for noCustomTypeDesc, which asks TypeDescriptor for the class's
        /// own metadata and keeps it from calling back into this descriptor.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        /// <summary>
        /// Null means the bag names no default property.
        /// </summary>
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        /// <summary>
        /// The bag itself is the owner, so the component passed to each descriptor's GetValue and
        /// SetValue is this bag.
        /// </summary>
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }
}
