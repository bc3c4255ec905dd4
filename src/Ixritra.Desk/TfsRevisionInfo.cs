/// <summary>
/// Static properties give two fixed revision counts and their sum, 78202 + 1175 = 79377.
/// </summary>
internal class TfsRevisionInfo
{
  public static int BaseRevision { get { return 78202; } }
  public static int RevisionDifference { get { return 1175; } }
  public static int ActualRevision { get { return BaseRevision + RevisionDifference; } }
}
