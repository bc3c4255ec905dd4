namespace Ixritra.PELNELIA.GX.Seeker
{
    public partial class SearchAndResultsRightSide
    {
        /// <summary>The map's area of interest changed: passed up to the main form.</summary>
        private void AreaOfInterestChanged(object sender, ExtentsChangedArgs e)
        {
            aoiHasChanged?.Invoke(this, e);
        }
    }
}
