namespace Ixritra.Id.Client.API.ExplorerDataRooms
{
    /// <summary>
    /// What was done to a data-room folder; no member is named by the code, the value is carried
    /// as its number.
    /// </summary>
    public enum FolderActionType
    {
    }
}
