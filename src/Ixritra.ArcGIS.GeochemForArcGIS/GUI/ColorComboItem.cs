namespace Ixritra.Geochemistry.GUI
{
    /// <summary>
    /// A helper class used to populate the colors for combo boxes
    /// the Text property define what would be displayed.
    /// </summary>
    public class ColorComboItem
    {
        /// <summary>
        /// Shared with whoever sets it. The setter stores the caller's array without copying it.
        /// </summary>
        private System.Drawing.Color[] colors;
        
        /// <summary>
        /// The list of colors.
        /// </summary>
        public System.Drawing.Color[] Colors 
        {
            get { return this.colors; }
            set { this.colors = value; }
        }

        /// <summary>
        /// The Text property to be displayed in the combo list.
        /// </summary>
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
        /// <summary>
        /// Defaults to empty so Text never returns null unless null is assigned.
        /// </summary>
        private string text = "";

        /// <summary>
        /// The default constructor.
        /// </summary>
        public ColorComboItem()
        {
        }

        /// <summary>
        /// Overloaded constructor.
        /// </summary>
        /// <param name="itemColors">The list of colors.</param>
        /// <param name="itemText">The text displayed in combo.</param>
        public ColorComboItem(System.Drawing.Color[] itemColors, string itemText)
        {
            // Sets through the properties, so both constructors leave the item in the same state
            // as the setters do.
            this.Colors = itemColors;

            this.Text = itemText;
        }
    }
}
