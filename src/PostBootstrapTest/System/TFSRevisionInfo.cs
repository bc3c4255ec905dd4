/*
 * Supplies a fixed revision number built from two hard-coded constants, with missing-XML-comment
 * warnings silenced.
 */
#pragma warning disable 1591

namespace System {
    internal class TfsRevisionInfo {
        public static int ActualRevision {
            get {
                // Adds the two constants below: 78202 + 1175 = 79377.
                return (BaseRevision + RevisionDifference);
            }
        }

        public static int BaseRevision {
            get {
                return 78202;
            }
        }

        public static int RevisionDifference {
            get {
                return 1175;
            }
        }
    }
}
