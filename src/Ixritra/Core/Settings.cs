using Ixritra.SWIG.Geolib;
using Ixritra.CoreMocking;
using System;

namespace Ixritra.Core
{
    /// <summary>
    /// <see cref="Settings"/> Factory 
    /// </summary>    
    public static class Settings
    {
        /// <summary>
        /// Default implementation, replaceable through SetInterface; a null replacement makes
        /// Create throw InvalidOperationException.
        /// </summary>
        static ISettingsMethods myInterface = new SettingsMethodsImplementation();

        /// <summary>
        /// Do not use, internal use only.
        /// </summary>
        /// <param name="interfaceObject"></param>
        static internal void SetInterface(ISettingsMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        static ISettingsMethods Interface
        {
            get
            {
                if (myInterface == null)
                    throw new InvalidOperationException("ISettingsMethods interface not implemented");

                return myInterface;
            }
        }

        /// <summary>
        /// Do not use, internal use only.
        /// </summary>
        /// <param name="ini"><see cref="IINI"/> instance to get data from and to.</param>
        /// <returns><see cref="ISettings"/> instance</returns>
        public static ISettings Create(IINI ini)
        {
            // Project creation calls SettingsImplementation directly through its own hook, so a
            // replacement set here does not affect settings made for projects.
            return Interface.Create(ini);
        }
    }
}
