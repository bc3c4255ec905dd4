// The COM default interface of GeochemExtension, the one ArcMap sees: the extension's start and
// stop, the document signals ArcMap sends, and what its commands call.
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;

namespace GeoGeochem
{
    [ComVisible(true)]
    public interface IGeochemExtension
    {
        void Startup(ref object initializationData);
        void Shutdown();
        void SignalNewDocument();
        void SignalOpenDocument();
        void SignalCloseDocument();
        void SignalLoaded();
        void SignalTableOrFeatureSelectionChanged();
        bool ImportEnable { get; }
        IPropertySet Properties { set; }
        void SetObject(object myobject, string command);
        void SetActiveView(System.Windows.Forms.Form newform);
        void UpdateDataSourceTOCControl(string command, Ixritra.Geochemistry.Objects.Survey survey);
        void AddDataSourceEvent();
    }
}
