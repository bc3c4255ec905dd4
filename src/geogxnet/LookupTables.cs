/*
 * Holds six shared static string-to-integer dictionaries; none is created here, so each stays null
 * until assigned.
 */
using System.Collections.Generic;

internal class LookupTables
{
    static internal Dictionary<string, int> Table1;
    static internal Dictionary<string, int> Table2;
    static internal Dictionary<string, int> Table3;
    static internal Dictionary<string, int> Table4;
    static internal Dictionary<string, int> Table5;
    static internal Dictionary<string, int> Table6;
}
