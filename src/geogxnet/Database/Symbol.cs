namespace Ixritra.GX.Database
{
    /// <summary>
    /// The database symbol codes LoadArrayPropertyFromChannel names (values from Ixritra.GXNet's
    /// IntConstants: DB_LOCK_READONLY 0, DB_LOCK_READWRITE 1, DB_SYMB_CHAN 2, GS_FLOAT 4,
    /// GS_DOUBLE 5; the array base coordinate codes numbered in order).
    /// </summary>
    public static class Symbol
    {
        public enum LockType { READ = 0, WRITE = 1 }
        public enum DataType { FLOAT = 4, REAL = 5 }
        public enum SymbolType { CHAN = 2 }
        public enum ChanKind { CHAN_NORMAL = 0 }
        public enum VACoordinateKind { COORD_LINEAR = 0 }
        public enum VACoordinateNameMask { SET_VA_COORD_DEPTH = 1 }
    }
}
