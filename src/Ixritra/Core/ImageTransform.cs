/*
 * Checks whether a file is a valid image transform by forwarding to the current
 * IImageTransformMethods. The default is ImageTransformMethodsImplementation, and SetInterface can
 * replace it. A null replacement makes the check throw InvalidOperationException.
 */
using System;
using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    public static class ImageTransform
    {
        private static IImageTransformMethods Interface 
        { 
            get 
            {
                if (myInterface == null)
                {
                    throw new InvalidOperationException("IImageTransform interface not implemented");
                }
                return myInterface;
            }
        }

        internal static void SetInterface(IImageTransformMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        private static IImageTransformMethods myInterface = new ImageTransformMethodsImplementation();

        public static bool IsValidTransformFile(string fileName)
        {
            return Interface.IsValidTransformFile(fileName);
        }
    }
}
