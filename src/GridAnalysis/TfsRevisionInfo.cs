/// <summary>
/// Exposes a fixed revision number, recomputed on each read as a base value plus a constant offset.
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

  public static int BaseRevision => 69830;

  public static int RevisionDifference => 11914;
}
