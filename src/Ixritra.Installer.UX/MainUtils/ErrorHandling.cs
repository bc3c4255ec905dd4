/*
 * Scans an installer package log for failure information and bundles the findings into an Errors
 * result. GetErrorFromLog looks up the log path in Engine.StringVariables, choosing the update or
 * main package key, and passes it to ExtractErrorsFromLog. That method reads the file line by line
 * and tests each line against three patterns in a fixed order. Only the first matching pattern
 * decides what happens to a line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace MainUtils {
	/// <summary>
	/// Result of one log scan. MainLogFile is the bundle log; IxritraLogFile is the package log
	/// that was scanned.
	/// </summary>
	public class Errors {
		private string mainErrorCode;
		private SortedSet<string> errorCodes;
		private string mainLogFile;
		private string ixritraLogFile;
		private string installResourcesErrorFile;

		public Errors(string mainErrorCode, SortedSet<string> errorCodes, string mainLogFile, string ixritraLogFile, string resourcesErrorFile) {
			this.mainErrorCode = mainErrorCode;
			this.errorCodes = errorCodes;
			this.mainLogFile = mainLogFile;
			this.ixritraLogFile = ixritraLogFile;
			this.installResourcesErrorFile = resourcesErrorFile;
		}

		public string MainErrorCode { get { return this.mainErrorCode; } }
		public SortedSet<string> ErrorCodes { get { return this.errorCodes; } }
		public string MainLogFile { get { return this.mainLogFile; } }
		public string IxritraLogFile { get { return this.ixritraLogFile; } }
		public string InstallResourcesErrorFile { get { return this.installResourcesErrorFile; } }
	}

	public static class ErrorHandling {
		private static string MainPackageLog = "IxritraPackage";
		private static string UpgradePackageLog = "IxritraUpdatePackage";
		private static string[] ErrorsToIgnore = new string[] { "2835", "2726" };

		public static Errors GetErrorFromLog(bool isPatch) {
			// For example, isPatch true gives the key "WixBundleLog_IxritraUpdatePackage".
			string idx = string.Format("WixBundleLog_{0}", isPatch ? UpgradePackageLog : MainPackageLog);
			if (Engine.StringVariables.Contains(idx)) {
				string file = Engine.StringVariables[idx];
				return ExtractErrorsFromLog(file);
			}
			// Returns null when the engine has no log variable for that package, so callers must
			// check for null.
			return null;

		}

		private static Errors ExtractErrorsFromLog(string logFile) {
			string mainErrorCode = string.Empty;
			// A SortedSet drops identical lines and keeps them in string order rather than log
			// order.
			SortedSet<string> errorCodes = new SortedSet<string>();
			// This only builds a path in the temp folder; the file's existence is never checked.
			string resourcesErrorFile = Path.Combine(Path.GetTempPath(), "InstallResources.error");
			// A missing log still yields a result, with an empty main code and no error lines.
			if (File.Exists(logFile)) {
				Regex regularExpression1 = new Regex(@"MainEngineThread is returning (\d{1,4})", RegexOptions.IgnoreCase);
				Regex regularExpression2 = new Regex(@"^CustomAction", RegexOptions.IgnoreCase);
				Regex regularExpression3 = new Regex(@"error (\d{1,4})", RegexOptions.IgnoreCase);

				using (StreamReader sr = new StreamReader(logFile)) {
					string line = string.Empty;
					while ((line = sr.ReadLine()) != null) {
						Match match = regularExpression1.Match(line);
						if (match.Success) {
							// This stores the whole matched phrase, such as "MainEngineThread is
							// returning 5", not just the digits, and a later match overwrites an
							// earlier one.
							mainErrorCode = match.Value;
						} else {
							match = regularExpression2.Match(line);
							if (match.Success) {
								// CustomAction lines never reach the generic error test, so they
								// are kept only when they contain the case-sensitive text "error
								// code".
								if (line.Contains("error code")) {
									errorCodes.Add(line);
								}
							} else {
								match = regularExpression3.Match(line);
								if (match.Success &&
										!ErrorsToIgnore.Any(match.Value.Contains)) {
									errorCodes.Add(line);
								}
							}
						}
					}
				}
			}
			return new Errors(mainErrorCode, errorCodes, Engine.StringVariables["WixBundleLog"], logFile, resourcesErrorFile);
		}
	}
}
