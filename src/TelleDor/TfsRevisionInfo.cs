/// <summary>
/// ActualRevision is always BaseRevision plus RevisionDifference: 69830 + 11914 = 81744.
/// </summary>
internal class TfsRevisionInfo
{
    /// <summary>
    /// The sum of BaseRevision and RevisionDifference
    /// </summary>
    public static int ActualRevision { get { return BaseRevision + RevisionDifference; } }
    /// <summary>
    /// The base revision number
    /// </summary>
    public static int BaseRevision { get { return 69830; } }
    /// <summary>
    /// The offset added to the base revision number
    /// </summary>
    public static int RevisionDifference { get { return 11914; } }
}
