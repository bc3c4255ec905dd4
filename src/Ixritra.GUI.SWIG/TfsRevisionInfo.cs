/// <summary>
/// Exposes fixed revision numbers, and ActualRevision sums them: 69830 + 11914 = 81744.
/// </summary>
internal class TfsRevisionInfo
{
    public static int ActualRevision { get { return TfsRevisionInfo.BaseRevision + TfsRevisionInfo.RevisionDifference; } }
    public static int BaseRevision { get { return 69830; } }
    public static int RevisionDifference { get { return 11914; } }
}
