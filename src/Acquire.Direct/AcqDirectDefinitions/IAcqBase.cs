namespace Acquire.Direct.AcqDirectDefinitions
{
    /// <summary>
    /// Common base of the native Acquire records that the marshaling copies into the data and
    /// definition objects (IBase, IDefinitionBase); the records themselves are not defined here.
    /// </summary>
    internal interface IAcqBase
    {
    }
}

namespace Acquire.Direct.Marshaling
{
    // MarshalAcquireData, the only class of this namespace, is not compiled (it needs
    // implementation types that Acquire.Direct does not have); this keeps the files that name the
    // namespace compiling.
}
