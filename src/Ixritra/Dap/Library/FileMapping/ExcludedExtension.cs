using System;
using System.Collections.Generic;

namespace Ixritra.Dap.Library.FileMapping
{
	/// <summary>
	/// This class represents an associated extension 
	/// </summary>
	public class ExcludedExtension
	{
		/// <summary>
		/// The associating extension
		/// </summary>
		protected string m_strExtension;

		/// <summary>
		/// SortedList of extensions that should be excluded when a file/directory with this extension is found
		/// </summary>
		protected SortedList<string, Extension> m_oExtensionList;

		/// <summary>
		/// Read-only public attribute for the extension associating these extensions
		/// </summary>
		public string Extension
		{
			get
			{
				return m_strExtension;
			}
		}

		/// <summary>
		/// Read-only public attribute for the count of associated extensions
		/// </summary>
		public int Count
		{
			get
			{
				return m_oExtensionList.Count;
			}
		}

		/// <summary>
		/// Read-only public attribure for the list of associated extensions
		/// </summary>
        public SortedList<string, Extension> ExtensionList
		{
			get
			{
				return m_oExtensionList;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strExtension">extension associating these extensions</param>
		/// <param name="oExtension">first associated extension</param>
		public ExcludedExtension(string strExtension, Extension oExtension)
		{
			if (strExtension == null) throw new ArgumentNullException("strExtension");
			if (oExtension == null) throw new ArgumentNullException("oExtension");
		
			// create new list
			m_oExtensionList = new SortedList<string, Extension>(StringComparer.CurrentCultureIgnoreCase);
			
			m_strExtension = strExtension;

			// add first extension to list
			m_oExtensionList.Add(oExtension.Ext, oExtension);
		}

		/// <summary>
		/// Method called to add an associated extension to this set
		/// </summary>
		/// <param name="oExtension">the extension to add</param>
		public void Add(Extension oExtension)
		{
			if (oExtension == null) throw new ArgumentNullException("oExtension");

			m_oExtensionList.Add(oExtension.Ext, oExtension);
		}

		/// <summary>
		/// Method called to remove an associated extension to this set
		/// </summary>
		/// <param name="strExtension">the extension to remove</param>
		public void Remove(string strExtension)
		{
			// Removing an extension that is not present does nothing; only a null or empty key
			// throws.
			if (string.IsNullOrEmpty(strExtension)) throw new ArgumentNullException("strExtension");

			if (m_oExtensionList.ContainsKey(strExtension))
				m_oExtensionList.Remove(strExtension);
		}

		/// <summary>
		/// Checks whether an extension is in this set
		/// </summary>
		/// <param name="strExtension">the extension to look for</param>
		/// <returns>true if the extension is in this set</returns>
		public bool Contains(string strExtension)
		{
			if (string.IsNullOrEmpty(strExtension)) throw new ArgumentNullException("strExtension");

			if (m_oExtensionList.ContainsKey(strExtension))
				return true;
			return false;
		}

		/// <summary>
		/// This method checks for the existence of each extension by prepending the file name with the extension and testing for existence
		/// </summary>
		/// <param name="strName">the file name to test</param>
		/// <returns>
		/// true if none of the associated files exist
		/// false if any of the associated files exist
		/// </returns>
		public bool IsValidFile(string strName)
		{
			bool bRet = true;
			if (strName == null) throw new ArgumentNullException("strName");

			string strTestFile;
			foreach (Extension oExtension in m_oExtensionList.Values)
			{
				strTestFile = System.IO.Path.ChangeExtension(strName, oExtension.Ext);
				if (System.IO.File.Exists(strTestFile))
				{
					bRet = false;
					break;
				}
			}
			return bRet;
		}

		/// <summary>
		/// This method checks for the existence of each extension by prepending the directory name with the extension and testing for existence
		/// </summary>
		/// <param name="strName">the directory name to test</param>
		/// <returns>
		/// true if none of the associated directories (and their files) exist
		/// false if any of the associated directories (and files) exist
		/// </returns>
		public bool IsValidDirectory(string strName)
		{
			bool bRet = true;
			if (strName == null) throw new ArgumentNullException("strName");

			string strTestFile;
			foreach (Extension oExtension in m_oExtensionList.Values)
			{
				// This tests File.Exists, so a sibling that is a directory does not mark the name
				// as invalid.
				strTestFile = System.IO.Path.ChangeExtension(strName, oExtension.Ext);
				if (System.IO.File.Exists(strTestFile))
				{
					bRet = false;
					break;
				}
			}
			return bRet;
		}
	}
}
