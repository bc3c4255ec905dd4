/*
 * Parses an argument array into named switches and positional values. The constructor makes one
 * pass: each argument starting with "-", "--" or "/" is split at that prefix and at the first "="
 * or ":" after it. A name with no attached value is kept pending and later stored as "true". Other
 * arguments go to the positional list in order, and the two indexers read the results by name or
 * by position.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;

public class CommandLineArguments
{
    /// <summary>
    /// StringDictionary keys are case-insensitive, so "-Update" and "-update" set the same entry;
    /// every add below is guarded by ContainsKey, so the first value given for a name is the one
    /// kept.
    /// </summary>
    private StringDictionary namedParameters = new StringDictionary();
    /// <summary>
    /// Arguments not starting with "-" or "/", in command-line order; read by the integer indexer.
    /// </summary>
    private ArrayList unnamedParameters = new ArrayList();
    public CommandLineArguments(string[] args)
    {
        // Compile this only once
        Regex commandLineSplitter = new Regex(@"^-{1,2}|^/|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        // Removes at most one leading and one trailing quote, each optional and independent of the
        // other: 'abc' becomes abc, and abc" also becomes abc.
        Regex quotedExpression = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        // Name of a switch seen without an attached value; it waits until the next switch or the
        // end of the arguments closes it.
        string lastName = null;
        string[] parts;
        foreach (string arg in args)
        {
            if (arg.StartsWith("-") || arg.StartsWith("/"))
            {
                // A limit of 3 keeps later separators inside the value: "-p:a:b" gives "", "p",
                // "a:b", while "/p" gives "", "p".
                parts = commandLineSplitter.Split(arg, 3);
                switch (parts.Length)
                {
                    // Found a value (for the last parameter found (space separator))
                    case 1:
                        if (lastName != null)
                        {
                            if (!namedParameters.ContainsKey(lastName))
                            {
                                parts[0] = quotedExpression.Replace(parts[0], "$1");
                                namedParameters.Add(lastName, parts[0]);
                            }
                            lastName = null;
                        }
                        else
                        {
                            // Single parameter on command line
                            continue;
                        }
                        break;

                    // primo parametro
                    case 2:
                        // A bare switch: any name still pending becomes "true" first, then this
                        // one waits. A following argument without a prefix does not fill it; that
                        // argument goes to the positional list instead.
                        if (lastName != null)
                        {
                            if (!namedParameters.ContainsKey(lastName))
                            {
                                namedParameters.Add(lastName, "true");
                            }
                        }
                        lastName = parts[1];
                        break;

                    // secondo: found a parameter with a value (ex: /p:val == -p:val)
                    case 3:
                        // Termina il precedente
                        if (lastName != null)
                        {
                            if (!namedParameters.ContainsKey(lastName))
                            {
                                namedParameters.Add(lastName, "true");
                            }
                        }
                        // Value attached with "=" or ":": "-p=val" stores p as val, and "-p="
                        // stores an empty string. Clearing lastName below keeps the final step
                        // from setting p to "true".
                        lastName = parts[1];
                        // Add value
                        if (!namedParameters.ContainsKey(lastName))
                        {
                            parts[2] = quotedExpression.Replace(parts[2], "$1");
                            namedParameters.Add(lastName, parts[2]);
                        }
                        lastName = null;
                        break;
                }
            }
            else
            {
                // numbered parameter
                unnamedParameters.Add(arg);
            }
        }

        // Termina
        if (lastName != null && !namedParameters.ContainsKey(lastName))
        {
            // A trailing bare switch, as in "-a -b", gets "true" here; without this step b would
            // never be stored.
            namedParameters.Add(lastName, "true");
        }
    }

    // Retrieve a parameter value if it exists
    public string this[string name]
    {
        get
        {
            // StringDictionary returns null for a name that was never given, which callers treat
            // as absent; a switch given as "-x=false" still returns a non-null string.
            return (namedParameters[name]);
        }
    }

    public string this[int index]
    {
        get
        {
            // An index at or past the count returns null instead of throwing.
            return ((index < unnamedParameters.Count) ?
                (string)unnamedParameters[index] : null);
        }
    }
}
