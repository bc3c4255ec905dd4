namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// This enum defines message type.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Kind of message shown to the user; Information is the default.
        /// </summary>
        Information,
        Error,
        Question,
        Warning
    }
}
