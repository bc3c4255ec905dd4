/// <summary>
/// Exposes three fixed integers; ActualRevision returns the sum of the other two, 81744.
/// </summary>
internal class TfsRevisionInfo
{
    public static int ActualRevision { get { return (BaseRevision + RevisionDifference); } }
    public static int BaseRevision { get { return 69830; } }
    public static int RevisionDifference { get { return 11914; } }
}
