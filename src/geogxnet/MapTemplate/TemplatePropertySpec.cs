/*
 * A property specification for template properties that forwards every constructor unchanged to
 * PropertySpec. It adds one settable object, AltDisplayValue, for values that cannot be shown as a
 * string.
 */
using System;
using Ixritra.PropertyHelpers;

namespace Ixritra.GX.MapTemplate
{
	/// <summary>
	/// Only AltDisplayValue is new; naming, typing, category, description, default, editor and
	/// converter handling all come from the base type.
	/// </summary>
	class TemplatePropertySpec : PropertySpec
	{
		/// <summary>
		/// The constructors come in pairs that differ only in whether the property type is given as
		/// a string or as a Type.
		/// </summary>
		public TemplatePropertySpec(string name, string type)
			: base(name, type)
		{
		}

		public TemplatePropertySpec(string name, Type type)
			: base(name, type)
		{
		}

		/// <summary>
		/// Each longer overload adds one more base argument in the order category, description,
		/// default value.
		/// </summary>
		public TemplatePropertySpec(string name, string type, string category)
			: base(name, type, category)
		{
		}

		public TemplatePropertySpec(string name, Type type, string category)
			: base(name, type, category)
		{
		}

		public TemplatePropertySpec(string name, string type, string category, string description)
			: base(name, type, category, description)
		{
		}

		public TemplatePropertySpec(string name, Type type, string category, string description)
			: base(name, type, category, description)
		{
		}

		public TemplatePropertySpec(string name, string type, string category, string description, object defaultValue)
			: base(name, type, category, description, defaultValue)
		{
		}

		public TemplatePropertySpec(string name, Type type, string category, string description, object defaultValue)
			: base(name, type, category, description, defaultValue)
		{
		}

		/// <summary>
		/// The seven-argument overloads cover all eight mixes of string or Type for property type,
		/// editor and type converter.
		/// </summary>
		public TemplatePropertySpec(string name, string type, string category, string description, object defaultValue, string editor, string typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		public TemplatePropertySpec(string name, Type type, string category, string description, object defaultValue, string editor, string typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		public TemplatePropertySpec(string name, string type, string category, string description, object defaultValue, Type editor, string typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		public TemplatePropertySpec(string name, Type type, string category, string description, object defaultValue, Type editor, string typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		public TemplatePropertySpec(string name, string type, string category, string description, object defaultValue, string editor, Type typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		public TemplatePropertySpec(string name, Type type, string category, string description, object defaultValue, string editor, Type typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		public TemplatePropertySpec(string name, string type, string category, string description, object defaultValue, Type editor, Type typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		/// <summary>
		/// AltDisplayValue is never set by any constructor, so it starts as null until a caller
		/// assigns it.
		/// </summary>
		public TemplatePropertySpec(string name, Type type, string category, string description, object defaultValue, Type editor, Type typeConverter)
			: base(name, type, category, description, defaultValue, editor, typeConverter)
		{
		}

		/// <summary>
		/// Alternate value storage for things that cannot be displayed as a string
		/// </summary>
		public object AltDisplayValue { get; set; }
	}
}
