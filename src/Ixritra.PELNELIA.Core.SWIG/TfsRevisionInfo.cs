/// <summary>
/// Fixed revision numbers; ActualRevision adds them: 69830 + 11914 = 81744.
/// </summary>
class TfsRevisionInfo {
	public static int ActualRevision {
		get {
			return BaseRevision + RevisionDifference;
		}
	}
	
	public static int BaseRevision {
		get {
			return 69830;
		}
	}
	
	public static int RevisionDifference {
		get {
			return 11914;
		}
	}
}
