/*
 * Holds a width and height pair and converts it into the client XML resolution type by copying
 * both values.
 */
namespace Ixritra.PELNELIA.GX.Classes
{
    public class Resolution
    {
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>
        /// Both dimensions start at zero, so an unset resolution reads as 0 by 0.
        /// </summary>
        public Resolution() {
            Height = 0;
            Width = 0;
        }

        public Resolution(int width, int height) {
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Creates a client API resolution based on the model.
        /// </summary>
        public DAP.Xml.Client.Resolution ToXmlResolution() {
            // Each call builds a new client object, so later edits to it leave this model
            // unchanged.
            var r = new DAP.Xml.Client.Resolution
            {
                Width = Width,
                Height = Height
            };
            return r;
        }
    }
}
