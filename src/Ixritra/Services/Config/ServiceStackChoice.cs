/*
 * Lists three service stacks; Production is first, so it is the enum's default value.
 */
namespace Ixritra.Services.Config
{
    public enum ServiceStackChoice
    {
        Production,
        Development,
        Staging
    }
}
