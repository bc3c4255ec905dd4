using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
/// <summary>
///     Parses command line arguments into a named and unnamed argument collection
/// </summary>
public class CommandLineArguments
{
    #region Private Members

    private StringDictionary namedParameters = new StringDictionary();
    private ArrayList unnamedParameters = new ArrayList();

    /// <summary>
    ///     Create a command line to parse with special argument syntax support for spliting
    /// </summary>
    /// <param name="args"></param>
    /// <remarks>
    ///     The command line is in the string[] args that may contain named
    ///     arguments using -, -- or / along with a name. They can be followed
    ///     by : or = with an additional optional value.
    ///     It's not possible to use ' or " as quotes.
    ///     Unnamed arguments is what is without a name. They can simply be read
    ///     in whatever order they have been given.
    ///     The parameter args will be parsed into named and unnamed arguments
    ///     which can be retrieved using this class.
    /// </remarks>
    public CommandLineArguments(string[] args)
    {
        Regex Spliter = new Regex(@"^-{1,2}|^/|=|:",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        string Parameter = null;
        string[] Parts;

        // Valid parameters forms:
        // {-,/,--}param{ ,=,:}((",')value(",'))
        // Examples: 
        // -param1 value1 --param2 /param3:"Test-:-work" 
        //   /param4=happy -param5 '--=nice=--'
        foreach (string Txt in args)
        {
            // Look for new parameters (-,/ or --) and a possible enclosed value (=,:)
            if (Txt.StartsWith("-") || Txt.StartsWith("/"))
            {
                // At most three parts: the leading prefix yields an empty first part, so "--a=b:c"
                // gives "", "a", "b:c" and the value keeps any later '=' or ':'.
                Parts = Spliter.Split(Txt, 3);
                switch (Parts.Length)
                {
                    // Found a value (for the last parameter found (space separator))
                    case 1:
                        if (Parameter != null)
                        {
                            // First occurrence wins; a repeated name keeps its earlier value and
                            // later ones are dropped.
                            if (!namedParameters.ContainsKey(Parameter))
                            {
                                // Strips one optional leading and trailing quote, so "'x'" becomes
                                // "x"; quotes do not protect spaces.
                                Parts[0] = Remover.Replace(Parts[0], "$1");
                                namedParameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        // else Error: no parameter waiting for a value (skipped)
                        break;

                    // Found just a parameter
                    case 2:
                        // The last parameter is still waiting. With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!namedParameters.ContainsKey(Parameter))
                                namedParameters.Add(Parameter, "true");
                        }
                        // Held until the next argument decides whether it is a value or another
                        // flag.
                        Parameter = Parts[1];
                        break;

                    // Parameter with enclosed value
                    case 3:
                        // The last parameter is still waiting. With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!namedParameters.ContainsKey(Parameter))
                                namedParameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!namedParameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            namedParameters.Add(Parameter, Parts[2]);
                        }

                        // The inline value completes the parameter, so the next bare argument is
                        // unnamed.
                        Parameter = null;
                        break;
                }
            }
            // Found a value for the last parameter (space separator)
            else if (Parameter != null)
            {
                if (!namedParameters.ContainsKey(Parameter))
                    namedParameters.Add(Parameter, Remover.Replace(Txt, "$1"));
                Parameter = null;
            }
            // If Parameter is not set, unnamed parameter.
            else
            {
                // Bare arguments only count as unnamed when no parameter is waiting for a value.
                unnamedParameters.Add(Txt);
            }
        }

        // In case a parameter is still waiting
        if (Parameter != null)
        {
            // A trailing flag with no value is stored as the string "true".
            if (!namedParameters.ContainsKey(Parameter))
                namedParameters.Add(Parameter, "true");
        }
    }

    #endregion // Private Members

    #region Public

    // Retrieve a parameter value if it exists 
    // (overriding C# indexer property)
    public string this[string name]
    {
        get
        {
            // StringDictionary lowercases keys, so lookups are case-insensitive; returns null when
            // the name was not given.
            return (namedParameters[name]);
        }
    }

    // Retrieve one of the unnamed command line arguments
    // using the 0-based index: args[int] 
    public string this[int index]
    {
        get
        {
            // Returns null instead of throwing past the end; a negative index is not guarded.
            return (string)((index < unnamedParameters.Count) ? unnamedParameters[index] : null);
        }
    }

    #endregion // Public
}
