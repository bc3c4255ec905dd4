namespace Ixritra.GX.DappleGetData.FileConnectors
{
    /// <summary>
    /// Sementic for open operations
    /// </summary>
    public interface IOpenOperation
    {
        /// <summary>
        /// Displays the target file or dataset
        /// </summary>
        void Display();
    }
}
