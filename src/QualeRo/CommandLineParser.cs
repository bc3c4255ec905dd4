#region Using Directives

using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.RegularExpressions;

#endregion

#region Command Line Parser Class

/// <summary>
/// A command line parser default implementation uses a slash plus one or more characters to enters commands (examples: "/h", "/name").
/// Commands receiving a parameter are also handled by default, specified by a colon as in "/h:a" or "/start:2001/03/01".
/// </summary>
[ExcludeFromCodeCoverage]
[DefaultMember("Item")]
internal sealed class CommandLineParser
{
    #region Default Constructor
    private StringDictionary arguments = new StringDictionary();
    private ArrayList uninterpretableCommands = new ArrayList();

    // Received: the commands and parses the value as needed.
    // Precondition: Arguments
    // Postcondition: Commands and their parameters receive the parsed values.
    public CommandLineParser (string[] arguments)
    {
        // The capture group makes Split return the name as its own element, so "/name:value" gives
        // three parts, "/name:" three with an empty last part and anything else one.
        Regex commandLineParserSplitter = new Regex(@"^[/](?<1>\w*)[:]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        // Strips one leading "<" and one trailing ">" from a value, so "/out:<a b>" stores "a b".
        Regex commandLineParserFixer = new Regex("^<|>$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        // Holds a name read as "/name:" that is still waiting for its value in the next argument.
        string keyword = null;
        string[] split;
        foreach (string command in arguments)
        {
            // A "-" argument never matches the "/" pattern, so it always lands in the one-part
            // case and can only serve as a pending value.
            if (command.StartsWith("/") || command.StartsWith("-"))
            {
                split = commandLineParserSplitter.Split(command, 3);
                switch (split.Length)
                {
                    // A one-part result is the value for a pending keyword; with no keyword
                    // pending a plain "/name" is stored as the flag "true" and a "-" argument is
                    // dropped, not kept as uninterpretable.
                    case 1:
                        if (keyword != null)
                        {
                            // The first value for a name wins; later duplicates are ignored.
                            if (!this.arguments.ContainsKey(keyword))
                            {
                                split[0] = commandLineParserFixer.Replace(split[0], String.Empty);

                                this.arguments.Add(keyword, split[0]);
                            }
                            keyword = null;
                        }
                        else if (command.StartsWith("/") && !this.arguments.ContainsKey(command.Substring(1)))
                            this.arguments.Add(command.Substring(1), "true");
                        break;

                    // A new "/name:" arrives while another is pending, so the earlier one becomes
                    // a flag with value "true".
                    case 2:
                        if (keyword != null)
                        {
                            if (!this.arguments.ContainsKey(keyword))
                                this.arguments.Add(keyword, "true");
                        }
                        keyword = split[1];
                        break;

                    // Name and value in one argument; a bare "/name:" leaves the name pending for the next argument.
                    case 3:
                        if (keyword != null)
                        {
                            if (!this.arguments.ContainsKey(keyword))
                                this.arguments.Add(keyword, "true");
                        }
                        keyword = split[1];
                        if (split[2].Length == 0)
                            break;
                        if (!this.arguments.ContainsKey(keyword))
                        {
                            split[2] = commandLineParserFixer.Replace(split[2], String.Empty);
                            this.arguments.Add(keyword, split[2]);
                        }
                        keyword = null;
                        break;
                }
                continue;
            }
            // Only arguments that start with neither "/" nor "-" are kept here.
            this.uninterpretableCommands.Add(command);
        }
        // A trailing "/name:" with nothing after it is stored as the flag "true".
        if (keyword != null)
        {
            if (!this.arguments.ContainsKey(keyword))
                this.arguments.Add(keyword, "true");
        }
    }
    #endregion
}
#endregion
