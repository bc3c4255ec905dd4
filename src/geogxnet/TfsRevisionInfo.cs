/// <summary>
/// Holds two fixed revision numbers as static properties, and ActualRevision adds them together on
/// each read.
/// </summary>
internal class TfsRevisionInfo
{
    public static int BaseRevision
    {
        get
        {
            return 69830;
        }
    }

    public static int RevisionDifference
    {
        get
        {
            return 11914;
        }
    }

    public static int ActualRevision
    {
        get
        {
            // 69830 + 11914 = 81744.
            return TfsRevisionInfo.BaseRevision + TfsRevisionInfo.RevisionDifference;
        }

    }
}
