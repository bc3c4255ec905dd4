/*
 * Holds the element and attribute names used when database connection settings are written to and
 * read from XML.
 */
using System;
using System.Xml;

namespace Ixritra.SQL.Database
{
    internal static class Xml
    {
        public static class Tag
        {
            public static string Database = "database";
        }

        public static class Attribute
        {
            public static string Name = "name";
            public static string Type = "type";

            // Database
            public static string User = "user";
            public static string Password = "password";
            public static string Server = "server";
        }
    }
}
