/*
 * Prepares a drillhole import from a Zallavo database over ODBC by exchanging settings through
 * CSYS integer and string parameters in named groups. Run writes the import type and ODBC flag to
 * the DHIMPORT group and then launches dhimport.gx. GetViewNames reads a connection string from
 * the ZALLAVO_ODBC group, connects through the Zallavo API, sorts view names into five categories
 * by substring tests, and writes indexed names and per-category counts back to that group. The
 * connection helper retries once with a rebuilt DSN-only string when the first attempt throws. The
 * CGXNETCore handle is created in the constructor and released by Dispose.
 */
using System;
using Ixritra.GX.Controls.Helpers;
using GeoEngine.Core.GXNet;


namespace Ixritra.GX.DrillHole
{
    /// <summary>
    /// Analyze database fields
    /// </summary>
    [Translation("drillhole", "GX")] //Class Translation Base Name
    public class ImportODBCZallavo : TranslateClass, IDisposable
    {
        /// <summary>
        /// Created from the pointer passed to the constructor and set back to null by Dispose.
        /// </summary>
        protected CGXNETCore m_hGxNet = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pGeo"></param>
        public ImportODBCZallavo(System.IntPtr pGeo)
        {
            m_hGxNet = new CGXNETCore(pGeo);
        }


        /// <summary>
        /// The ImportODBCZallavo class is using unmanaged resources. Need to manage the object in the using sytax.
        /// </summary>
        public void Dispose()
        {
            // thread synchronization
            lock (this)
            {
                // The null check together with the reset below means a second Dispose call does
                // nothing.
                if (m_hGxNet != null) m_hGxNet.Dispose();
                m_hGxNet = null;
            }
        }

        /// <summary>
        /// Run the drillhole import for a Zallavo ODBC database
        /// </summary>
        [CGXAttribute("")]
        public void Run()
        {
            // =1 Ixritra
            // =2 Zallavo
            // =3 ODBC
            CSYS.SetInt(_n("DHIMPORT"), _n("IMPTYPE"), 2);

            // =0 not ODBC_SYS_XLTable
            // =1 ODBC_Zallavo_DB
            CSYS.SetInt(_n("DHIMPORT"), _n("IMPORT_ODBC_ZALLAVO"), 1);

            // Both DHIMPORT settings are written before the script is launched.
            CSYS.iRunGX(_n("dhimport.gx"));

        }


        /// <summary>
        /// Get the list of views in the Zallavo database
        /// </summary>
        [CGXAttribute("")]
        public void GetViewNames()
        {
  
            // Counts are zeroed first, so an empty connection string or a failed connection leaves
            // zero counts rather than values from an earlier call.
            CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_COLLAR_VIEWS"), 0);
            CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_SURVEY_VIEWS"), 0);
            CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_EASTNORTH_VIEWS"), 0);
            CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_FROMTO_VIEWS"), 0);
            CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_POINT_VIEWS"), 0);

            // Read the database connection.
            string strDBConnect = String.Empty;
            CSYS.GtString(_n("ZALLAVO_ODBC"), _n("CONNECTION_STRING"), ref strDBConnect);

            // An empty connection string ends the method here with all counts at zero.
            if (!String.IsNullOrEmpty(strDBConnect))
            {
                // Instantiate Zallavo API 
                global::Zallavo.Applications.CyvoVia.CyvoVia Zallavo = new global::Zallavo.Applications.CyvoVia.CyvoVia();

                // Use the connection string to connect the the DB
                if (ConnectToZallavoDBReturnTrueIfSuccessful(Zallavo, strDBConnect))
                {
                    Int32 nCollarView = 0;
                    Int32 nSurveyView = 0;
                    Int32 nEastNorthView = 0;
                    Int32 nFromToView = 0;
                    Int32 nPointView = 0;

                    // Fetch list of views in the DB
                    System.Data.DataTable dtVW = Zallavo.GetViewList(_n("GEO"));

                    // Only the first column of each row is read as the view name.
                    foreach (System.Data.DataRow dr in dtVW.Rows)
                    {
                        String strViewName = dr[0].ToString();

                        // The name is upper-cased before each test, and the else-if order decides
                        // ties: a name containing both COLLAR and EAST counts only as a collar
                        // view. Names matching none of the five tests are ignored.
                        if (strViewName.ToUpper().Contains(_n("COLLAR")))
                        {
                            // Keys are numbered from 0, so the third collar view is stored as
                            // COLLAR_VIEW_2 and the count ends at 3; valid indexes run from 0 to
                            // count minus 1.
                            CSYS.SetString(_n("ZALLAVO_ODBC"), string.Format(_n("COLLAR_VIEW_{0}"), nCollarView.ToString()), strViewName);
                            nCollarView++;
                        }
                        else if (strViewName.ToUpper().Contains(_n("DIP")))
                        {
                            CSYS.SetString(_n("ZALLAVO_ODBC"), string.Format(_n("SURVEY_VIEW_{0}"), nSurveyView.ToString()), strViewName);
                            nSurveyView++;
                        }
                        else if (strViewName.ToUpper().Contains(_n("EAST")))
                        {
                            CSYS.SetString(_n("ZALLAVO_ODBC"), string.Format(_n("EASTNORTH_VIEW_{0}"), nEastNorthView.ToString()), strViewName);
                            nEastNorthView++;
                        }
                        else if (strViewName.ToUpper().Contains(_n("FROM")))
                        {
                            CSYS.SetString(_n("ZALLAVO_ODBC"), string.Format(_n("FROMTO_VIEW_{0}"), nFromToView.ToString()), strViewName);
                            nFromToView++;
                        }
                        else if (strViewName.ToUpper().Contains(_n("POINT")))
                        {
                            CSYS.SetString(_n("ZALLAVO_ODBC"), string.Format(_n("POINT_VIEW_{0}"), nPointView.ToString()), strViewName);
                            nPointView++;
                        }
                    }

                    // Final counts are written only after every row has been sorted.
                    CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_COLLAR_VIEWS"), nCollarView);
                    CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_SURVEY_VIEWS"), nSurveyView);
                    CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_EASTNORTH_VIEWS"), nEastNorthView);
                    CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_FROMTO_VIEWS"), nFromToView);
                    CSYS.SetInt(_n("ZALLAVO_ODBC"), _n("NUMBER_OF_POINT_VIEWS"), nPointView);

                    // Reached only after a successful connection.
                    Zallavo.Disconnect();
                }
            }

        }

        /// <summary>
        /// Tries to connect and add the database.
        /// </summary>
        /// <param name="zallavoDB">The API connection/</param>
        /// <param name="connectionString">The API connection strin</param>
        /// <returns>True if successful. False if failed.</returns>
        private Boolean ConnectToZallavoDBReturnTrueIfSuccessful(global::Zallavo.Applications.CyvoVia.CyvoVia zallavoDB, String connectionString)
        {
            String connectionstringZallavo = connectionString;

            Boolean aConnected = false;

            // Any exception from New counts as a failed connection; none is passed on to the
            // caller.
            try
            {
                zallavoDB.New(connectionstringZallavo);
                aConnected = true;
            }
            catch
            {
                aConnected = false;
            }

            if (!aConnected)
            {
                // Retry with a trusted connection on the DSN only
                Boolean bRetry = false;
                String strDSN = String.Empty;
                // The search runs on an upper-cased copy, so dsn or Dsn also match, while the
                // original text is what gets cut.
                Int32 nPos = connectionstringZallavo.ToUpper().IndexOf(_n("DSN"));
                if (nPos >= 0)
                {
                    // Example: "dsn = Geo ; UID=x" becomes "= Geo ; UID=x", then "Geo ; UID=x",
                    // then "Geo", giving "DSN=Geo;Trusted_Connection=yes;".
                    strDSN = connectionstringZallavo.Substring(nPos + 3).Trim();
                    nPos = strDSN.IndexOf(_n("="));
                    // The equals sign must come right after DSN once spaces are trimmed; otherwise
                    // no retry is made.
                    if (nPos == 0)
                    {
                        strDSN = strDSN.Substring(nPos + 1).Trim();
                        nPos = strDSN.IndexOf(_n(";"));
                        // A semicolon must follow the DSN name; a string ending in "DSN=Geo" with
                        // no semicolon gets no retry.
                        if (nPos > 0)
                        {
                            strDSN = strDSN.Substring(0, nPos).Trim();
                            connectionstringZallavo = string.Format(_n("DSN={0};Trusted_Connection=yes;"), strDSN);
                            bRetry = true;
                        }
                    }
                }

                if (bRetry)
                {
                    try
                    {
                        // The second attempt uses the same API object with the rebuilt string.
                        zallavoDB.New(connectionstringZallavo);
                        aConnected = true;
                    }
                    catch
                    {
                        aConnected = false;
                    }
                }
            }

            // True when either the first attempt or the retry succeeded.
            return aConnected;
        }

    }
}
