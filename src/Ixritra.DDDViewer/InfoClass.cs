/*
 * Holds descriptive data for one loaded item: identifiers, names, visibility and two GUIDs.
 * Setting FileName also records whether a companion file exists at that same path with ".xml"
 * appended.
 */
using Ixritra.GUI.SWIG;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Ixritra.DDDViewer
{
    public class InfoClass
    {
        public uint ID { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }
        public string ContainerName { get; set; }
        public bool Visible{ get; set; }
        private string file;
        public string FileName
        {
            get { return file; }
            set
            {
                file = value;
                var meta_file = $"{this.file}.xml";
                // The check runs only when FileName is assigned, so HasMetadataXML does not follow
                // later changes on disk and can also be overwritten directly.
                this.HasMetadataXML = Ixritra.GX.Controls.Helpers.FileUtil.FileExists(meta_file);
            }
        }
        public bool HasMetadataXML { get; set; }
        public Guid PrimaryGuid { get; set; }
        public Guid SecondaryGuid { get; set; }
    }
}
