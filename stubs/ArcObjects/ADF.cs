// Stands in for ArcObjects' ADF (ESRI.ArcGIS.ADF.BaseClasses.BaseCommand, the component category
// registration helpers of ESRI.ArcGIS.ADF.CATIDs), SystemUI and Framework: what the suite's
// commands and controls call. Registration is kept in memory (there is no COM registry here).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ESRI.ArcGIS.SystemUI
{
    public enum esriCommandStyles { esriCommandStyleTextOnly = 1, esriCommandStyleIconOnly = 2, esriCommandStyleIconAndText = 3, esriCommandStyleMenuBar = 4 }
    public enum esriTipStyle { esriTipStyleSolid = 0, esriTipStyleTransparent = 1 }

    public interface ICommand
    {
        int Bitmap { get; }
        string Caption { get; }
        string Category { get; }
        bool Checked { get; }
        bool Enabled { get; }
        int HelpContextID { get; }
        string HelpFile { get; }
        string Message { get; }
        string Name { get; }
        string Tooltip { get; }
        void OnClick();
        void OnCreate(object hook);
    }

    public interface ITool
    {
        int Cursor { get; }
        bool Deactivate();
    }

    public interface IOperationStack
    {
        int Count { get; }
    }
}

namespace ESRI.ArcGIS.Framework
{
    public partial interface IApplication
    {
        string Name { get; }
        string Caption { get; set; }
        int hWnd { get; }
    }
}

namespace ESRI.ArcGIS.ADF.BaseClasses
{
    /// <summary>
    /// Base of a host command: holds the caption, category, message, tool tip, name and enabled
    /// flag that the host reads, and the create/click calls it makes.
    /// </summary>
    public abstract class BaseCommand : ESRI.ArcGIS.SystemUI.ICommand
    {
        protected Bitmap m_bitmap;
        protected string m_caption;
        protected string m_category;
        protected bool m_checked;
        protected bool m_enabled = true;
        protected string m_helpFile;
        protected int m_helpID;
        protected string m_message;
        protected string m_name;
        protected string m_toolTip;

        protected BaseCommand()
        {
        }

        protected BaseCommand(Bitmap bitmap, string caption, string category, int helpContextId, string helpFile, string message, string name, string toolTip)
        {
            m_bitmap = bitmap;
            m_caption = caption;
            m_category = category;
            m_helpID = helpContextId;
            m_helpFile = helpFile;
            m_message = message;
            m_name = name;
            m_toolTip = toolTip;
        }

        public virtual int Bitmap { get { return m_bitmap == null ? 0 : m_bitmap.GetHbitmap().ToInt32(); } }
        public virtual string Caption { get { return m_caption; } }
        public virtual string Category { get { return m_category; } }
        public virtual bool Checked { get { return m_checked; } }
        public virtual bool Enabled { get { return m_enabled; } }
        public virtual int HelpContextID { get { return m_helpID; } }
        public virtual string HelpFile { get { return m_helpFile; } }
        public virtual string Message { get { return m_message; } }
        public virtual string Name { get { return m_name; } }
        public virtual string Tooltip { get { return m_toolTip; } }

        public abstract void OnCreate(object hook);

        public virtual void OnClick()
        {
        }
    }
}

namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>Shared store of the component category registrations made here.</summary>
    public static class CategoryRegistry
    {
        private static readonly Dictionary<string, HashSet<string>> registered = new Dictionary<string, HashSet<string>>();

        /// <summary>
        /// Registering only adds the key to the category's set, matched ignoring case, and
        /// unregistering only removes it; a key never registered is no error. The ArcObjects
        /// helpers instead write the class under the category's key in the Windows registry.
        /// </summary>
        internal static void Set(string category, string regKey, bool add)
        {
            lock (registered)
            {
                HashSet<string> keys;
                if (!registered.TryGetValue(category, out keys))
                    registered[category] = keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                if (add) keys.Add(regKey); else keys.Remove(regKey);
            }
        }
    }

    public static class MxCommands
    {
        public static void Register(string regKey) { CategoryRegistry.Set("MxCommands", regKey, true); }
        public static void Unregister(string regKey) { CategoryRegistry.Set("MxCommands", regKey, false); }
    }

    public static class MxExtension
    {
        public static void Register(string regKey) { CategoryRegistry.Set("MxExtension", regKey, true); }
        public static void Unregister(string regKey) { CategoryRegistry.Set("MxExtension", regKey, false); }
    }

    public static class GxCommands
    {
        public static void Register(string regKey) { CategoryRegistry.Set("GxCommands", regKey, true); }
        public static void Unregister(string regKey) { CategoryRegistry.Set("GxCommands", regKey, false); }
    }

    public static class GxMapContextMenuCommands
    {
        public static void Register(string regKey) { CategoryRegistry.Set("GxMapContextMenuCommands", regKey, true); }
        public static void Unregister(string regKey) { CategoryRegistry.Set("GxMapContextMenuCommands", regKey, false); }
    }

    public static class GxLayerContextMenuCommands
    {
        public static void Register(string regKey) { CategoryRegistry.Set("GxLayerContextMenuCommands", regKey, true); }
        public static void Unregister(string regKey) { CategoryRegistry.Set("GxLayerContextMenuCommands", regKey, false); }
    }
}
