/// <summary>
/// Exposes a revision number that is recomputed on each read as the sum of two hard-coded
/// constants.
/// </summary>
internal class TfsRevisionInfo
{
    public static int ActualRevision
    {
        get { return TfsRevisionInfo.BaseRevision + TfsRevisionInfo.RevisionDifference; }
    }
    public static int BaseRevision { get { return 69830; } }
    public static int RevisionDifference { get { return 11914; } }
}
