/*
 * Binds an ArcGIS runtime, then checks out the first available license from a fixed list of
 * product codes. It returns an AoInitialize object on success and null when no product code could
 * be initialised. Runtime binding happens before any license object is created.
 */
namespace Ixritra.LicenseTester
{
    internal class IntializeESRILicense
    {        
        public static ESRI.ArcGIS.esriSystem.AoInitialize Intialize()         
        {
            bool intialized = false;
            ESRI.ArcGIS.esriSystem.AoInitialize esriLicense = null;

            // Binding is tried only when no runtime is already active: Desktop first, then Engine,
            // then either, stopping at the first that binds. A failure of all three is not
            // reported here.
            var version = GetActiveVersion();
            if (version == null)
            {
                if (!InitVersion(ESRI.ArcGIS.ProductCode.Desktop) && !InitVersion(ESRI.ArcGIS.ProductCode.Engine))
                {
                    InitVersion(ESRI.ArcGIS.ProductCode.EngineOrDesktop);
                }
            }

            // Product codes are tried in this order and the first that succeeds wins; the else-if
            // chain prevents further checkouts.
            if (Initialize(ESRI.ArcGIS.esriSystem.esriLicenseProductCode.esriLicenseProductCodeEngine))
            {
                intialized = true;
            }
            else if (Initialize(ESRI.ArcGIS.esriSystem.esriLicenseProductCode.esriLicenseProductCodeEngineGeoDB))
            {
                intialized = true;
            }
            else if (Initialize(ESRI.ArcGIS.esriSystem.esriLicenseProductCode.esriLicenseProductCodeBasic))
            {
                intialized = true;
            }
            else if (Initialize(ESRI.ArcGIS.esriSystem.esriLicenseProductCode.esriLicenseProductCodeStandard))
            {
                intialized = true;
            }
            else if (Initialize(ESRI.ArcGIS.esriSystem.esriLicenseProductCode.esriLicenseProductCodeAdvanced))
            {
                intialized = true;
            }
            else if (Initialize(ESRI.ArcGIS.esriSystem.esriLicenseProductCode.esriLicenseProductCodeArcServer))
            {
                intialized = true;
            }

            if (intialized)
            {
                // The returned object is newly created, separate from the ones used inside
                // Initialize.
                esriLicense = new ESRI.ArcGIS.esriSystem.AoInitializeClass(); 
            }

            return esriLicense;
        }        

        private static ESRI.ArcGIS.RuntimeInfo GetActiveVersion()
        {
            var info = ESRI.ArcGIS.RuntimeManager.ActiveRuntime;           
            return info; 
        }

        private static bool InitVersion(ESRI.ArcGIS.ProductCode code)
        {
            bool found = ESRI.ArcGIS.RuntimeManager.Bind(code);                        
            return found; 
        }        

        /// <summary>
        /// Treats a code as usable when it is already initialised, or when it is available and
        /// Initialize reports it checked out; any other status returns false.
        /// </summary>
        private static bool Initialize(ESRI.ArcGIS.esriSystem.esriLicenseProductCode produceCode)
        {              
            ESRI.ArcGIS.esriSystem.AoInitialize test = new ESRI.ArcGIS.esriSystem.AoInitializeClass();
            ESRI.ArcGIS.esriSystem.esriLicenseStatus status = test.IsProductCodeAvailable(produceCode);

            if (status == ESRI.ArcGIS.esriSystem.esriLicenseStatus.esriLicenseAlreadyInitialized)
            {
                return true;
            }

            if (status == ESRI.ArcGIS.esriSystem.esriLicenseStatus.esriLicenseAvailable)
            {
                status = test.Initialize(produceCode);
                if (status == ESRI.ArcGIS.esriSystem.esriLicenseStatus.esriLicenseCheckedOut)
                {
                    return true;
                }                
            }          

            return false;
        }

    }
}
