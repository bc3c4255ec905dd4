// DO NOT MODIFY.  This file is auto-generated.

internal class TfsRevisionInfo
{
  /// <summary>
  /// ActualRevision changes when someone opens a pending change against
  /// the workspace in which this file resides.  (That is, after ActualRevision
  /// is set, then that user opens something for edit when working in
  /// this workspace.)  Note that you will need to recompile once
  /// per pending changeset to effect a change to this value.
  /// </summary>
  public static int ActualRevision
  {
    get
    {
      // Example: 69830 + 4356 gives 74186.
      return BaseRevision + RevisionDifference;
    }
  }

  /// <summary>
  /// This value should always equal the most recent Gold 
  /// changeset.  Note that you need to update this as
  /// part of your checkin to keep the base revision
  /// in sync with the Gold system.
  /// </summary>
  public static int BaseRevision
  {
    get
    {
      // Fixed at compile time; changing it requires a rebuild for ActualRevision to follow.
      return 69830;
    }
  }

  /// <summary>
  /// Internal value used for calcuations used to update
  /// the build revision.  (Note that this value only
  /// applies to the current workspace and typically changes
  /// when the user does an update of their workspace.)
  /// </summary>
  public static int RevisionDifference
  {
    get
    {
      // Also fixed at compile time; only the sum with BaseRevision is exposed as the revision.
      return 4356;
    }
  }
}
