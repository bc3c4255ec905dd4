// Stand-in for the desktop host's GX API members that the geochemistry extension (035) and its
// library (036) call: the locked-VV views (CGXNETCore.GetDoubleVV/GetIntVV/GetByteVV and the
// vectors they hand back). The host hands out views of native memory; here they are copies of the
// VV's values (a string VV gives its strings as zero-padded records of the VV's width).
using System;
using System.Text;

namespace GeoEngine.Core.GXNet
{
    /// <summary>A block of items read from a VV.</summary>
    public class Vector
    {
        protected int m_count;
        public int Count { get { return m_count; } set { m_count = value; } }
    }

    public class DoubleVector : Vector
    {
        private readonly double[] items;
        public DoubleVector(double[] items) { this.items = items; m_count = items.Length; }
        public double this[int position] { get { return items[position]; } set { items[position] = value; } }
    }

    public class IntVector : Vector
    {
        private readonly int[] items;
        public IntVector(int[] items) { this.items = items; m_count = items.Length; }
        public int this[int position] { get { return items[position]; } set { items[position] = value; } }
    }

    public class ByteVector : Vector
    {
        private readonly byte[] items;
        public ByteVector(byte[] items) { this.items = items; m_count = items.Length; }
        public byte this[int position] { get { return items[position]; } set { items[position] = value; } }
    }

    public partial class CGXNETCore
    {
        /// <summary>The first count values of the VV as doubles.</summary>
        public static DoubleVector GetDoubleVV(CVV vv, int count)
        {
            double[] d = new double[count];
            for (int i = 0; i < count; i++)
                d[i] = vv.rGetReal(i);
            return new DoubleVector(d);
        }

        /// <summary>The first count values of the VV as integers (dummies as the integer dummy).</summary>
        public static IntVector GetIntVV(CVV vv, int count)
        {
            int[] d = new int[count];
            for (int i = 0; i < count; i++)
            {
                double v = vv.rGetReal(i);
                d[i] = v == CSYS.rDUMMY ? CSYS.iDUMMY : (int)v;
            }
            return new IntVector(d);
        }

        /// <summary>
        /// The VV's strings as records of its width (count bytes in all), each UTF-8 and zero-padded.
        /// </summary>
        public static ByteVector GetByteVV(CVV vv, int count)
        {
            byte[] b = new byte[count];
            int width = vv.StringWidth;
            if (width <= 0)
                return new ByteVector(b);
            for (int i = 0; i * width < count && i < vv.iLength(); i++)
            {
                string s = "";
                vv.IGetString(i, ref s);
                byte[] bytes = Encoding.UTF8.GetBytes(s ?? "");
                Array.Copy(bytes, 0, b, i * width, Math.Min(bytes.Length, Math.Min(width - 1, count - i * width)));
            }
            return new ByteVector(b);
        }
    }

    public partial class CVV
    {
        /// <summary>The characters of a string VV's records (0 for a numeric VV).</summary>
        public int StringWidth { get { return m_iType < 0 ? -m_iType : 0; } }
    }
}
