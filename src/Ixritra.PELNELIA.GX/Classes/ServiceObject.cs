/*
 * Holds a server's settings in ServerConfiguration and saves them to a file or loads them back. A
 * ServerConfiguration is built from plain arguments, from the server's data contract, or by
 * BinaryFormatter through its ISerializable constructor. ServerConfigurationSerializer writes it
 * with BinaryFormatter and reads it back. While reading, a private binder limits which types the
 * stream may create, and any failure inside the read returns null. ExtractionPermissionException
 * is a memberless exception type.
 */
using System;
using Ixritra.DAP.API.DataContracts;

namespace Ixritra.PELNELIA.GX.Classes
{
    /// <summary>
    /// Adds no members; only its type tells it apart from other exceptions.
    /// </summary>
    public class ExtractionPermissionException : Exception
    {
        
    }

   /// <summary>
   /// Because it implements ISerializable, BinaryFormatter calls GetObjectData and the
   /// SerializationInfo constructor below rather than copying fields itself.
   /// </summary>
   [Serializable]
    public class ServerConfiguration : System.Runtime.Serialization.ISerializable
    {
        public string ServerName { get; private set; }
        public bool IsSecure { get; private set; }
        public bool UseBingMapsForBrowserMap { get; private set; }
        public BoundingBox AreaOfInterest { get; private set; }
        /// <summary>
        /// Region name to bounding box; declared as IDictionary, but every constructor stores a
        /// Dictionary, which the deserialization constructor casts back to.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, BoundingBox> RegionsList { get; private set; }
        public int MajorVersion { get; private set; }
        public int MinorVersion { get; private set; }

        public ServerConfiguration(
            string serverName, bool isSecure, bool useBing, BoundingBox aoi, System.Collections.Generic.Dictionary<string, BoundingBox> regionsList,
            int majorVersion, int minorVersion
            )
        {
            ServerName = serverName;
            IsSecure = isSecure;
            UseBingMapsForBrowserMap = useBing;
            AreaOfInterest = aoi;
            RegionsList = regionsList;
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
        }

        /// <summary>
        /// Copies the data contract and wraps each bounding box in a new BoundingBox;
        /// Dictionary.Add throws if two regions share a name, and a null Regions list throws in the
        /// foreach.
        /// </summary>
        public ServerConfiguration(Ixritra.DAP.API.DataContracts.ServerConfiguration config)
        {
            ServerName = config.Name;
            IsSecure = config.IsSecure;
            UseBingMapsForBrowserMap = config.UseBingMapsForBrowserMap;
            AreaOfInterest = new BoundingBox(config.AreaOfInterest);
            System.Collections.Generic.Dictionary<string, BoundingBox> regionsList = new System.Collections.Generic.Dictionary<string, BoundingBox>();
            foreach (var region in config.Regions)
            {
                regionsList.Add(region.Name, new BoundingBox(region.BoundingBox));
            }
            RegionsList = regionsList;
            MajorVersion = config.MajorVersion;
            MinorVersion = config.MinorVersion;
        }

        #region Added for ISerializable
        /// <summary>
        /// The keys and types read here must match those that GetObjectData writes; a missing key
        /// makes GetValue throw SerializationException.
        /// </summary>
        public ServerConfiguration(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            ServerName = (string)info.GetValue("ServerName", typeof(string));
            IsSecure = (bool)info.GetValue("IsSecure", typeof(bool));
            UseBingMapsForBrowserMap = (bool)info.GetValue("UseBingMapsForBrowserMap", typeof(bool));
            AreaOfInterest = (BoundingBox)info.GetValue("AreaOfInterest", typeof(BoundingBox));
            RegionsList = (System.Collections.Generic.Dictionary<string, BoundingBox>)info.GetValue("RegionsList", typeof(System.Collections.Generic.Dictionary<string, BoundingBox>));
            MajorVersion = (int)info.GetValue("MajorVersion", typeof(int));
            MinorVersion = (int)info.GetValue("MinorVersion", typeof(int));
        }

        /// <summary>
        /// Writes all seven properties under the keys that the deserialization constructor reads.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext ctxt)
        {
            info.AddValue("ServerName", (ServerName));
            info.AddValue("IsSecure", IsSecure);
            info.AddValue("UseBingMapsForBrowserMap", UseBingMapsForBrowserMap);
            info.AddValue("AreaOfInterest", AreaOfInterest);
            info.AddValue("RegionsList", RegionsList);
            info.AddValue("MajorVersion", MajorVersion);
            info.AddValue("MinorVersion", MinorVersion);
        }
        #endregion
    }

    public static class ServerConfigurationSerializer
    {
        public static void Serialize(this ServerConfiguration config, string filename)
        {
            System.IO.Stream File = System.IO.File.Open(filename, System.IO.FileMode.Create);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(File, config);
            File.Close();
        }

        public static ServerConfiguration Deserialize(string filename)
        {
            // Opened outside the try, so a missing file throws to the caller instead of producing
            // null.
            System.IO.FileStream file = System.IO.File.Open(filename, System.IO.FileMode.Open);
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder is consulted for every type named in the stream, so only types that
                // IsAllowed accepts can be created.
                bf.Binder = new ConfigurationBinder();
                var conf = (ServerConfiguration)bf.Deserialize(file);

                return conf;
            }
            catch
            {
                // Binder rejections, cast failures and corrupt data all end here as null; the
                // finally block still closes the file.
                return null;
            }
            finally
            {
                file.Close();
            }
        }

        private sealed class ConfigurationBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set to false, a name that cannot be resolved gives null and
                // falls through to the exception below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && IsAllowed(type))
                {
                    return type;
                }
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in configuration file: " + typeName);
            }

            /// <summary>
            /// Checks recursively: an array by its element type, then each generic argument, then
            /// the type itself. Example: Dictionary&lt;string,int&gt; passes because string and int
            /// are allowed, the type comes from the core library's System.Collections.Generic, and
            /// its definition name is Dictionary`2; List&lt;string&gt; fails the final name check.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsPrimitive || type == typeof(string))
                {
                    return true;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                // Types from the assembly that declares ServerConfiguration are accepted, once
                // their generic arguments pass.
                if (type.Assembly == typeof(ServerConfiguration).Assembly)
                {
                    return true;
                }
                // Any other type must come from the assembly that defines Dictionary and lie in
                // System.Collections.Generic.
                if (type.Assembly != typeof(System.Collections.Generic.Dictionary<,>).Assembly || type.Namespace != "System.Collections.Generic")
                {
                    return false;
                }
                // For a generic type, the definition name with its arity suffix, such as `2, is
                // compared, so any closed form matches.
                string name = type.IsGenericType ? type.GetGenericTypeDefinition().Name : type.Name;
                // Besides Dictionary, this admits its entry type and the comparer types that its
                // serialized form can name.
                return name == "Dictionary`2" || name == "KeyValuePair`2" || name == "GenericEqualityComparer`1" || name == "NonRandomizedStringEqualityComparer";
            }
        }
    }
}
