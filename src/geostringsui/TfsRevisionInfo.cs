internal class TfsRevisionInfo
{
    /// <summary>
    /// For example, 69830 + 11914 gives 81744.
    /// </summary>
    public static int ActualRevision { get { return BaseRevision + RevisionDifference; } }

    /// <summary>
    /// This is the value of "$Revision$" as of the last commit.
    /// </summary>
    public static int BaseRevision { get { return 69830; } }

    /// <summary>
    /// This is the difference between the last commited value of "$Revision$", and the current
    /// Revision on the files in your working directory.
    /// </summary>
    public static int RevisionDifference { get { return 11914; } }
}
