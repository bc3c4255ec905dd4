/*
 * Extends SelectionOptions with its own cached-data flag and passes construction straight to the
 * base, so all pages load there. Its UseCachedData and AssaySettings hide the base members, so
 * which flag a caller sees depends on whether it holds the base type or this one. LogData runs the
 * base logging first, then writes the assay pages again after a heading.
 */
using System.Collections.Generic;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;
using System.IO;

namespace Acquire.Direct.Settings
{
    class SelectionOptionsEx : SelectionOptions, ISelectionOptionsEx
    {
        private bool useCachedData = false;


        internal SelectionOptionsEx()
            :base()
        {
        }

        internal SelectionOptionsEx(SybeViaConnection connection, AcqParamStruct4 acqSettings, AcqParamStruct3 acqParams, AcqGeophysParam acqGeophysicsOptions)
            : base(connection, acqSettings, acqParams, acqGeophysicsOptions)
        {
        }

        #region ISelectionOptionsEx Members

        public IEnumerable<IAssaySettings> AssaySettings
        {
            get 
            {
                return base.AssaySettings;
            }
        }

        public bool UseCachedData
        {
            get => useCachedData;
            set => useCachedData = value;
        }

        #endregion  

        public new void LogData(StreamWriter writer)
        {
            base.LogData(writer);
            writer.WriteLine("\nAssay settings");
            foreach (AssaySettings settings in AssaySettings)
            {
                settings.LogData(writer);
            }
        }
    }
}
