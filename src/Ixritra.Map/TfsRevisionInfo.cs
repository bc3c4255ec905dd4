class TfsRevisionInfo
{
	/// <summary>This is the summed revision number: BaseRevision + RevisionDifference</summary>
	public static int ActualRevision
	{
		// Sums the two constant properties, so changing either one shifts the reported revision:
		// 69830 + 11914 gives 81744.
		get { return TfsRevisionInfo.BaseRevision + TfsRevisionInfo.RevisionDifference; }
	}

	/// <summary>This is v23.0.x on the release branch code line: both Core and Map.</summary>
	public static int BaseRevision
	{
		get { return 69830; }
	}

	/// <summary>The distance from BaseRevision, when added together give the 'real' revision number.</summary>
	public static int RevisionDifference
	{
		get { return 11914; }
	}
}
