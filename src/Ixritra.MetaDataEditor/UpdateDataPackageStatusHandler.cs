/*
 * Defines the event handler signature that passes a sender and UpdateDataPackageStatusArgs to
 * subscribers.
 */
namespace Ixritra.MetaDataEditor
{
    internal delegate void UpdateDataPackageStatusHandler(object sender, UpdateDataPackageStatusArgs e);
}
