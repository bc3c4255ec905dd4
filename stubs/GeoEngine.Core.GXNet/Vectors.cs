// Stand-in for the desktop host's CVV (typed vector with fiducial start/increment and dummies) and
// CVA (array of vectors), held in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GeoEngine.Core.GXNet
{
    public partial class CVV : CHANDLE
    {
        public enum STORAGE_TYPE { INT = 0, REAL = 1 }
        public enum SortMode { Ascend = 0, Descend = 1 }
        public enum SortType { ASCENDING = 0, DESCENDING = 1 }
        public enum TYPE { INT = 0, REAL = 1 }
        public enum Type { Int = 0, Real = 1 }

        internal readonly List<double> m_Values = new List<double>();
        internal readonly List<string> m_Strings = new List<string>();
        internal readonly int m_iType;
        internal double m_rFidStart = 0.0;
        internal double m_rFidIncr = 1.0;

        internal CVV(int type, int length) : base()
        {
            m_iType = type;
            SetLen(length);
        }

        internal CVV() : this(1, 0) { }

        /// <summary>A negative type is a string vector of that many characters.</summary>
        public bool IsString
        {
            get { return m_iType < 0; }
        }

        bool IsInt
        {
            get { return m_iType == 0 || m_iType == 2 || m_iType == 3 || m_iType == 6 || m_iType == 7; }
        }

        /// <summary>Create(type, length): GS_INT 0, GS_REAL 1, negative: string.</summary>
        public static CVV Create(int type, int length) { return new CVV(type, length); }
        public static CVV Create() { return new CVV(1, 0); }

        /// <summary>CreateExt(type, length): the GS_* storage types, negative: string.</summary>
        public static CVV CreateExt(int type, int length) { return new CVV(type == 1 ? 5 : type, length); }

        public int Length
        {
            get { return iLength(); }
        }

        public int iLength() { return IsString ? m_Strings.Count : m_Values.Count; }

        public void SetLen(int length)
        {
            if (length < 0) length = 0;
            if (IsString)
            {
                while (m_Strings.Count > length) m_Strings.RemoveAt(m_Strings.Count - 1);
                while (m_Strings.Count < length) m_Strings.Add("");
            }
            else
            {
                while (m_Values.Count > length) m_Values.RemoveAt(m_Values.Count - 1);
                while (m_Values.Count < length) m_Values.Add(IsInt ? CSYS.iDUMMY : CSYS.rDUMMY);
            }
        }

        void Grow(int index)
        {
            if (index >= iLength()) SetLen(index + 1);
        }

        static bool Dummy(double v) { return v == CSYS.rDUMMY || v == CSYS.iDUMMY; }

        double Store(double v)
        {
            if (Dummy(v)) return IsInt ? CSYS.iDUMMY : CSYS.rDUMMY;
            return IsInt ? Math.Round(v) : v;
        }

        double NumberAt(int i)
        {
            if (i < 0 || i >= iLength()) return CSYS.rDUMMY;
            if (IsString)
            {
                double d;
                return double.TryParse(m_Strings[i], NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : CSYS.rDUMMY;
            }
            return m_Values[i];
        }

        void SetAt(int i, double v)
        {
            Grow(i);
            if (IsString) m_Strings[i] = Dummy(v) ? "" : v.ToString("R", CultureInfo.InvariantCulture);
            else m_Values[i] = Store(v);
        }

        void SetAt(int i, string s)
        {
            Grow(i);
            if (IsString) { m_Strings[i] = s ?? ""; return; }
            double d;
            m_Values[i] = double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? Store(d) : (IsInt ? CSYS.iDUMMY : CSYS.rDUMMY);
        }

        string StringAt(int i)
        {
            if (i < 0 || i >= iLength()) return "";
            if (IsString) return m_Strings[i];
            double v = m_Values[i];
            return Dummy(v) ? "*" : v.ToString(CultureInfo.InvariantCulture);
        }

        public double rGetReal(int i)
        {
            double v = NumberAt(i);
            return v == CSYS.iDUMMY ? CSYS.rDUMMY : v;
        }

        public int iGetInt(int i)
        {
            double v = NumberAt(i);
            if (Dummy(v) || v > int.MaxValue || v < int.MinValue) return CSYS.iDUMMY;
            return (int)Math.Round(v);
        }

        public void IGetString(int i, ref string value) { value = StringAt(i); }
        public void SetReal(int i, double value) { SetAt(i, value); }
        public void SetInt(int i, int value) { SetAt(i, value == CSYS.iDUMMY ? CSYS.rDUMMY : value); }
        public void SetString(int i, string value) { SetAt(i, value); }

        int Count(int start, int n)
        {
            return n < 0 ? iLength() - start : n;
        }

        public void SetRealN(int start, int n, double value) { for (int i = start; i < start + Count(start, n); i++) SetAt(i, value); }
        public void SetIntN(int start, int n, int value) { for (int i = start; i < start + Count(start, n); i++) SetInt(i, value); }
        public void SetStringN(int start, int n, string value) { for (int i = start; i < start + Count(start, n); i++) SetAt(i, value); }
        public void FillReal(double value) { SetRealN(0, -1, value); }
        public void FillInt(int value) { SetIntN(0, -1, value); }

        public void Append(string value) { SetAt(iLength(), value); }

        public void Append(CVV other)
        {
            int n = iLength();
            for (int i = 0; i < other.iLength(); i++)
            {
                if (IsString) SetAt(n + i, other.StringAt(i)); else SetAt(n + i, other.NumberAt(i));
            }
        }

        public void Copy(CVV src)
        {
            SetLen(0);
            for (int i = 0; i < src.iLength(); i++)
            {
                if (IsString) SetAt(i, src.StringAt(i)); else SetAt(i, src.NumberAt(i));
            }
            m_rFidStart = src.m_rFidStart;
            m_rFidIncr = src.m_rFidIncr;
        }

        /// <summary>Copies n elements of src from srcStart into this vector from destStart.</summary>
        public void Copy2(int destStart, CVV src, int srcStart, int n)
        {
            for (int i = 0; i < n; i++)
            {
                if (IsString) SetAt(destStart + i, src.StringAt(srcStart + i)); else SetAt(destStart + i, src.NumberAt(srcStart + i));
            }
        }

        public void Reverse()
        {
            m_Values.Reverse();
            m_Strings.Reverse();
        }

        public void Sort(int order)
        {
            if (IsString) m_Strings.Sort(StringComparer.OrdinalIgnoreCase);
            else
            {
                var real = m_Values.Where(v => !Dummy(v)).OrderBy(v => v).ToList();
                int dummies = m_Values.Count - real.Count;
                m_Values.Clear();
                m_Values.AddRange(real);
                for (int i = 0; i < dummies; i++) m_Values.Add(IsInt ? CSYS.iDUMMY : CSYS.rDUMMY);
            }
            if (order != 0) { if (IsString) m_Strings.Reverse(); else { var d = m_Values.Where(Dummy).ToList(); var r = m_Values.Where(v => !Dummy(v)).Reverse().ToList(); m_Values.Clear(); m_Values.AddRange(r); m_Values.AddRange(d); } }
        }

        public void RangeDouble(ref double min, ref double max)
        {
            min = CSYS.rDUMMY;
            max = CSYS.rDUMMY;
            for (int i = 0; i < iLength(); i++)
            {
                double v = rGetReal(i);
                if (v == CSYS.rDUMMY) continue;
                if (min == CSYS.rDUMMY || v < min) min = v;
                if (max == CSYS.rDUMMY || v > max) max = v;
            }
        }

        public int iCountDummies(int start, int n)
        {
            int c = 0;
            for (int i = start; i < start + Count(start, n); i++) if (rGetReal(i) == CSYS.rDUMMY) c++;
            return c;
        }

        /// <summary>First index in [start,end] of a value (yes, 1) or of a dummy (0), as the GX form; -1 if none.</summary>
        public int iFindDum(int start, int end, int yes, int backwards)
        {
            if (backwards == 0) { for (int i = start; i <= end && i < iLength(); i++) if ((rGetReal(i) != CSYS.rDUMMY) == (yes != 0)) return i; }
            else { for (int i = Math.Min(end, iLength() - 1); i >= start; i--) if ((rGetReal(i) != CSYS.rDUMMY) == (yes != 0)) return i; }
            return -1;
        }

        public double rSum()
        {
            double s = 0;
            for (int i = 0; i < iLength(); i++) { double v = rGetReal(i); if (v != CSYS.rDUMMY) s += v; }
            return s;
        }

        public double rWeightedMean(CVV weights)
        {
            double s = 0, w = 0;
            for (int i = 0; i < iLength(); i++)
            {
                double v = rGetReal(i), k = weights.rGetReal(i);
                if (v == CSYS.rDUMMY || k == CSYS.rDUMMY) continue;
                s += v * k;
                w += k;
            }
            return w == 0 ? CSYS.rDUMMY : s / w;
        }

        /// <summary>Multiplies by mult after adding base; dummies stay dummies.</summary>
        public void Trans(double add, double mult)
        {
            for (int i = 0; i < iLength(); i++) { double v = rGetReal(i); if (v != CSYS.rDUMMY) SetAt(i, (v + add) * mult); }
        }

        public void Abs()
        {
            for (int i = 0; i < iLength(); i++) { double v = rGetReal(i); if (v != CSYS.rDUMMY) SetAt(i, Math.Abs(v)); }
        }

        void Binary(CVV a, CVV b, Func<double, double, double> f)
        {
            int n = Math.Min(a.iLength(), b.iLength());
            SetLen(n);
            for (int i = 0; i < n; i++)
            {
                double x = a.rGetReal(i), y = b.rGetReal(i);
                SetAt(i, x == CSYS.rDUMMY || y == CSYS.rDUMMY ? CSYS.rDUMMY : f(x, y));
            }
        }

        // The GX form: the result goes to the second vector (b = this + a, this - a, this / a).
        public void Add(CVV a, CVV b) { b.Binary(this, a, (x, y) => x + y); }
        public void Subtract(CVV a, CVV b) { b.Binary(this, a, (x, y) => x - y); }
        public void Divide(CVV a, CVV b) { b.Binary(this, a, (x, y) => y == 0 ? CSYS.rDUMMY : x / y); }

        public void Diff(int n)
        {
            for (int k = 0; k < n; k++)
            {
                for (int i = 0; i < iLength() - 1; i++)
                {
                    double x = rGetReal(i), y = rGetReal(i + 1);
                    SetAt(i, x == CSYS.rDUMMY || y == CSYS.rDUMMY ? CSYS.rDUMMY : y - x);
                }
                if (iLength() > 0) SetAt(iLength() - 1, CSYS.rDUMMY);
            }
        }

        /// <summary>Base-10 log of the values: mode 0 dummies values at or below minimum, otherwise clips.</summary>
        public void Log(int mode, int negative, double minimum)
        {
            for (int i = 0; i < iLength(); i++)
            {
                double v = rGetReal(i);
                if (v == CSYS.rDUMMY) continue;
                if (v <= minimum) SetAt(i, mode == 0 ? CSYS.rDUMMY : Math.Log10(minimum));
                else SetAt(i, Math.Log10(v));
            }
        }

        public void InvLog(int mode, int negative, double minimum)
        {
            for (int i = 0; i < iLength(); i++) { double v = rGetReal(i); if (v != CSYS.rDUMMY) SetAt(i, Math.Pow(10, v)); }
        }

        public void Amplitude3D(CVV x, CVV y, CVV z)
        {
            int n = Math.Min(x.iLength(), Math.Min(y.iLength(), z.iLength()));
            SetLen(n);
            for (int i = 0; i < n; i++)
            {
                double a = x.rGetReal(i), b = y.rGetReal(i), c = z.rGetReal(i);
                SetAt(i, a == CSYS.rDUMMY || b == CSYS.rDUMMY || c == CSYS.rDUMMY ? CSYS.rDUMMY : Math.Sqrt(a * a + b * b + c * c));
            }
        }

        /// <summary>Fills this vector with the indices 0..n-1.</summary>
        public void InitIndex(int n)
        {
            SetLen(n);
            for (int i = 0; i < n; i++) SetAt(i, i);
        }

        /// <summary>Sorts data in the order of this index vector's values and writes the order back into the index.</summary>
        public void IndexOrder(CVV data)
        {
            var order = Enumerable.Range(0, data.iLength()).OrderBy(i => rGetReal(i)).ToList();
            var copy = CVV.Create(data.m_iType, 0);
            copy.Copy(data);
            for (int k = 0; k < order.Count; k++)
            {
                if (data.IsString) data.SetAt(k, copy.StringAt(order[k])); else data.SetAt(k, copy.NumberAt(order[k]));
            }
        }

        /// <summary>Sets the elements of this vector at the positions given by index to the values of src.</summary>
        public void IndexInsert(CVV src, CVV index)
        {
            for (int k = 0; k < index.iLength(); k++) SetAt(index.iGetInt(k), src.NumberAt(k));
        }

        /// <summary>Writes into dest the elements of this vector at the positions given by index.</summary>
        public void LookupIndex(CVV index, CVV dest)
        {
            dest.SetLen(index.iLength());
            for (int k = 0; k < index.iLength(); k++)
            {
                int i = index.iGetInt(k);
                if (IsString) dest.SetAt(k, StringAt(i)); else dest.SetAt(k, NumberAt(i));
            }
        }

        /// <summary>Fills index with the sort order of this vector.</summary>
        public void SortIndex1(CVV index, int order)
        {
            var ids = Enumerable.Range(0, iLength()).OrderBy(i => IsString ? 0 : rGetReal(i)).ThenBy(i => IsString ? StringAt(i) : "", StringComparer.OrdinalIgnoreCase).ToList();
            if (order != 0) ids.Reverse();
            index.SetLen(ids.Count);
            for (int k = 0; k < ids.Count; k++) index.SetAt(k, ids[k]);
        }

        /// <summary>
        /// Both key orders are ignored in this stub: rows are always ranked ascending by this
        /// vector and then by second. The host's two-key index sort applies order1 to the first key
        /// and order2 to the second, so a descending order requested here still gives an ascending
        /// index.
        /// </summary>
        public void SortIndex2(CVV second, CVV index, int order1, int order2)
        {
            var ids = Enumerable.Range(0, iLength()).OrderBy(i => rGetReal(i)).ThenBy(i => second.rGetReal(i)).ToList();
            index.SetLen(ids.Count);
            for (int k = 0; k < ids.Count; k++) index.SetAt(k, ids[k]);
        }

        /// <summary>1 ascending, -1 descending, 0 unordered; count receives the number of equal neighbours.</summary>
        public int iOrder(ref int count)
        {
            bool up = true, down = true;
            count = 0;
            for (int i = 1; i < iLength(); i++)
            {
                double a = rGetReal(i - 1), b = rGetReal(i);
                if (a == b) count++;
                if (b < a) up = false;
                if (b > a) down = false;
            }
            return up ? 1 : down ? -1 : 0;
        }

        /// <summary>
        /// floatBits and doubleBits are ignored in this stub. The result is not a CRC: it combines
        /// hash codes of the strings, or of the values rounded to six decimals, multiplying by 31
        /// at each step. The host computes an inexact CRC at the given float and double precision,
        /// so numbers from this method will not match the host's.
        /// </summary>
        public int CRCInexact(int crc, int floatBits, int doubleBits)
        {
            unchecked
            {
                int h = crc;
                for (int i = 0; i < iLength(); i++) h = h * 31 + (IsString ? StringAt(i).GetHashCode() : Math.Round(rGetReal(i), 6).GetHashCode());
                return h;
            }
        }

        public void MakeMemBased() { }
        public double rGetFidStart() { return m_rFidStart; }
        public double rGetFidIncr() { return m_rFidIncr; }
        public void SetFidStart(double start) { m_rFidStart = start; }
        public void SetFidIncr(double incr) { m_rFidIncr = incr; }

        /// <summary>Resamples this vector to a new fiducial start, increment and length (linear interpolation).</summary>
        public void ReFid(double start, double incr, int length)
        {
            var old = m_Values.ToList();
            double s0 = m_rFidStart, d0 = m_rFidIncr;
            SetLen(0);
            SetLen(length);
            for (int i = 0; i < length; i++)
            {
                double x = (start + i * incr - s0) / d0;
                int j = (int)Math.Floor(x);
                double v = CSYS.rDUMMY;
                if (j >= 0 && j < old.Count)
                {
                    if (j + 1 < old.Count && !Dummy(old[j]) && !Dummy(old[j + 1])) v = old[j] + (old[j + 1] - old[j]) * (x - j);
                    else if (x == j) v = old[j];
                }
                SetAt(i, v);
            }
            m_rFidStart = start;
            m_rFidIncr = incr;
        }

        public void ReFidVV(CVV model) { ReFid(model.m_rFidStart, model.m_rFidIncr, model.iLength()); }

        public void SetupIndex(CVV reference, CVV output, int mode, double spacing)
        {
            output.SetLen(iLength());
            for (int i = 0; i < iLength(); i++)
            {
                double v = rGetReal(i);
                int best = -1;
                for (int k = 0; k < reference.iLength(); k++) if (reference.rGetReal(k) == v) { best = k; break; }
                output.SetAt(i, best < 0 ? CSYS.rDUMMY : best);
            }
        }

        public static void Statistics(CST st, CVV vv) { st.DataVV(vv); }
        /// <summary>
        /// This stub leaves x and y unchanged and ignores pj. The host's vector projection converts
        /// the x and y values in place through the given projection.
        /// </summary>
        public static void Project(CPJ pj, CVV x, CVV y) { }
    }

    public partial class CVA : CHANDLE
    {
        internal readonly List<double[]> m_Rows = new List<double[]>();
        internal readonly int m_iCols;
        internal readonly int m_iType;
        double m_rFidStart = 0.0, m_rFidIncr = 1.0;

        internal CVA(int type, int rows, int cols) : base()
        {
            m_iType = type;
            m_iCols = Math.Max(1, cols);
            SetLn(rows);
        }

        internal CVA() : this(1, 0, 1) { }

        public static CVA Create(int type, int rows, int cols) { return new CVA(type, rows, cols); }
        public static CVA CreateExt(int type, int rows, int cols) { return new CVA(type, rows, cols); }

        public int iLen() { return m_Rows.Count; }
        public int iCol() { return m_iCols; }

        public void SetLn(int rows)
        {
            while (m_Rows.Count > rows) m_Rows.RemoveAt(m_Rows.Count - 1);
            while (m_Rows.Count < rows) m_Rows.Add(Enumerable.Repeat(CSYS.rDUMMY, m_iCols).ToArray());
        }

        /// <summary>Copies row (rowOrCol 0) or column (1) number n into vv.</summary>
        public void GetVV(int n, int rowOrCol, CVV vv)
        {
            if (rowOrCol == 0) { vv.SetLen(m_iCols); for (int c = 0; c < m_iCols; c++) vv.SetReal(c, n < m_Rows.Count ? m_Rows[n][c] : CSYS.rDUMMY); }
            else { vv.SetLen(m_Rows.Count); for (int r = 0; r < m_Rows.Count; r++) vv.SetReal(r, n < m_iCols ? m_Rows[r][n] : CSYS.rDUMMY); }
        }

        public void SetVV(int n, int rowOrCol, CVV vv)
        {
            if (rowOrCol == 0) { if (n >= m_Rows.Count) SetLn(n + 1); for (int c = 0; c < m_iCols && c < vv.iLength(); c++) m_Rows[n][c] = vv.rGetReal(c); }
            else { if (vv.iLength() > m_Rows.Count) SetLn(vv.iLength()); for (int r = 0; r < vv.iLength(); r++) if (n < m_iCols) m_Rows[r][n] = vv.rGetReal(r); }
        }

        /// <summary>All values, row by row, in one vector.</summary>
        public CVV GetFullVV()
        {
            var vv = CVV.Create(1, 0);
            int i = 0;
            foreach (var row in m_Rows) foreach (var v in row) vv.SetReal(i++, v);
            return vv;
        }

        public void Copy2(int destRow, int destCol, CVA src, int srcRow, int srcCol, int rows, int cols)
        {
            for (int r = 0; r < rows; r++)
            {
                if (destRow + r >= m_Rows.Count) SetLn(destRow + r + 1);
                for (int c = 0; c < cols; c++)
                {
                    double v = srcRow + r < src.m_Rows.Count && srcCol + c < src.m_iCols ? src.m_Rows[srcRow + r][srcCol + c] : CSYS.rDUMMY;
                    if (destCol + c < m_iCols) m_Rows[destRow + r][destCol + c] = v;
                }
            }
        }

        public void RangeDouble(ref double min, ref double max) { GetFullVV().RangeDouble(ref min, ref max); }

        public void Trans(double add, double mult)
        {
            foreach (var row in m_Rows) for (int c = 0; c < row.Length; c++) if (row[c] != CSYS.rDUMMY) row[c] = (row[c] + add) * mult;
        }

        /// <summary>Adds the elevation of each row to every depth in that row (negated when depths are down).</summary>
        public void AddElevationsVVToDepths(CVV elevations, int negativeDown)
        {
            for (int r = 0; r < m_Rows.Count; r++)
            {
                double e = elevations.rGetReal(r);
                if (e == CSYS.rDUMMY) continue;
                for (int c = 0; c < m_iCols; c++)
                    if (m_Rows[r][c] != CSYS.rDUMMY) m_Rows[r][c] = negativeDown != 0 ? e - m_Rows[r][c] : e + m_Rows[r][c];
            }
        }

        public void LookupIndex(CVV index, CVA dest)
        {
            dest.SetLn(index.iLength());
            for (int k = 0; k < index.iLength(); k++)
            {
                int i = index.iGetInt(k);
                for (int c = 0; c < Math.Min(m_iCols, dest.m_iCols); c++) dest.m_Rows[k][c] = i >= 0 && i < m_Rows.Count ? m_Rows[i][c] : CSYS.rDUMMY;
            }
        }

        /// <summary>0 when some row repeats the one before within tol; the first such row and column are returned.</summary>
        public int iCheckForRepeating2(CVV reference, int correct, CVV elevations, double tol, ref int badRow, ref int badCol)
        {
            for (int r = 1; r < m_Rows.Count; r++)
                for (int c = 0; c < m_iCols; c++)
                    if (m_Rows[r][c] != CSYS.rDUMMY && Math.Abs(m_Rows[r][c] - m_Rows[r - 1][c]) <= tol) { badRow = r; badCol = c; return 0; }
            return 1;
        }

        public double rGetFidStart() { return m_rFidStart; }
        public double rGetFidIncr() { return m_rFidIncr; }
        public void SetFidStart(double start) { m_rFidStart = start; }
        public void SetFidIncr(double incr) { m_rFidIncr = incr; }
    }
}
