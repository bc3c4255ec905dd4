/// <summary>
/// Exposes ActualRevision, computed on each read as BaseRevision plus RevisionDifference.
/// </summary>
class TfsRevisionInfo
{
    public static int ActualRevision => BaseRevision + RevisionDifference;
    
    public static int BaseRevision => 69830;
    
    public static int RevisionDifference => 11914;
}
