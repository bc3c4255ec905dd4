// Stand-in for the desktop host's GX API (Ixritra.Desktop.GXNet): members that geogxnet's
// database, IP, drill-hole and processing packages call and the other stand-in
// files lack.
using System;
using System.Collections.Generic;
using System.Linq;
using GeoEngine.Core.GXNet;

namespace Ixritra.Desktop.GXNet
{
    public partial class CEDB
    {
        /// <summary>The channel the user works in: the database's first channel (-1 when it has none).</summary>
        public int GetCurChanSymb()
        {
            var db = Lock();
            using (var lst = CLST.Create(128))
            {
                db.NormalChanLST(lst);
                if (lst.iSize() == 0) return -1;
                string name = "";
                int symb = -1;
                lst.GtSymbItem(0, ref name, ref symb);
                return symb;
            }
        }
    }

    public partial class CFFT
    {
        public int BWorth(object wavelength, double order, int pass) { return BWorth(wavelength, (int)order, pass); }
    }
}

namespace Ixritra.Desktop.GXNet
{
    /// <summary>A channel math expression of a database (statements "out = expression;").</summary>
    public partial class CEXP
    {
        internal string m_szExpression = "";

        public static CEXP Create(CDB db, string expression, int length) { return new CEXP { m_szExpression = expression ?? "" }; }
    }

    public partial class CDU
    {
        /// <summary>
        /// Applies the expression to a line of the database, row by row: the channels it names are
        /// read, the assigned ones written (made when missing), "@" names are temporaries. Numbers,
        /// + - * / % ** ^, comparisons, &amp;&amp; || !, ?:, the usual functions (abs, sqrt, exp,
        /// log, log10, sin, cos, tan, asin, acos, atan, atan2, min, max, floor, ceil, round,
        /// sign, the *_deg trigonometry), @PI, @E and DUMMY; a dummy in gives a dummy out.
        /// </summary>
        public static int Math(CDB db, int line, CEXP exp)
        {
            var statements = new List<KeyValuePair<string, ExpressionParser.Node>>();
            var names = new List<string>();
            foreach (string text in exp.m_szExpression.Split(';'))
            {
                if (text.Trim().Length == 0) continue;
                int eq = ExpressionParser.AssignmentIndex(text);
                string target = eq > 0 ? text.Substring(0, eq).Trim() : null;
                var node = ExpressionParser.Parse(eq > 0 ? text.Substring(eq + 1) : text, names);
                statements.Add(new KeyValuePair<string, ExpressionParser.Node>(target, node));
            }
            var inputs = new Dictionary<string, CVV>(StringComparer.OrdinalIgnoreCase);
            int rows = 0;
            double fidStart = 0, fidIncr = 1;
            foreach (string n in names.Where(n => !n.StartsWith("@")).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                int chan = db.FindChan(n);
                if (chan < 0) continue;
                var vv = CVV.Create(5, 0);
                db.GetChanVV(line, chan, vv);
                if (vv.iLength() > rows) { rows = vv.iLength(); fidStart = vv.rGetFidStart(); fidIncr = vv.rGetFidIncr(); }
                inputs[n] = vv;
            }
            var outputs = new Dictionary<string, CVV>(StringComparer.OrdinalIgnoreCase);
            foreach (var st in statements)
                if (st.Key != null && !st.Key.StartsWith("@") && !outputs.ContainsKey(st.Key))
                {
                    var vv = CVV.Create(5, rows);
                    vv.SetFidStart(fidStart);
                    vv.SetFidIncr(fidIncr);
                    CVV old;
                    if (inputs.TryGetValue(st.Key, out old)) vv.Copy(old);
                    outputs[st.Key] = vv;
                }
            ExpressionParser.Inputs = inputs;
            for (int r = 0; r < rows; r++)
            {
                ExpressionParser.Row = r;
                var values = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
                foreach (var i in inputs) values[i.Key] = r < i.Value.iLength() ? i.Value.rGetReal(r) : CSYS.rDUMMY;
                foreach (var st in statements)
                {
                    double v = st.Value.Eval(values);
                    if (st.Key == null) continue;
                    values[st.Key] = v;
                    CVV o;
                    if (outputs.TryGetValue(st.Key, out o)) o.SetReal(r, v);
                }
            }
            foreach (var o in outputs)
            {
                int chan = db.FindChan(o.Key);
                if (chan < 0) chan = db.CreateSymb(o.Key, 2, 0, 5);
                db.PutChanVV(line, chan, o.Value);
            }
            return 0;
        }
    }

    /// <summary>Parses and evaluates the expressions of CDU.Math.</summary>
    internal static class ExpressionParser
    {
        internal abstract class Node { public abstract double Eval(IDictionary<string, double> values); }

        /// <summary>The row being evaluated and the channels read, for name.offset(n).</summary>
        [ThreadStatic] internal static int Row;
        [ThreadStatic] internal static IDictionary<string, CVV> Inputs;

        sealed class Offset : Node
        {
            public string Name; public Node By;
            public override double Eval(IDictionary<string, double> values)
            {
                CVV vv;
                if (Inputs == null || !Inputs.TryGetValue(Name, out vv)) throw new CERROR(string.Format("The channel {0} does not exist.", Name));
                double by = By.Eval(values);
                int i = Row + (int)System.Math.Round(by);
                return by == CSYS.rDUMMY || i < 0 || i >= vv.iLength() ? CSYS.rDUMMY : vv.rGetReal(i);
            }
        }

        sealed class Num : Node { public double V; public override double Eval(IDictionary<string, double> values) { return V; } }

        sealed class Var : Node
        {
            public string Name;
            public override double Eval(IDictionary<string, double> values)
            {
                double v;
                if (values.TryGetValue(Name, out v)) return v;
                throw new CERROR(string.Format("The channel or variable {0} does not exist.", Name));
            }
        }

        sealed class Call : Node
        {
            public Func<double[], double> F;
            public Node[] Args;
            public bool Lazy;
            public override double Eval(IDictionary<string, double> values)
            {
                var a = Args.Select(n => n.Eval(values)).ToArray();
                if (!Lazy && a.Any(x => x == CSYS.rDUMMY)) return CSYS.rDUMMY;
                double r = F(a);
                return double.IsNaN(r) || double.IsInfinity(r) ? CSYS.rDUMMY : r;
            }
        }

        sealed class Cond : Node
        {
            public Node Test, Then, Else;
            public override double Eval(IDictionary<string, double> values)
            {
                double t = Test.Eval(values);
                if (t == CSYS.rDUMMY) return CSYS.rDUMMY;
                return t != 0 ? Then.Eval(values) : Else.Eval(values);
            }
        }

        /// <summary>The position of the statement's assignment '=' (not part of ==, !=, &lt;=, &gt;=), or -1.</summary>
        internal static int AssignmentIndex(string s)
        {
            for (int i = 0; i < s.Length; i++)
                if (s[i] == '=' && (i + 1 >= s.Length || s[i + 1] != '=') && (i == 0 || "=!<>".IndexOf(s[i - 1]) < 0)) return i;
            return -1;
        }

        internal static Node Parse(string text, List<string> names)
        {
            var p = new Parser { S = text, Names = names };
            Node n = p.Ternary();
            p.Skip();
            if (p.I < p.S.Length) throw new CERROR(string.Format("Unexpected '{0}' in the expression.", p.S.Substring(p.I)));
            return n;
        }

        static readonly double D2R = System.Math.PI / 180.0;

        static readonly Dictionary<string, Func<double[], double>> Functions = new Dictionary<string, Func<double[], double>>(StringComparer.OrdinalIgnoreCase)
        {
            { "abs", a => System.Math.Abs(a[0]) }, { "sqrt", a => System.Math.Sqrt(a[0]) }, { "exp", a => System.Math.Exp(a[0]) },
            { "exp10", a => System.Math.Pow(10, a[0]) }, { "log", a => System.Math.Log(a[0]) }, { "log10", a => System.Math.Log10(a[0]) },
            { "sin", a => System.Math.Sin(a[0]) }, { "cos", a => System.Math.Cos(a[0]) }, { "tan", a => System.Math.Tan(a[0]) },
            { "asin", a => System.Math.Asin(a[0]) }, { "acos", a => System.Math.Acos(a[0]) }, { "atan", a => System.Math.Atan(a[0]) },
            { "atan2", a => System.Math.Atan2(a[0], a[1]) }, { "sinh", a => System.Math.Sinh(a[0]) }, { "cosh", a => System.Math.Cosh(a[0]) },
            { "tanh", a => System.Math.Tanh(a[0]) }, { "sin_deg", a => System.Math.Sin(a[0] * D2R) }, { "cos_deg", a => System.Math.Cos(a[0] * D2R) },
            { "tan_deg", a => System.Math.Tan(a[0] * D2R) }, { "asin_deg", a => System.Math.Asin(a[0]) / D2R }, { "acos_deg", a => System.Math.Acos(a[0]) / D2R },
            { "atan_deg", a => System.Math.Atan(a[0]) / D2R }, { "atan2_deg", a => System.Math.Atan2(a[0], a[1]) / D2R },
            { "min", a => a.Min() }, { "max", a => a.Max() }, { "floor", a => System.Math.Floor(a[0]) }, { "ceil", a => System.Math.Ceiling(a[0]) },
            { "round", a => System.Math.Round(a[0], MidpointRounding.AwayFromZero) }, { "sign", a => System.Math.Sign(a[0]) },
            { "div", a => System.Math.Truncate(a[0] / a[1]) },
        };

        sealed class Parser
        {
            public string S; public int I; public List<string> Names;

            public void Skip() { while (I < S.Length && char.IsWhiteSpace(S[I])) I++; }
            bool Eat(string op)
            {
                Skip();
                if (string.CompareOrdinal(S, I, op, 0, op.Length) != 0) return false;
                I += op.Length;
                return true;
            }

            static Node Bin(Node a, Node b, Func<double, double, double> f) { return new Call { Args = new[] { a, b }, F = x => f(x[0], x[1]) }; }

            public Node Ternary()
            {
                Node t = Or();
                if (!Eat("?")) return t;
                Node a = Ternary();
                if (!Eat(":")) throw new CERROR("':' expected in the expression.");
                return new Cond { Test = t, Then = a, Else = Ternary() };
            }
            Node Or() { Node n = And(); while (Eat("||")) n = Bin(n, And(), (a, b) => (a != 0 || b != 0) ? 1 : 0); return n; }
            Node And() { Node n = Cmp(); while (Eat("&&")) n = Bin(n, Cmp(), (a, b) => (a != 0 && b != 0) ? 1 : 0); return n; }
            Node Cmp()
            {
                Node n = Add();
                while (true)
                {
                    if (Eat("==")) n = Bin(n, Add(), (a, b) => a == b ? 1 : 0);
                    else if (Eat("!=")) n = Bin(n, Add(), (a, b) => a != b ? 1 : 0);
                    else if (Eat("<=")) n = Bin(n, Add(), (a, b) => a <= b ? 1 : 0);
                    else if (Eat(">=")) n = Bin(n, Add(), (a, b) => a >= b ? 1 : 0);
                    else if (Eat("<")) n = Bin(n, Add(), (a, b) => a < b ? 1 : 0);
                    else if (Eat(">")) n = Bin(n, Add(), (a, b) => a > b ? 1 : 0);
                    else return n;
                }
            }
            Node Add()
            {
                Node n = Mul();
                while (true)
                {
                    if (Eat("+")) n = Bin(n, Mul(), (a, b) => a + b);
                    else if (Eat("-")) n = Bin(n, Mul(), (a, b) => a - b);
                    else return n;
                }
            }
            Node Mul()
            {
                Node n = Pow();
                while (true)
                {
                    Skip();
                    if (I + 1 < S.Length && S[I] == '*' && S[I + 1] == '*') return n;
                    if (Eat("*")) n = Bin(n, Pow(), (a, b) => a * b);
                    else if (Eat("/")) n = Bin(n, Pow(), (a, b) => b == 0 ? CSYS.rDUMMY : a / b);
                    else if (Eat("%")) n = Bin(n, Pow(), (a, b) => b == 0 ? CSYS.rDUMMY : a % b);
                    else return n;
                }
            }
            Node Pow()
            {
                Node n = Unary();
                if (Eat("**") || Eat("^")) return Bin(n, Pow(), (a, b) => System.Math.Pow(a, b));
                return n;
            }
            Node Unary()
            {
                if (Eat("-")) { Node u = Unary(); return new Call { Args = new[] { u }, F = a => -a[0] }; }
                if (Eat("+")) return Unary();
                if (Eat("!")) { Node u = Unary(); return new Call { Args = new[] { u }, F = a => a[0] == 0 ? 1 : 0 }; }
                return Primary();
            }
            Node Primary()
            {
                Skip();
                if (Eat("("))
                {
                    Node n = Ternary();
                    if (!Eat(")")) throw new CERROR("')' expected in the expression.");
                    return n;
                }
                int start = I;
                if (I < S.Length && (char.IsDigit(S[I]) || S[I] == '.'))
                {
                    while (I < S.Length && (char.IsDigit(S[I]) || S[I] == '.' || ((S[I] == 'e' || S[I] == 'E') && I + 1 < S.Length && (char.IsDigit(S[I + 1]) || S[I + 1] == '-' || S[I + 1] == '+')))) I += (S[I] == 'e' || S[I] == 'E') ? 2 : 1;
                    return new Num { V = double.Parse(S.Substring(start, I - start), System.Globalization.CultureInfo.InvariantCulture) };
                }
                while (I < S.Length && (char.IsLetterOrDigit(S[I]) || S[I] == '_' || S[I] == '@' || S[I] == '.')) I++;
                string name = S.Substring(start, I - start);
                if (name.Length == 0) throw new CERROR(string.Format("Unexpected '{0}' in the expression.", S.Substring(I)));
                if (name.Equals("@PI", StringComparison.OrdinalIgnoreCase)) return new Num { V = System.Math.PI };
                if (name.Equals("@E", StringComparison.OrdinalIgnoreCase)) return new Num { V = System.Math.E };
                if (name.Equals("DUMMY", StringComparison.OrdinalIgnoreCase)) return new Num { V = CSYS.rDUMMY };
                Skip();
                if (I < S.Length && S[I] == '(')
                {
                    I++;
                    var args = new List<Node>();
                    if (!Eat(")"))
                    {
                        do args.Add(Ternary()); while (Eat(","));
                        if (!Eat(")")) throw new CERROR("')' expected in the expression.");
                    }
                    if (name.EndsWith(".offset", StringComparison.OrdinalIgnoreCase) && args.Count == 1)
                    {
                        string chan = name.Substring(0, name.Length - 7);
                        Names.Add(chan);
                        return new Offset { Name = chan, By = args[0] };
                    }
                    Func<double[], double> f;
                    if (!Functions.TryGetValue(name, out f)) throw new CERROR(string.Format("The function {0} is not known.", name));
                    return new Call { Args = args.ToArray(), F = f };
                }
                Names.Add(name);
                return new Var { Name = name };
            }
        }
    }

    public partial class CVVU
    {
        /// <summary>Sets to dummy the values whose mask value is a dummy (an empty string in a string mask).</summary>
        public static int Mask(CVV vv, CVV mask)
        {
            for (int i = 0; i < vv.iLength() && i < mask.iLength(); i++)
            {
                string text = "";
                if (mask.IsString) mask.IGetString(i, ref text);
                if (mask.IsString ? string.IsNullOrEmpty(text) : mask.rGetReal(i) == CSYS.rDUMMY) vv.SetReal(i, CSYS.rDUMMY);
            }
            return 0;
        }

        /// <summary>Fills the dummies inside a vector by linear interpolation between its values (edges left as they are).</summary>
        public static int Interp(CVV vv, int mode, int edges)
        {
            int n = vv.iLength();
            int prev = -1;
            for (int i = 0; i < n; i++)
            {
                if (vv.rGetReal(i) == CSYS.rDUMMY) continue;
                if (prev >= 0 && i - prev > 1)
                {
                    double a = vv.rGetReal(prev), b = vv.rGetReal(i);
                    for (int k = prev + 1; k < i; k++) vv.SetReal(k, a + (b - a) * (k - prev) / (i - prev));
                }
                prev = i;
            }
            return 0;
        }
    }
}

namespace Ixritra.Desktop.GXNet
{
    public partial class CDU
    {
        static CVV Read(CDB db, int line, int chan)
        {
            var vv = CVV.Create(5, 0);
            db.GetChanVV(line, chan, vv);
            return vv;
        }

        /// <summary>The distance along the line from its first point (X, Y channels).</summary>
        public static int Distance(CDB db, int line, int x, int y, int dist)
        {
            CVV vx = Read(db, line, x), vy = Read(db, line, y), d = CVV.Create(5, vx.iLength());
            d.SetFidStart(vx.rGetFidStart());
            d.SetFidIncr(vx.rGetFidIncr());
            double sum = 0;
            for (int i = 0; i < vx.iLength(); i++)
            {
                if (i > 0) sum += System.Math.Sqrt(System.Math.Pow(vx.rGetReal(i) - vx.rGetReal(i - 1), 2) + System.Math.Pow(vy.rGetReal(i) - vy.rGetReal(i - 1), 2));
                d.SetReal(i, sum);
            }
            db.PutChanVV(line, dist, d);
            return 0;
        }

        /// <summary>A channel of the fiducials of another.</summary>
        public static void MakeFid(CDB db, int line, int input, int output)
        {
            CVV v = Read(db, line, input), f = CVV.Create(5, v.iLength());
            for (int i = 0; i < v.iLength(); i++) f.SetReal(i, v.rGetFidStart() + i * v.rGetFidIncr());
            f.SetFidStart(v.rGetFidStart());
            f.SetFidIncr(v.rGetFidIncr());
            db.PutChanVV(line, output, f);
        }

        /// <summary>
        /// Resamples a channel at a regular spacing of a reference channel (e.g. distance),
        /// linearly; the spacing is the reference's mean step when none is given.
        /// </summary>
        public static int ReFid(CDB db, int line, int input, int reference, int output, int mode, double start, double incr, double max)
        {
            CVV v = Read(db, line, input), r = Read(db, line, reference);
            int n = System.Math.Min(v.iLength(), r.iLength());
            var o = CVV.Create(5, 0);
            if (n > 1)
            {
                double r0 = start == CSYS.rDUMMY ? r.rGetReal(0) : start, r1 = r.rGetReal(n - 1);
                double step = incr == CSYS.rDUMMY || incr <= 0 ? (r1 - r.rGetReal(0)) / (n - 1) : incr;
                int count = step > 0 ? (int)System.Math.Floor((r1 - r0) / step + 1e-9) + 1 : n;
                o.SetLen(count);
                int k = 0;
                for (int i = 0; i < count; i++)
                {
                    double at = r0 + i * step;
                    while (k < n - 2 && r.rGetReal(k + 1) < at) k++;
                    double a = r.rGetReal(k), b = r.rGetReal(k + 1), va = v.rGetReal(k), vb = v.rGetReal(k + 1);
                    o.SetReal(i, va == CSYS.rDUMMY || vb == CSYS.rDUMMY ? CSYS.rDUMMY : b == a ? va : va + (vb - va) * (at - a) / (b - a));
                }
                o.SetFidStart(r0);
                o.SetFidIncr(step);
            }
            db.PutChanVV(line, output, o);
            return 0;
        }

        /// <summary>The line's direction in degrees clockwise from north, first point to last.</summary>
        public static double rDirection(CDB db, int line, int x, int y)
        {
            CVV vx = Read(db, line, x), vy = Read(db, line, y);
            int n = System.Math.Min(vx.iLength(), vy.iLength());
            if (n < 2) return 0.0;
            double d = System.Math.Atan2(vx.rGetReal(n - 1) - vx.rGetReal(0), vy.rGetReal(n - 1) - vy.rGetReal(0)) * 180.0 / System.Math.PI;
            return d < 0 ? d + 360.0 : d;
        }
    }

    /// <summary>
    /// The Fourier transform of a line (a plain discrete transform of the line with its mean
    /// removed, dummies filled linearly): low- and high-pass filters by wavelength; the inverse
    /// puts the mean back and the dummies where the input had them.
    /// </summary>
    public partial class CFFT
    {
        double[] m_Re = new double[0], m_Im = new double[0];
        double m_rMean, m_rIncr = 1;

        public static CFFT Create(CVV vv, double increment, int type)
        {
            var fft = new CFFT { m_rIncr = increment > 0 && increment != CSYS.rDUMMY ? increment : 1 };
            var data = CVV.Create(5, 0);
            data.Copy(vv);
            CVVU.Interp(data, 2, 0);
            int n = data.iLength();
            var x = new double[n];
            int valid = 0;
            for (int i = 0; i < n; i++) { x[i] = data.rGetReal(i); if (x[i] != CSYS.rDUMMY) { fft.m_rMean += x[i]; valid++; } }
            fft.m_rMean = valid > 0 ? fft.m_rMean / valid : 0;
            for (int i = 0; i < n; i++) x[i] = x[i] == CSYS.rDUMMY ? 0 : x[i] - fft.m_rMean;
            fft.m_Re = new double[n];
            fft.m_Im = new double[n];
            for (int k = 0; k < n; k++)
                for (int t = 0; t < n; t++)
                {
                    double a = -2 * System.Math.PI * k * t / n;
                    fft.m_Re[k] += x[t] * System.Math.Cos(a);
                    fft.m_Im[k] += x[t] * System.Math.Sin(a);
                }
            return fft;
        }

        /// <summary>The wavelength of a frequency index (infinite for 0).</summary>
        double Wavelength(int k)
        {
            int n = m_Re.Length;
            int f = System.Math.Min(k, n - k);
            return f == 0 ? double.PositiveInfinity : n * m_rIncr / f;
        }

        void Keep(Func<double, bool> keep)
        {
            for (int k = 0; k < m_Re.Length; k++)
                if (!keep(Wavelength(k))) { m_Re[k] = 0; m_Im[k] = 0; }
        }

        /// <summary>Passes the wavelengths longer than the cutoff.</summary>
        public int LowPass(object wavelength) { double w = Convert.ToDouble(wavelength); Keep(l => l >= w); return 0; }

        /// <summary>Passes the wavelengths shorter than the cutoff.</summary>
        public int HighPass(object wavelength, double fidIncrement) { double w = Convert.ToDouble(wavelength); Keep(l => l <= w && !double.IsInfinity(l)); m_rMean = 0; return 0; }

        public void Inverse(CVV output, CVV input)
        {
            int n = m_Re.Length;
            output.SetLen(n);
            for (int t = 0; t < n; t++)
            {
                double sum = 0;
                for (int k = 0; k < n; k++)
                {
                    double a = 2 * System.Math.PI * k * t / n;
                    sum += m_Re[k] * System.Math.Cos(a) - m_Im[k] * System.Math.Sin(a);
                }
                output.SetReal(t, t < input.iLength() && input.rGetReal(t) == CSYS.rDUMMY ? CSYS.rDUMMY : sum / n + m_rMean);
            }
        }
    }
}
