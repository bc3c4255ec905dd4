using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Core
{
    using System.Drawing;

    /// <summary>
    /// Owns a native IITR from the moment it is built; Dispose destroys it.
    /// </summary>
    internal class ImageTransformImplementation : NonGuiTranslateClass, IImageTransform
    {
        internal IITR iitr;

        public ImageTransformImplementation()
        {
            iitr = IITR.ipCreate();
            if (iitr == null)
            {
                throw new UnmanagedException(_n("IITR.ipCreate"));
            }
        }

        public void Dispose()
        {
            iitr.Destroy();
        }

        /// <summary>
        /// Retrieve a color based on a value and current transform information
        /// </summary>
        /// <param name="value">The value on which an ITR transform is based.</param>
        /// <returns>The color to which this value maps.</returns>
        public Color GetColorForValue(double value)
        {
            using (COL_ANY c = iitr.GetColorForValue(value))
            {
                return SWIGConvert.Convert(c);
            }
        }

        public static bool IsValidTransformFile(string fileName)
        {
            bool isValid = false;
            AP.UsingAP(
                (ap) =>
                {
                    isValid = IITR.bIsValidTransformFile(ap, fileName);
                }
            );

            return isValid;
        }

        /// <summary>
        /// The caller owns the result; the grid's default transform is loaded into a new IITR.
        /// </summary>
        internal static ImageTransformImplementation FromGrid(IGrid grid)
        {
            ImageTransformImplementation retval = new ImageTransformImplementation();
            grid.sGetDefITR(retval.iitr);
            return retval;
        }
    }
}
