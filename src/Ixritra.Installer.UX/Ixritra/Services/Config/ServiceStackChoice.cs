/*
 * Lists the three service environments a configuration can select.
 */
namespace Ixritra.Services.Config
{
    public enum ServiceStackChoice
    {
        Production,
        Development,
        Staging
    };
}
