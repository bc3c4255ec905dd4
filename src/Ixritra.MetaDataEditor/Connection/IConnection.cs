namespace Ixritra.MetaDataEditor.Connection
{
    /// <summary>
    /// Supplies the session token, identity token and server address for requests.
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// Authentication session token based on logged in user.
        /// </summary>
        string Token { get; }

        string IxritraIdToken { get; }

        string Url { get; }
    }
}
