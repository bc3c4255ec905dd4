/*
 * Reads string-valued attributes placed on enum members. The catalog code uses FilesName and
 * CatalogName on a catalog type to get its default resource and catalog file names.
 */
using System;
using System.Reflection;

namespace Ixritra.ResMan.Catalog
{
    public static class EnumHelper
    {
        /// <summary>
        /// Finds the enum member by its ToString name through reflection and returns its first
        /// attribute of type T, or null when the member has none.
        /// </summary>
        public static T GetAttributeOfType<T>(this Enum enumVal) where T : System.Attribute
        {
            var type = enumVal.GetType();
            var memInfo = type.GetMember(enumVal.ToString());
            var attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
            return (attributes.Length > 0) ? (T)attributes[0] : null;
        }
    }

    public sealed class FilesName : Attribute
    {
        private readonly string value;

        public FilesName(string value)
        {
            this.value = value;
        }

        public string Value
        {
            get { return value; }
        }
    }

    public sealed class CatalogName : Attribute
    {
        private readonly string value;

        public CatalogName(string value)
        {
            this.value = value;
        }

        public string Value
        {
            get { return value; }
        }
    }
    public sealed class ResourceFileFolder : Attribute
    {
        private readonly string value;

        public ResourceFileFolder(string value)
        {
            this.value = value;
        }

        public string Value
        {
            get { return value; }
        }
    }
}
