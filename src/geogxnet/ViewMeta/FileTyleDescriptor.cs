namespace Ixritra.GX.ViewMeta {
    /// <summary>
    /// Provides a declaritive description of a file type including selectable
    /// file description strings.
    /// </summary>
    internal class FileTyleDescriptor {
        public string Name;
        public string Description;
        public Ixritra.GX.Controls.Helpers.FileFilters[] Filters;

        public FileTyleDescriptor(string name, string desc, params Ixritra.GX.Controls.Helpers.FileFilters[] filters) {
            this.Name = name;
            this.Description = desc;
            this.Filters = filters;
        }
    }
}
