/// <summary>
/// ActualRevision is the sum of the two constant properties BaseRevision and RevisionDifference.
/// </summary>
internal class TfsRevisionInfo
{

    public static int ActualRevision
    {
        get { return BaseRevision + RevisionDifference; }
    }

    public static int BaseRevision
    {
        get { return 69830; }
    }

    public static int RevisionDifference
    {
        get { return 11914; }
    }
}
