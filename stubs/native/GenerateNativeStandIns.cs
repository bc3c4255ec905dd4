// Stand-in generator for the native engine: reads every [DllImport] declaration under the source
// root and writes one C file per native module, with one plain function per entry point.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

public class GenerateNativeStandIns : Task
{
    [Required] public string SourceRoot { get; set; }
    [Required] public string OutputDirectory { get; set; }
    [Required] public string LibraryDirectory { get; set; }
    [Required] public string Compiler { get; set; }
    [Output] public ITaskItem[] Libraries { get; set; }

    static readonly Regex Import = new Regex(
        @"\[\s*(?:global::)?(?:System\.Runtime\.InteropServices\.)?DllImport(?:Attribute)?\s*\((?<args>[^\]]*?)\)\s*\]" +
        @"(?<attrs>(?:\s*\[[^\]]*\])*)" +
        @"\s*(?:(?:public|private|internal|protected|static|extern|unsafe|new)\s+)+" +
        @"(?<ret>[\w.:<>?*]+(?:\s*\[\s*\])?)\s+@?(?<name>\w+)\s*\(", RegexOptions.Compiled);
    static readonly Regex Const = new Regex(@"const\s+string\s+(\w+)\s*=\s*""([^""]*)""", RegexOptions.Compiled);
    static readonly Regex Ident = new Regex(@"^[A-Za-z_][A-Za-z_0-9]*$", RegexOptions.Compiled);
    // "IntPtr p = xPINVOKE.Member(" whose result the proxy frees with Marshal.FreeBSTR(p) before its next call
    static readonly Regex PointerCall = new Regex(@"IntPtr\s+(\w+)\s*=\s*[\w.:]*PINVOKE\.(\w+)\(", RegexOptions.Compiled);
    static readonly Regex NextCall = new Regex(@"PINVOKE\.(?!SWIGPendingException)\w+\(", RegexOptions.Compiled);

    static bool Skip(string path)
    {
        string p = path.Replace('\\', '/');
        return p.Contains("/bin/") || p.Contains("/obj/") || p.Contains("/.git/") || p.Contains("/artifacts/") || p.Contains("/node_modules/");
    }

    public override bool Execute()
    {
        var files = Directory.EnumerateFiles(SourceRoot, "*.cs", SearchOption.AllDirectories).Where(f => !Skip(f)).ToList();
        var texts = files.Select(f => File.ReadAllText(f)).ToList();
        var consts = new Dictionary<string, string>();
        foreach (var t in texts)
            foreach (Match m in Const.Matches(t))
                consts[m.Groups[1].Value] = m.Groups[2].Value;

        // members whose pointer the proxies read as a BSTR and free: they answer an empty BSTR
        var bstrMembers = new HashSet<string>(StringComparer.Ordinal);
        foreach (var t in texts)
            foreach (Match m in PointerCall.Matches(t))
            {
                int end = m.Index + m.Length;
                Match next = NextCall.Match(t, end);
                string span = t.Substring(end, (next.Success ? next.Index : t.Length) - end);
                if (Regex.IsMatch(span, @"FreeBSTR\(\s*" + m.Groups[1].Value + @"\s*\)")) bstrMembers.Add(m.Groups[2].Value);
            }

        // module -> entry point -> C return kind
        var modules = new SortedDictionary<string, SortedDictionary<string, string>>(StringComparer.Ordinal);
        // lower-case module name -> the spellings the code uses (Mono looks for lib<spelling>.so;
        // kernel32 it resolves inside its own runtime unless a dllmap names a library)
        var spellings = new Dictionary<string, HashSet<string>>();
        // source files that import kernel32, which Mono resolves inside its own runtime: their
        // assemblies need a dllmap to reach the stand-in (native.targets writes it)
        var kernel32Importers = new SortedSet<string>(StringComparer.Ordinal);
        for (int i = 0; i < texts.Count; i++)
        {
            string t = texts[i];
            foreach (Match m in Import.Matches(t))
            {
                string args = m.Groups["args"].Value.Trim();
                string module;
                var lit = Regex.Match(args, @"^""([^""]*)""");
                if (lit.Success) module = lit.Groups[1].Value;
                else
                {
                    var id = Regex.Match(args, @"^([\w.]+)");
                    string key = id.Success ? id.Groups[1].Value.Split('.').Last() : "";
                    if (!consts.TryGetValue(key, out module)) continue;
                }
                string written = module;
                module = Regex.Replace(module, @"\.dll$", "", RegexOptions.IgnoreCase);
                if (string.Equals(module, "kernel32", StringComparison.OrdinalIgnoreCase)) kernel32Importers.Add(Path.GetFullPath(files[i]));
                if (module.Length == 0 || module.IndexOfAny(new[] { '/', '\\' }) >= 0) continue;
                var ep = Regex.Match(args, @"EntryPoint\s*=\s*""([^""]*)""");
                string entry = ep.Success ? ep.Groups[1].Value : m.Groups["name"].Value;
                if (!Ident.IsMatch(entry))
                {
                    Log.LogMessage(MessageImportance.Low, "native stand-in: skipped entry point '{0}' of {1}", entry, module);
                    continue;
                }
                string kind = Kind(m.Groups["ret"].Value, m.Groups["attrs"].Value);
                if (kind == "ptr" && bstrMembers.Contains(m.Groups["name"].Value)) kind = "bstr";
                SortedDictionary<string, string> eps;
                string lower = module.ToLowerInvariant();
                if (!modules.TryGetValue(lower, out eps)) modules[lower] = eps = new SortedDictionary<string, string>(StringComparer.Ordinal);
                if (!eps.ContainsKey(entry)) eps[entry] = kind;
                HashSet<string> names;
                if (!spellings.TryGetValue(lower, out names)) spellings[lower] = names = new HashSet<string>(StringComparer.Ordinal);
                names.Add(module);
                if (lower == "kernel32") names.Add(lower); // the name the dllmap gives
                // Mono strips only a lower-case ".dll" before it probes lib<name>.so
                if (written != module && !written.EndsWith(".dll", StringComparison.Ordinal)) names.Add(written);
            }
        }

        Directory.CreateDirectory(OutputDirectory);
        WriteIfChanged(Path.Combine(OutputDirectory, "kernel32.importers"), string.Join("\n", kernel32Importers) + "\n");
        var outputs = new List<ITaskItem>();
        foreach (var mod in modules)
        {
            var sb = new StringBuilder();
            sb.AppendLine("/* Generated stand-in for the native module " + mod.Key + ": every entry point that the code imports, answering plainly. */");
            sb.AppendLine("#include <stdio.h>");
            sb.AppendLine("#include <stdlib.h>");
            sb.AppendLine("#include <string.h>");
            sb.AppendLine();
            sb.AppendLine("static double stand_in_block[8192];");
            sb.AppendLine("static void *stand_in_handle(void) { return stand_in_block; }");
            sb.AppendLine("static char *stand_in_string(void) { return (char *)calloc(1, 4); }");
            // an empty BSTR: a zero length before the pointer, a zero character after it (freed from the length)
            sb.AppendLine("static void *stand_in_bstr(void) { int *b = (int *)calloc(1, 8); return b + 1; }");
            sb.AppendLine();
            foreach (var e in mod.Value)
            {
                // kernel32's pointer encoding hands its argument back, as the callers decode what they encoded
                if (mod.Key == "kernel32" && (e.Key == "EncodePointer" || e.Key == "DecodePointer"))
                {
                    sb.AppendLine("void *" + e.Key + "(void *p) { return p; }");
                    continue;
                }
                // the engine's temporary buffer is written into by its callers: it gets the size asked for
                if (e.Key == "CSharp_ISys_pAllocTempBuffer")
                {
                    sb.AppendLine("void *" + e.Key + "(void *ap, int size, int zero) { return calloc(1, size > 0 ? (size_t)size : 1); }");
                    continue;
                }
                // translation: with no translation at hand the engine answers the default (English) text
                if (e.Key == "CSharp_ISys_TranslateMessage")
                {
                    sb.AppendLine("char *" + e.Key + "(const char *domain, const char *key, const char *def) { return strdup(def ? def : \"\"); }");
                    continue;
                }
                // the 3D view's data volume: the stand-in's view holds no data, so an empty volume at the origin
                if (e.Key == "CSharp_I3DView_GetRealVolume")
                {
                    sb.AppendLine("void " + e.Key + "(void *view, double *x0, double *y0, double *z0, double *x1, double *y1, double *z1) { *x0 = *y0 = *z0 = *x1 = *y1 = *z1 = 0.0; }");
                    continue;
                }
                // the engine's dummy values (the GX API's rDUMMY), which Ixritra.Core.Data compares against
                if (e.Key == "CSharp_IGS_GetDoubleDummy" || e.Key == "CSharp_IGS_GetFloatDummy")
                {
                    sb.AppendLine(e.Value + " " + e.Key + "() { return -1.0E32" + (e.Value == "float" ? "f" : "") + "; }");
                    continue;
                }
                // an INI store saves to the file it is given: the stand-in's store holds no entries, so an empty file
                if (e.Key == "CSharp_IINI_sSave")
                {
                    sb.AppendLine("int " + e.Key + "(void *ini, const char *file, int kind, const char *section) { FILE *f = file ? fopen(file, \"w\") : 0; if (!f) return 1; fclose(f); return 0; }");
                    continue;
                }
                // the ArcGIS licence: the global ArcObjects core is handed out only with a licence, so none
                if (e.Key == "CSharp_IArcCore_ipGlobal")
                {
                    sb.AppendLine("void *" + e.Key + "() { return 0; }");
                    continue;
                }
                // the shell's natural sort order (the metadata editor sorts its data packages and folders with it):
                // digit runs compare by value, letters without regard to case; the strings are UTF-16
                if (mod.Key == "shlwapi" && e.Key == "StrCmpLogicalW")
                {
                    sb.AppendLine("int " + e.Key + "(const unsigned short *a, const unsigned short *b) {");
                    sb.AppendLine("  while (*a && *b) {");
                    sb.AppendLine("    if (*a >= '0' && *a <= '9' && *b >= '0' && *b <= '9') {");
                    sb.AppendLine("      const unsigned short *sa, *sb; long la, lb, i;");
                    sb.AppendLine("      while (*a == '0' && a[1] >= '0' && a[1] <= '9') a++;");
                    sb.AppendLine("      while (*b == '0' && b[1] >= '0' && b[1] <= '9') b++;");
                    sb.AppendLine("      for (sa = a; *a >= '0' && *a <= '9'; a++); for (sb = b; *b >= '0' && *b <= '9'; b++);");
                    sb.AppendLine("      la = a - sa; lb = b - sb;");
                    sb.AppendLine("      if (la != lb) return la < lb ? -1 : 1;");
                    sb.AppendLine("      for (i = 0; i < la; i++) if (sa[i] != sb[i]) return sa[i] < sb[i] ? -1 : 1;");
                    sb.AppendLine("      continue;");
                    sb.AppendLine("    }");
                    sb.AppendLine("    unsigned short ca = *a, cb = *b;");
                    sb.AppendLine("    if (ca >= 'A' && ca <= 'Z') ca += 32;");
                    sb.AppendLine("    if (cb >= 'A' && cb <= 'Z') cb += 32;");
                    sb.AppendLine("    if (ca != cb) return ca < cb ? -1 : 1;");
                    sb.AppendLine("    a++; b++;");
                    sb.AppendLine("  }");
                    sb.AppendLine("  return *a ? 1 : (*b ? -1 : 0);");
                    sb.AppendLine("}");
                    continue;
                }
                switch (e.Value)
                {
                    case "void": sb.AppendLine("void " + e.Key + "() { }"); break;
                    case "int": sb.AppendLine("int " + e.Key + "() { return 0; }"); break;
                    case "long": sb.AppendLine("long long " + e.Key + "() { return 0; }"); break;
                    case "float": sb.AppendLine("float " + e.Key + "() { return 0.0f; }"); break;
                    case "double": sb.AppendLine("double " + e.Key + "() { return 0.0; }"); break;
                    case "ptr": sb.AppendLine("void *" + e.Key + "() { return stand_in_handle(); }"); break;
                    case "null": sb.AppendLine("void *" + e.Key + "() { return 0; }"); break;
                    case "string": sb.AppendLine("char *" + e.Key + "() { return stand_in_string(); }"); break;
                    case "bstr": sb.AppendLine("void *" + e.Key + "() { return stand_in_bstr(); }"); break;
                }
            }
            string path = Path.Combine(OutputDirectory, mod.Key + ".c");
            string text = sb.ToString();
            WriteIfChanged(path, text);
            foreach (var name in spellings[mod.Key].OrderBy(x => x, StringComparer.Ordinal))
            {
                string lib = Path.Combine(LibraryDirectory, "lib" + name + ".so");
                if (!File.Exists(lib) || File.GetLastWriteTimeUtc(lib) < File.GetLastWriteTimeUtc(path))
                {
                    if (!Compile(path, lib)) return false;
                }
                outputs.Add(new TaskItem(lib));
            }
        }
        Libraries = outputs.ToArray();
        Log.LogMessage(MessageImportance.Normal, "native stand-in: {0} modules, {1} entry points", modules.Count, modules.Sum(x => x.Value.Count));
        return true;
    }

    static void WriteIfChanged(string path, string text)
    {
        if (!File.Exists(path) || File.ReadAllText(path) != text) File.WriteAllText(path, text);
    }

    bool Compile(string source, string lib)
    {
        Directory.CreateDirectory(LibraryDirectory);
        var psi = new System.Diagnostics.ProcessStartInfo(Compiler,
            "-shared -fPIC -O0 -w -std=gnu17 -Wl,-Bsymbolic -o \"" + lib + "\" \"" + source + "\"");
        psi.UseShellExecute = false;
        psi.RedirectStandardError = true;
        psi.RedirectStandardOutput = true;
        using (var p = System.Diagnostics.Process.Start(psi))
        {
            string err = p.StandardError.ReadToEnd() + p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0)
            {
                Log.LogError("native stand-in: {0} failed for {1}: {2}", Compiler, source, err);
                return false;
            }
        }
        Log.LogMessage(MessageImportance.Normal, "native stand-in: built {0}", lib);
        return true;
    }

    static string Kind(string ret, string attrs)
    {
        string r = ret.Replace("global::", "").Replace(" ", "");
        if (r.EndsWith("[]")) return "null";
        if (r.EndsWith("*")) return "ptr";
        r = r.Split('.').Last();
        switch (r)
        {
            case "void": case "Void": return "void";
            case "long": case "ulong": case "Int64": case "UInt64": return "long";
            case "float": case "Single": return "float";
            case "double": case "Double": return "double";
            case "IntPtr": case "UIntPtr": case "HandleRef": return "ptr";
            case "string": case "String": case "StringBuilder": return "string";
            default: return "int";
        }
    }
}
