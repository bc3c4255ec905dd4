/*
 * Collects X and Y electrode coordinates from the selected lines of a database into two growing
 * arrays, then reports their extent and draws them as map symbols. The constructor does all the
 * reading, Range and Plot work from the collected arrays, and Dispose releases them.
 */
using System;
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.IP
{
	/// <summary>
	/// Electrode locations read from the selected database lines.<br />
	/// </summary>
	[Translation("ip", "GX")]
	class IPElectrodeClass : IDisposable
	{
		#region Constructors

		IPElectrodeLocationControl ipCtl = null;
		CVV vvX = null;
		CVV vvY = null;
		CDB hDB = null;

		/// <summary>
		/// Required array disposal.
		/// </summary>
		public void Dispose()
		{
			if (vvX != null)
				vvX.Dispose();
			if (vvY != null)
				vvY.Dispose();
		}

		public IPElectrodeClass(CDB hDB, IPElectrodeLocationControl ipCtl)
		{
			this.ipCtl = ipCtl;
			this.hDB = hDB;
			vvX = CVV.Create (1, 0);
			vvY = CVV.Create (1, 0);
			
			// If either channel name is blank, both arrays stay empty, so Plot draws nothing.
			if (!String.IsNullOrEmpty (ipCtl.XElectrode) && !String.IsNullOrEmpty(ipCtl.YElectrode))
			{
				using (CVV X = CVV.Create(1, 0))
				{
					using (CVV Y = CVV.Create(1, 0))
					{
						using (CLST symList = CLST.Create(128))
						{
							int XChan = hDB.FindChan(ipCtl.XElectrode);
							int YChan = hDB.FindChan(ipCtl.YElectrode);

							hDB.LockSymb (XChan, 0, -1);
							hDB.LockSymb (YChan, 0, -1);

							hDB.SelectedLineLST(symList);

							for (int i = 0, count = symList.iSize (); i < count; i++)
							{
								int iSymb = -1;
								string symbol = String.Empty;
								symList.GtSymbItem (i, ref symbol, ref iSymb);

								hDB.LockSymb (iSymb, 0, -1);
								hDB.GetChanVV (iSymb, XChan, X);
								hDB.GetChanVV (iSymb, YChan, Y);
								hDB.UnLockSymb (iSymb);

								// Resampling Y onto X's fiducial keeps the two appended arrays
								// point-aligned.
								Y.ReFidVV (X);
								vvX.Append (X);
								vvY.Append (Y);
							}
							// Duplicate coordinate pairs are dropped, so a location repeated
							// across lines is plotted once.
							CVVU.RemoveXYDup (vvX, vvY, null, 0);
							hDB.UnLockAllSymb ();
						}
					}
				}

			}
		}
		#endregion

		public IPElectrode XElectrode
		{
			get
			{
				return ipCtl.XChan;
			}
		}

		public void Range(out double xMin, out double yMin, out double xMax, out double yMax)
		{
			xMin = xMax = yMin = yMax = -1e+32;
			vvX.RangeDouble (ref xMin, ref xMax);
			vvY.RangeDouble (ref yMin, ref yMax);
		}

		public void Plot (CMVIEW view, int symbol, int color, string group, double size)
		{
			// With no points, no group is started in the view.
			if (vvX.iLength () == 0)
				return;
			// For example, group "A" gives the group name SYMB_A.
			string name = String.Format ("SYMB_{0}", group);

			view.StartGroup (name, 1);
			view.SymbColor (color);
			view.SymbNumber (symbol);
			view.SymbSize (size);
			view.Symbols (vvX, vvY);
		}
	}
}
