/// <summary>
/// ActualRevision sums two fixed constants, BaseRevision and RevisionDifference, so it always
/// returns 79377.
/// </summary>
internal class TfsRevisionInfo
{
	public static int ActualRevision
	{
		get
		{
			return TfsRevisionInfo.BaseRevision + TfsRevisionInfo.RevisionDifference;
		}
	}

	public static int BaseRevision
	{
		get
		{
			return 78202;
		}
	}

	public static int RevisionDifference
	{
		get
		{
			return 1175;
		}
	}
}
