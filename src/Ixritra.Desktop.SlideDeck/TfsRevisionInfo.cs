/// <summary>
/// ActualRevision adds two constants: BaseRevision 69830 plus RevisionDifference 11914 gives 81744.
/// </summary>
internal class TfsRevisionInfo
{
    public static int ActualRevision { get { return BaseRevision + RevisionDifference; } }
    // Revision of the branch point
    public static int BaseRevision { get { return 69830; } }
    public static int RevisionDifference { get { return 11914; } }
}
