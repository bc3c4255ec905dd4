using System.Linq;

/// YOU CAN MANUALY UPDATE ONLY these 2 values.
internal class TfsRevisionInfo
{

    // Base TFS revision (updated only when major release are done or when builing for patch only
	public static int BaseRevision
    {
        get { return 78202; }
    }

	// Building revision difference from the base. Updated every time the file is committed.
	public static int RevisionDifference
	{
		get { return 1175; }
	}

  /// marketing revision = base + difference.
  public static int ActualRevision
  {
      // For example 78202 + 1175 = 79377.
      get { return BaseRevision + RevisionDifference; }
  }

}
