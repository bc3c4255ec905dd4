/*
 * Supplies three fixed integers as static properties, where ActualRevision is computed on each
 * read by adding RevisionDifference to BaseRevision.
 */
using System.Resources;

internal class TfsRevisionInfo
{
    public static int ActualRevision
    {
        get
        {
            // With the values below, this returns 69830 + 11914 = 81744.
            return TfsRevisionInfo.BaseRevision + TfsRevisionInfo.RevisionDifference;
        }
    }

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
}
