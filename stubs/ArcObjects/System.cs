// Stands in for ArcObjects' esriSystem library, the runtime binding (ESRI.ArcGIS.RuntimeManager,
// ProductCode), ADF.COMSupport and stdole: the members the suite calls. The licence objects refuse,
// as a licence server does when no licence can be had.
using System;
using System.Collections.Generic;

namespace ESRI.ArcGIS
{
    public enum ProductCode { Engine = 0, Desktop = 1, Server = 2, EngineOrDesktop = 3 }

    public class RuntimeInfo
    {
        public ProductCode Product { get; set; }
        public string Version { get; set; }
        public string Path { get; set; }
    }

    /// <summary>No ArcGIS runtime is installed here: none is active and none binds.</summary>
    public static class RuntimeManager
    {
        public static RuntimeInfo ActiveRuntime { get { return null; } }

        public static bool Bind(ProductCode code)
        {
            return false;
        }
    }
}

namespace ESRI.ArcGIS.ADF.COMSupport
{
    public static class AOUninitialize
    {
        /// <summary>
        /// Empty in this stub, while ADF's AOUninitialize.Shutdown releases the ArcObjects COM
        /// objects still held before the process ends.
        /// </summary>
        public static void Shutdown()
        {
        }
    }
}

namespace stdole
{
    public interface IPictureDisp
    {
        int Handle { get; }
    }
}

namespace ESRI.ArcGIS.esriSystem
{
    public enum esriLicenseProductCode
    {
        esriLicenseProductCodeEngine = 10,
        esriLicenseProductCodeEngineGeoDB = 20,
        esriLicenseProductCodeArcServer = 30,
        esriLicenseProductCodeBasic = 40,
        esriLicenseProductCodeStandard = 50,
        esriLicenseProductCodeAdvanced = 60
    }

    public enum esriLicenseStatus
    {
        esriLicenseAvailable = 10,
        esriLicenseNotLicensed = 20,
        esriLicenseUnavailable = 30,
        esriLicenseFailure = 40,
        esriLicenseAlreadyInitialized = 50,
        esriLicenseNotInitialized = 60,
        esriLicenseCheckedOut = 70,
        esriLicenseCheckedIn = 80
    }

    public enum esriUnits { esriUnknownUnits = 0, esriInches = 1, esriFeet = 3, esriMeters = 9, esriDecimalDegrees = 10 }

    public interface IAoInitialize
    {
        esriLicenseStatus IsProductCodeAvailable(esriLicenseProductCode productCode);
        esriLicenseStatus Initialize(esriLicenseProductCode productCode);
        esriLicenseProductCode InitializedProduct();
        void Shutdown();
    }

    /// <summary>The licence manager: no licence is available here, so every request is refused.</summary>
    public class AoInitialize : IAoInitialize
    {
        public virtual esriLicenseStatus IsProductCodeAvailable(esriLicenseProductCode productCode)
        {
            // Gives esriLicenseNotLicensed for any product code, while the real licence manager
            // gives esriLicenseAvailable for a product it can check out, so code that waits for
            // Available never finds a product here.
            return esriLicenseStatus.esriLicenseNotLicensed;
        }

        public virtual esriLicenseStatus Initialize(esriLicenseProductCode productCode)
        {
            return esriLicenseStatus.esriLicenseNotLicensed;
        }

        public virtual esriLicenseProductCode InitializedProduct()
        {
            // Gives 0, which names no member of esriLicenseProductCode, while the real manager
            // gives the product that a successful Initialize checked out; since Initialize never
            // succeeds in this stub, no product can come back.
            return 0;
        }

        public virtual void Shutdown()
        {
        }
    }

    public class AoInitializeClass : AoInitialize
    {
    }

    public interface IUID
    {
        object Value { get; set; }
        int SubType { get; set; }
    }

    public class UID : IUID
    {
        public object Value { get; set; }
        public int SubType { get; set; }
    }

    public class UIDClass : UID
    {
    }

    public interface IPropertySet
    {
        int Count { get; }
        void SetProperty(string name, object value);
        object GetProperty(string name);
        void GetAllProperties(out object names, out object values);
    }

    /// <summary>A name/value store; names compare without regard to case.</summary>
    public class PropertySet : IPropertySet
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> order = new List<string>();

        public int Count { get { return values.Count; } }

        public void SetProperty(string name, object value)
        {
            if (!values.ContainsKey(name))
                order.Add(name);
            values[name] = value;
        }

        public object GetProperty(string name)
        {
            object value;
            if (!values.TryGetValue(name, out value))
                throw new System.Runtime.InteropServices.COMException("Property not found: " + name);
            return value;
        }

        public void GetAllProperties(out object names, out object values)
        {
            names = order.ToArray();
            List<object> v = new List<object>();
            foreach (string n in order)
                v.Add(this.values[n]);
            values = v.ToArray();
        }
    }

    public class PropertySetClass : PropertySet
    {
    }

    public interface IName
    {
        string NameString { get; set; }
        object Open();
    }

    public interface IArray
    {
        int Count { get; }
        object get_Element(int index);
        void Add(object unk);
    }

    public class Array : IArray
    {
        private readonly List<object> items = new List<object>();
        public int Count { get { return items.Count; } }
        public object get_Element(int index) { return items[index]; }
        public void Add(object unk) { items.Add(unk); }
    }

    public interface IStream
    {
    }

    public interface ITrackCancel
    {
        bool Continue();
    }
}
