/// <summary>
/// Interface for an EditablePair listener
/// </summary>
namespace Ixritra.GX.Database
{
    /// <summary>
    /// Listener interface for item ValueChanged events on the EditablePairList
    /// </summary>
    public interface IEditablePairListener
    {
        /// <summary>
        /// Key has changed 
        /// </summary>
        /// <param name="kOld">Value of old key</param>
        /// <param name="kNew">Value of new key</param>
        /// <returns>New value</returns>
        string KeyChanged(string kOld, string kNew);

        /// <summary>
        /// Value for key ha changed
        /// </summary>
        /// <param name="k">Key</param>
        /// <param name="v">New value</param>
        void ValueChanged(string k, string v);

    }
}
