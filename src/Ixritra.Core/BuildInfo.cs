using Ixritra.CoreMocking;

namespace Ixritra.Core
{
    /// <summary>
    /// Retrieve information about the Ixritra build environment.
    /// </summary>
    public static class BuildInfo
    {
        private static IBuildInfoMethods Interface
        {
            get
            {
                // A null interface makes the call fail with a clear message instead of a null
                // reference.
                if (myInterface == null)
                {
                    throw new System.InvalidOperationException("IBuildInfoMethods interface not implemented");
                }

                return myInterface;
            }
        }

        /// <summary>
        /// Sets an internal interface, for instance, to use a Mocked interface for testing, or to provide
        /// an implementation within the managed interface.
        /// </summary>
        /// <param name="interfaceObject">The object holding the interface</param>
        internal static void SetInterface(IBuildInfoMethods interfaceObject)
        {
            myInterface = interfaceObject;
        }

        /// <summary>
        /// For single installer builds, returns the type of product; standard Desktop or custom type.
        /// </summary>
        /// <returns>Product type</returns>
        public static SingleInstallerProductType GetSingleInstallerProduct()
        {
            return Interface.GetSingleInstallerProduct();
        }

        /// <summary>
        /// The default goes to the engine; tests swap it through SetInterface.
        /// </summary>
        private static IBuildInfoMethods myInterface = new BuildInfoMethodsImplementation();
    }
}
