/*
 * Settings pieces load from a native record, positioned by parent and own index, and write back
 * through GetData.
 */
using Acquire.Direct.Definitions;
using Acquire.Direct.Data;
using Acquire.Direct.Marshaling;
using Acquire.Direct.AcqDirectDefinitions;

namespace Acquire.Direct.Settings
{
    interface ISelectionBase
    {
        void SetData(int parentIndex, int index, SybeViaConnection connection, IAcqBase data);
        void GetData(IAcqBase data);
    }
}
