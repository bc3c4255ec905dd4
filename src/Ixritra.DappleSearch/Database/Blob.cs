/*
 * Entity holding a name and a raw byte array, both overridable.
 */
namespace Ixritra.DappleSearch.Database
{
    public class Blob
    {
        public virtual string Name { get; set; }

        public virtual byte[] Blob1 { get; set; }

        public Blob()
        {
        }
    }
}
