/*
 * Server kinds the client can register. Encoder writes the member name as the type attribute.
 */
namespace Ixritra.DappleSearchClient
{
    public enum ServerType
    {
        DAP,
        WMS,
        ArcIMS
    }
}
