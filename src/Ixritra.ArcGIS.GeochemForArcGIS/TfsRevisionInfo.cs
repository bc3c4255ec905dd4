/// <summary>
/// ActualRevision returns the sum of two fixed constants, BaseRevision and RevisionDifference.
/// </summary>
internal class TfsRevisionInfo
{
    public static int ActualRevision
    {
        get { return BaseRevision + RevisionDifference; }
    }

    public static int BaseRevision
    {
        get { return 78202; }
    }

    public static int RevisionDifference
    {
        get { return 1175; }
    }
}
