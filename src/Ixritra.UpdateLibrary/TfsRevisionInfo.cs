/// <summary>
/// Exposes fixed revision numbers, and ActualRevision is their sum: 78202 + 1175 = 79377.
/// </summary>
class TfsRevisionInfo
{
	static public int ActualRevision { get { return (BaseRevision + TfsRevisionInfo.RevisionDifference); } }
	static public int BaseRevision { get { return 78202; } }
	static public int RevisionDifference { get { return 1175; } }

} // end of class
