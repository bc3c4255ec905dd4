/// <summary>
/// Exposes fixed revision constants and derives a third from them on each read.
/// </summary>
internal class TfsRevisionInfo
{
    public static int BaseRevision
    {
        get { return 69830; }
    }

    public static int RevisionDifference
    {
        get { return 11914; }
    }

    public static int ActualRevision
    {
        // Computed on each read, so it is always 69830 + 11914 = 81744.
        get { return BaseRevision + RevisionDifference; }
    }
}
