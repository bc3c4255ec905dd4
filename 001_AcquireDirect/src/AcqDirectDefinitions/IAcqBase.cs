namespace Acquire.Direct.AcqDirectDefinitions
{
    /// <summary>
    /// Common base of the native Acquire records that the marshaling copies into the data and
    /// definition objects (IBase, IDefinitionBase); the records themselves are not in this part.
    /// </summary>
    internal interface IAcqBase
    {
    }
}

namespace Acquire.Direct.Marshaling
{
    // MarshalAcquireData, the only class of this namespace, stays out of the build (it needs the
    // missing implementation types); this keeps the files that name the namespace compiling.
}
