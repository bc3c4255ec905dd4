using System.Linq;

/// <summary>
/// The actual revision is the sum of the two values, for example 69830 + 11914 = 81744.
/// </summary>
internal class TfsRevisionInfo
{
    /// <summary>
    /// The actual revision number.
    /// </summary>
    public static int ActualRevision { get { return BaseRevision + RevisionDifference; } }
    /// <summary>
    /// The base revision in Team Foundation Server the trunk is based on.
    /// </summary>
    public static int BaseRevision { get { return 69830; } }
    /// <summary>
    /// By how much the true revision is from the base revision.
    /// </summary>
    public static int RevisionDifference { get { return 11914; } }
}
