namespace Ixritra.PELNELIA.GX.Connection
{
    /// <summary>
    /// Value of ICatalogConnection.Type; default(CatalogType) is ISAPI, the first member.
    /// </summary>
    public enum CatalogType
    {
        ISAPI,
        // the ISAPI catalog is read over HTTP
        HTTP = ISAPI,
        WCF,
        // a catalog on this computer
        Local
    }
}
