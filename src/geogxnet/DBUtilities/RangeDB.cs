using System;

using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.DBUtilities
{
	/// <summary>
	/// Class illustrating a CDB example.
	/// </summary>
	[Translation("core", "GX/Database")]
	public class RangeDB
	{
		#region Translation

		static string _(string stringToBeTranslated)
		{
            return LanguageUtil.Translate(stringToBeTranslated, typeof(RangeDB));
		}

		static string _n(string stringToBeTranslated)
		{
			return stringToBeTranslated;
		}
		#endregion Translation

		/// <summary>
		/// Compute database XYRANGE and store results in project variables.
		/// </summary>
		/// <param name="strDB">The name of the database.</param>
		/// <remarks>
		/// This method computes the X bounds and the Y bounds (in coordinate system
		/// assocated with the specified database, and stored in global project-variables
		/// <c>XYRANGE.MIN_X XYRANGE.MIN_Y XYRANGE.MAX_X XYRANGE.MAX_Y</c>.
		/// lat/lon bounds are also computed from database's ipj.
		///
		/// If lat/lons are comupute, the results will be stored in GLOBAL project
		/// variables: XYRANGE.MIN_LON XYRANGE.MIN_LAT XYRANGE.MAX_LON XYRANGE.MAX_LAT.
		///
		/// If the database is not uncomputing and XY channels does not exsit, abort
		/// with error message or display error message dependent on interactive session.
		/// </remarks>
		public static void Compute(string strDB)
		{
			string name = string.Empty;
			string minX = string.Empty;
			string minY = string.Empty;
			string maxX = string.Empty;
			string maxY = string.Empty;

			CEDB ced = null;
			CDB cdb = null;
			CPJ cpj = null;

			CSYS.Progress(1);

			try
			{
				//If the database has been opened by UI
				if (Convert.ToBoolean(CEDB.iLoaded(strDB)))
				{
					// A database already open in the UI is locked through its edit handle, and the
					// finally block unlocks it before cdb is disposed.
					ced = CEDB.Load(strDB);
					cdb = ced.Lock();
				}
				else
					//open for read-only
					cdb = CDB.OpenReadOnly(strDB, "SUPER", "");

				int chanX = cdb.GetXYZChanSymb(0);
				int chanY = cdb.GetXYZChanSymb(1);

				// -1 means the channel is missing; returning here still runs the finally block and
				// clears the progress display.
				if (chanX == -1 || chanY == -1)
				{
					if (Convert.ToBoolean(CSYS.iInteractive()))
						CSYS.DisplayMessage(_n("RangeDB"),
							String.Format(_("X or Y channel does not exist in \"{0}\"."), strDB));
					else
						CSYS.Abort(String.Format(_("X or Y channel does not exist in \"{0}\"."), strDB));
					return;
				}

				//get the IPJ
				CIPJ cipj = CIPJ.Create();
				// The coordinate system is read from the X channel only.
				cdb.GetIPJ(chanX, cipj);

				//need to drop it to a sbf to get rid of the database reference
				CSBF sys = CSBF.hGetSYS();
				{
					// The serialised copy no longer refers to the open database, so it outlives
					// the handle disposed in the finally block.
					CBF f = CBF.CreateSBF(sys, "_xyrange.ipj", 1);
					cipj.Serial(f);
					f.Dispose();
				}
				sys.Dispose();

				int srcType = cipj.iSourceType();
				bool bLatlon = false;

				//check for to see if latlon. If so we can get the
				//xy range right away.
				if (srcType == 1)
				{
					bLatlon = true;
					cpj = CPJ.CreateIPJ(cipj, null);
				}
				cipj.Dispose();

				CST cstX       = CST.Create();
				CST cstY       = CST.Create();
				CST cstLonInfo = null;
				CST cstLatInfo = null;

				if (bLatlon)
				{
					cstLonInfo = CST.Create();
					cstLatInfo = CST.Create();
				}
				CVV cvvX   = CVV.Create(1, 0);
				CVV cvvY   = CVV.Create(1, 0);

				// lock the XY channels
				cdb.LockSymb(chanX, 0, -1);
				cdb.LockSymb(chanY, 0, -1);

				//loop thru all lines and compute xy range
				CSYS.ProgName(_("Scanning"), 1);

				//set up progress bar
				int progress      = 0;
				int cntSelLines   = cdb.iCountSelLines();
				int currentLineNo = cdb.FirstSelLine();

				// Stops when NextSelLine gives an invalid line; with no selected lines the loop
				// body never runs and the statistics stay empty.
				while (Convert.ToBoolean(cdb.iIsLineValid(currentLineNo)))
				{
					// The line symbol is locked just long enough to read its name for the progress
					// text.
					cdb.LockSymb(currentLineNo, 0, -1);
					cdb.IGetSymbName(currentLineNo, ref name);
					cdb.UnLockSymb(currentLineNo);
					string s = String.Format(_("Scanning line: {0}"), name);
					CSYS.ProgName(s, 0);
					CSYS.ProgUpdateL(progress, cntSelLines);
					cdb.GetChanVV(currentLineNo, chanX, cvvX);
					cdb.GetChanVV(currentLineNo, chanY, cvvY);
					// Brings Y onto X's fiducial base so the two vectors line up point for point
					// before statistics and projection.
					cvvY.ReFidVV(cvvX);
					CVV.Statistics(cstX, cvvX);
					CVV.Statistics(cstY, cvvY);

					if (bLatlon)
					{
						// Converts the X and Y vectors in place, so the XY statistics must be
						// gathered before this call.
						cpj.ConvertVV(cvvX, cvvY);
						CVV.Statistics(cstLonInfo, cvvX);
						CVV.Statistics(cstLatInfo, cvvY);
					}

					currentLineNo = cdb.NextSelLine(currentLineNo);
					progress++;
				}
				cdb.UnLockSymb(chanX);
				cdb.UnLockSymb(chanY);

				// Info codes 3 and 4 are read as minimum and maximum, and they are taken from the
				// statistics added up over all scanned lines.
				double minx = cstX.rGetInfo(3);
				double maxx = cstX.rGetInfo(4);
				double miny = cstY.rGetInfo(3);
				double maxy = cstY.rGetInfo(4);

				//save the xyrange result in the project variable
				//where db is the name of the database
				CSTR.IFormatR(minx, ref minX, 20, 10);
				CSTR.IFormatR(miny, ref minY, 20, 10);
				CSTR.IFormatR(maxx, ref maxX, 20, 10);
				CSTR.IFormatR(maxy, ref maxY, 20, 10);

				//Sets the xy range in the locale's preferred project coordinate system
				CSYS.SetString("XYRANGE", "MIN_X", minX);
				CSYS.SetString("XYRANGE", "MIN_Y", minY);
				CSYS.SetString("XYRANGE", "MAX_X", maxX);
				CSYS.SetString("XYRANGE", "MAX_Y", maxY);

				//Sets the lat/long variables if the cooridate system of the database
				//is projected
				minx = -1e32;
				maxx = -1e32;
				miny = -1e32;
				maxy = -1e32;

				if (bLatlon)
				{
					minx = cstLonInfo.rGetInfo(3);
					maxx = cstLonInfo.rGetInfo(4);
					miny = cstLatInfo.rGetInfo(3);
					maxy = cstLatInfo.rGetInfo(4);
				}
				else
				{
					// Source type 2 stores the raw XY extent as the lon/lat extent.
					if (srcType == 2)
					{
						minx = cstX.rGetInfo(3);
						maxx = cstX.rGetInfo(4);
						miny = cstY.rGetInfo(3);
						maxy = cstY.rGetInfo(4);
					}
				}
				CSTR.IFormatR(minx, ref minX, 20, 8);
				CSTR.IFormatR(miny, ref minY, 20, 8);
				CSTR.IFormatR(maxx, ref maxX, 20, 8);
				CSTR.IFormatR(maxy, ref maxY, 20, 8);

				//Sets the long lat in the globe coordinate system
				CSYS.SetString("XYRANGE", "MIN_LON", minX);
				CSYS.SetString("XYRANGE", "MIN_LAT", minY);
				CSYS.SetString("XYRANGE", "MAX_LON", maxX);
				CSYS.SetString("XYRANGE", "MAX_LAT", maxY);

				//destroy handles;
				cstX.Dispose();
				cstY.Dispose();
				cvvX.Dispose();
				cvvY.Dispose();
			}
			finally
			{
				if (cpj != null)
					cpj.Dispose();

				if (ced != null)
					ced.UnLock();

				if (cdb != null)
					cdb.Dispose();

				// Runs on every exit path so the progress display opened at the start is always
				// closed.
				CSYS.Progress(0);
			}
		}
	}
}
