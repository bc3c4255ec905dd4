using System;
using System.Collections.Generic;

namespace Ixritra.GX.AuxiliaryClasses
{
    class MeasurementUnits
    {
        // The factor given is the value of that unit in terms of meters, seconds and hertz, respectively
        private static Dictionary<string, double> unitsFactor = new Dictionary<string, double>()
                                                        {{"mm", 0.001},{"cm", 0.01},{"m", 1},
                                                         {"km",1000}, {"ft",0.3048}, {"kft",304.8},
                                                         {"ms", 0.001}, {"s", 1},
                                                         {"Hz", 1}, {"kHz", 1000}, {"MHz", 1000000}};
        /// <summary>
        /// Units convert only within one set, so a distance can never be converted to time or
        /// frequency.
        /// </summary>
        private static HashSet<string>[] unitsConsistency =
                                        new HashSet<string>[]{ new HashSet<string> {"mm", "cm", "m", "km", "ft", "kft"},
                                                               new HashSet<string> {"ms", "s"},
                                                               new HashSet<string> {"Hz", "kHz", "MHz"} };

        /// <summary> Tells us if the unit of measurement are consistent </summary>
        public static bool areUnitsConsistent(string units1, string units2)
        {
            foreach (var consistent in unitsConsistency)
            {
                if (consistent.Contains(units1) && consistent.Contains(units2))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Checks if a distance/time/frequency value given in sourceUnits can be converted to another unit
        /// specified as destination units and returns that conversion factor</summary>
        public static double getFactorToConvertSourceToDest(string sourceUnits, string destUnits)
        {
            // Returns 1 for unknown or mixed-category units, so a caller cannot tell "no
            // conversion needed" from "not convertible".
            if (!areUnitsConsistent(sourceUnits, destUnits)  || sourceUnits == destUnits)
            {
                return 1;
            }
            // The factor is source-to-base divided by dest-to-base. For example, ft to m gives
            // 0.3048 / 1 = 0.3048, and km to ft gives 1000 / 0.3048 ≈ 3280.84.
            double conversionFactor = 1;
            double unitFactor = 1;
            if (unitsFactor.TryGetValue(sourceUnits, out unitFactor))
            {
                conversionFactor = unitFactor;
            }
            if (unitsFactor.TryGetValue(destUnits, out unitFactor))
            {
                conversionFactor /= unitFactor;
            }
            return conversionFactor;
        }
    }
}
