/*
 * A WPF validation rule for an install folder path. Validate first checks that the value is a
 * string the path API accepts. When PreventInstallOnExisting is set, it then compares the path
 * against each previous product install folder held on the bootstrapper model, using
 * IsFolderTheSame. The first match returns a failing result carrying that product's localized
 * message.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Controls;
using MainUtils;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
	/// <summary>
	/// Validates an install folder and rejects folders that already hold an installed product.
	/// </summary>
	public class DirectoryValidationRule : ValidationRule
	{
		/// <summary>
		/// When false, Validate stops after the string and path check and never reads the previous
		/// install folders.
		/// </summary>
		public bool PreventInstallOnExisting { get; set; }

		/// <summary>
		/// When true, "temp" is appended to each previous install folder before comparing, so
		/// C:\OM\temp is rejected rather than C:\OM.
		/// </summary>
		public bool TempFolder { get; set; }

		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			var path = string.Empty;

			try
			{
				path = (string)value;
				// The result is discarded; the call matters only for any exception it throws,
				// which, like a failed cast of a non-string value, becomes "Invalid path".
				Path.IsPathRooted(path);
			}
			catch
			{
				return new ValidationResult(false, _("Invalid path"));
			}

			if (PreventInstallOnExisting)
			{
				// DirectoryInfo inside IsFolderTheSame can throw on a malformed path, so any such
				// exception is reported as "Invalid path" rather than escaping the binding.
				try
				{
				if (IsFolderTheSame(path, MontajBootstrapper.Model.PreviousOMInstallFolder))
				{
					return new ValidationResult(false, _("Oasis montaj is already installed in this folder."));
				}

				if (IsFolderTheSame(path, MontajBootstrapper.Model.PreviousOMEduInstallFolder))
				{
					return new ValidationResult(false, _("Oasis montaj - Educational is already installed in this folder."));
				}

				if (IsFolderTheSame(path, MontajBootstrapper.Model.PreviousOMTargetInstallFolder))
				{
					return new ValidationResult(false, _("Target is already installed in this folder."));
				}

				if (IsFolderTheSame(path, MontajBootstrapper.Model.PreviousOMViewerInstallFolder))
				{
					return new ValidationResult(false, _("Oasis montaj Viewer is already installed in this folder."));
				}

				if (IsFolderTheSame(path, MontajBootstrapper.Model.PreviousTFAInstallFolder))
				{
					return new ValidationResult(false, _("Extensions for ArcGIS is already installed in this folder."));
				}

				if (IsFolderTheSame(path, MontajBootstrapper.Model.PreviousPFAInstallFolder))
				{
					return new ValidationResult(false, _("Plug-in for ArcGIS is already installed in this folder."));
				}

				if (IsFolderTheSame(path, MontajBootstrapper.Model.PreviousMapInfoInstallFolder))
				{
					return new ValidationResult(false, _("Plug-in for MapInfo is already installed in this folder."));
				}
				}
				catch
				{
					return new ValidationResult(false, _("Invalid path"));
				}
			}

			return new ValidationResult(true, null);
		}

		private bool IsFolderTheSame(string requested, string existing)
		{
			if (string.IsNullOrEmpty(existing) || string.IsNullOrEmpty(requested))
			{
				return false;
			}

			var requestedFolder = new DirectoryInfo(requested);

			if (TempFolder)
			{
				existing = Path.Combine(existing, "temp");
			}

			var existingFolder = new DirectoryInfo(existing);
			// Both paths are resolved to full form, trailing separators are trimmed and case is
			// ignored, so "C:\Apps\OM\" and "c:\apps\om" compare equal.
			var requestedPath = requestedFolder.FullName.TrimEnd(Path.DirectorySeparatorChar);

			return requestedPath.Equals(existingFolder.FullName.TrimEnd(Path.DirectorySeparatorChar), StringComparison.InvariantCultureIgnoreCase);
		}

		private static string _(string str)
		{
			return LanguageUtilities.GetStringFromResource(str);
		}

		private static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}
	}
}
