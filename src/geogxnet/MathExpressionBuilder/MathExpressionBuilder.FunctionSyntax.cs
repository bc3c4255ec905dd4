/*
 * Checks one function call taken from a larger expression, given as a name, an opening
 * parenthesis, the arguments and a closing parenthesis. The arguments are split at top-level
 * commas found by iIndexOfTopLevelComma, so commas inside nested calls or quotes are ignored. The
 * lowercased name then picks a switch case that fixes how many arguments are allowed. Most cases
 * pass each argument back to bExpressionIsWellFormed. The string-search and lookup cases instead
 * treat some arguments as either string arguments or identifier names, adding new names to
 * lsIdentifiers and channel names to sExplicitMasterInput. The first failure returns false, with
 * ref start and end positions measured from the first character of the function text and a message
 * in sErrorDescription.
 */
using System;
using System.Xml.XPath;

using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX;
using GeoEngine.Core.GXNet;


using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;


namespace Ixritra.GX.MathExpressionBuilder
{
    /// <summary>
    /// MathExpressionBuilder class.
    /// </summary>
    public partial class MathExpressionBuilder : BaseForm
    {
        #region Private methods.

        /// <summary>
        /// Verify that the sub-function/sub-expression inside the given function are valid routines.
        /// </summary>
        /// <returns>returns true if the function given is a well formed function.</returns>
        private bool bFunctionIsWellFormed(string sWholeFunction,
                                           ref int iStartErrorPosition,
                                           ref int iEndErrorPosition,
                                           ref string sErrorDescription,
                                           List<string> lsDisallowedIDs,
                                           List<string> lsAllowedTemporaryVariables,
                                           bool bUseAllowedTemporaryVariables,
                                           Dictionary<string, int> dictIDsInExpression
                                          )
        {
            // iParenIndex is the index just after the first '('. Every argument slice below stops
            // at Length - 1, so the text must end with the call's own closing ')'. For "sqrt(x)"
            // iParenIndex is 5 and the argument is Substring(5, 1), which is "x".
            int iParenIndex = sWholeFunction.IndexOf('(') + 1;

            // Only a ')' directly after '(' is caught here. For "sin()", iParenIndex is 4 and
            // character 4 is ')'. An argument made only of spaces passes this test and is left to
            // the Trim checks in the multi-argument cases, or to the recursive check in the
            // single-argument cases.
            if (sWholeFunction.Substring(iParenIndex, 1).Equals(")"))
            {
                // The error span runs from the first character of the name to the closing
                // parenthesis, so the whole call is marked.
                iStartErrorPosition = 0;
                iEndErrorPosition = sWholeFunction.Length - 1;
                sErrorDescription = _("The function can not take an empty argument list.");
                return false;
            }

            // The name is everything before the '(' and has length iParenIndex - 1. Lowercasing
            // makes matching case-insensitive, so "SQRT(x)" reaches the "sqrt" case. The name is
            // not trimmed, so "sqrt (x)" keeps the space and falls to the default case.
            string sFunctionName = sWholeFunction.Substring(0, iParenIndex - 1);
            sFunctionName = sFunctionName.ToLower();

            int iCommaIndex1 = -1; //-1 = there's no comma, thus only the 'unary' instances
            int iCommaIndex2 = -1; //Permits no-comma and double comma instances.
            int iCommaIndex3 = -1; //permits no-comma, double-comma, and 3 comma instances.
            // Only three commas are ever needed, because no case in the switch accepts more than
            // three arguments. The fourth slot exists only to detect a fifth argument.
            int iCommaIndex4 = -1;



            //Now verify that there aren't more commas than needed.  This is done specially so that there are no "firsts" for the code
            //that follows.
            iCommaIndex1 = iIndexOfTopLevelComma(sWholeFunction, iParenIndex);
            // Each comma is searched for only after the previous one was found, so a -1 in one
            // slot means every later slot is also -1. Only commas at the top level of this call's
            // argument list are counted. A comma inside a nested call such as "max(a,min(b,c))"
            // or inside a quoted string is skipped.
            if (-1 != iCommaIndex1)
            {
                // The search restarts one character past the previous comma, so the same comma is
                // never found twice. Depth tracking starts again at zero, which holds because the
                // previous comma was itself at top level.
                iCommaIndex2 = iIndexOfTopLevelComma(sWholeFunction, iCommaIndex1 + 1);
                if (-1 != iCommaIndex2)
                {
                    iCommaIndex3 = iIndexOfTopLevelComma(sWholeFunction, iCommaIndex2 + 1);
                    if (-1 != iCommaIndex3)
                    {
                        iCommaIndex4 = iIndexOfTopLevelComma(sWholeFunction, iCommaIndex3 + 1);
                        if (-1 != iCommaIndex4)
                        {
                            // Both ends point at the fourth comma, so the editor marks the first
                            // separator beyond the largest allowed count. This check runs before
                            // the name is matched, so even an unrecognised name with five or more
                            // arguments reports too many arguments rather than an unknown
                            // function.
                            iStartErrorPosition = iCommaIndex4;
                            iEndErrorPosition = iCommaIndex4;

                            sErrorDescription = _("There are too many arguments being passed to the function.");
                            return false;
                        }//end if
                    }//end if
                }//end if
            }//end if

            //Check to see if the bevy of unary functions are each present with just one argument.
            switch (sFunctionName)
            {
                // These names take exactly one argument. The whole text between the parentheses is
                // handed to bExpressionIsWellFormed as a single sub-expression.
                case "abs":
                case "acos":
                case "asin":
                case "atan":
                case "ceil":
                case "cos":
                case "cosh":
                case "exp":
                case "exp10":
                case "floor":
                case "log":
                case "log10":
                case "round":
                case "sin":
                case "sinh":
                case "sqrt":
                case "tan":
                case "tanh":
                case "sin_deg":
                case "sinh_deg":
                case "asin_deg":
                case "cos_deg":
                case "cosh_deg":
                case "acos_deg":
                case "tan_deg":
                case "tanh_deg":
                case "atan_deg":
                    // Any top-level comma means at least two arguments. The first comma is marked,
                    // as the point where the extra argument begins.
                    if (-1 != iCommaIndex1)
                    {
                        iStartErrorPosition = iCommaIndex1;
                        iEndErrorPosition = iCommaIndex1;
                        sErrorDescription = _("The function must take exactly 1 argument.");
                        return false;
                    }//end if

                    //recursively analyze the single argument.
                    if (!bExpressionIsWellFormed(sWholeFunction.Substring(iParenIndex, sWholeFunction.Length - 1 - iParenIndex), ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // Positions from the recursive call count from the start of the argument
                        // string. Adding the name length plus one, which equals iParenIndex, moves
                        // them into this function's coordinates. For "sqrt(a+)" an error at index
                        // 1 of "a+" becomes 1 + 5 = 6, the '+' in the full text.
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    // Breaking out of the switch leads to the final return true, so a passing
                    // argument needs no further check here.
                    break;

                // These names take exactly two arguments, split at the first top-level comma. Both
                // are checked as full sub-expressions.
                case "div":
                case "max":
                case "min":
                case "sign":
                case "in":
                case "out":
                case "randbetween":
                case "strcmp":
                case "stricmp":
                case "catstr":
                case "atan2":
                case "atan2_deg":
                    // With no comma there is only one argument. The span from iParenIndex to
                    // Length - 2 marks exactly the text between the parentheses, so for "max(a)"
                    // it covers index 4 to 4.
                    if (-1 == iCommaIndex1)
                    {
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 2 arguments.");
                        return false;
                    }//end if 

                    // A second top-level comma means three or four arguments. It is marked because
                    // the second argument ends there.
                    if (-1 != iCommaIndex2)
                    {
                        iStartErrorPosition = iCommaIndex2;
                        iEndErrorPosition = iCommaIndex2;
                        sErrorDescription = _("The function must take exactly 2 arguments.");
                        return false;
                    }//end if

                    // The first argument runs from just after '(' up to, but not including, the
                    // first comma. For "max(a,b)", iParenIndex is 4 and the comma is at 5, giving
                    // Substring(4, 1), which is "a".
                    String sBinaryArg1 = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    // The second argument runs from just after the comma to just before the final
                    // ')'. For "max(a,b)", with Length 8 and the comma at 5, this is Substring(6,
                    // 8 - 1 - 6), which is "b".
                    String sBinaryArg2 = sWholeFunction.Substring(iCommaIndex1 + 1, sWholeFunction.Length - 1 - (iCommaIndex1 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || sWholeFunction.Length - 1 == iCommaIndex1 + 1 ||
                        sBinaryArg1.Trim().Equals("") || sBinaryArg2.Trim().Equals(""))
                    {
                        // Reached when an argument is missing or blank. "max(,b)" makes
                        // iCommaIndex1 equal iParenIndex. "max(a,)" makes Length - 1 equal
                        // iCommaIndex1 + 1. "max( ,b)" passes both index tests and fails only the
                        // Trim test. The whole call is marked because no single argument is the
                        // clear culprit.
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    //recursively analyze the expression for each argument.
                    if (!bExpressionIsWellFormed(sBinaryArg1, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // The first argument starts at iParenIndex, which is the name length plus
                        // one, so the same shift as in the single-argument case applies.
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    // The second argument is checked only after the first passes, so at most one
                    // error is reported per call, and the earliest failing argument wins.
                    if (!bExpressionIsWellFormed(sBinaryArg2, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // The second argument starts at iCommaIndex1 + 1, so that is the shift
                        // applied. For "max(a,b+)", with the comma at 5, an error at index 1 of
                        // "b+" becomes 1 + 6 = 7, the '+' in the full text.
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                        return false;
                    }

                    break;

                // These names take exactly three arguments. Each is checked recursively as a
                // sub-expression, in order.
                case "window":
                case "clip":
                case "strncmp":
                case "strnicmp":
                    // Zero or one top-level comma means fewer than three arguments. As in the
                    // binary case, the text between the parentheses is marked.
                    if (-1 == iCommaIndex1 || -1 == iCommaIndex2)
                    {
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    // A third top-level comma means four arguments. The surplus comma is marked.
                    if (-1 != iCommaIndex3)
                    {
                        iStartErrorPosition = iCommaIndex3;
                        iEndErrorPosition = iCommaIndex3;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    // For "clip(x,0,1)", iParenIndex is 5, iCommaIndex1 is 6 and iCommaIndex2 is
                    // 8. The first argument is Substring(5, 1), which is "x".
                    String sTernaryArg1 = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    // The middle argument sits strictly between the two commas. In the
                    // "clip(x,0,1)" example this is Substring(7, 8 - 7), which is "0".
                    String sTernaryArg2 = sWholeFunction.Substring(iCommaIndex1 + 1, iCommaIndex2 - (iCommaIndex1 + 1));
                    // The last argument runs from after the second comma to before the final ')'.
                    // With Length 11 in the example this is Substring(9, 11 - 1 - 9), which is
                    // "1".
                    String sTernaryArg3 = sWholeFunction.Substring(iCommaIndex2 + 1, sWholeFunction.Length - 1 - (iCommaIndex2 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || iCommaIndex2 == iCommaIndex1 + 1 ||
                        sWholeFunction.Length - 1 == iCommaIndex2 + 1 ||
                        sTernaryArg1.Trim().Equals("") || sTernaryArg2.Trim().Equals("") || sTernaryArg3.Trim().Equals(""))
                    {
                        // Each of the three index tests catches an argument of zero width: the
                        // first at the opening parenthesis, the middle between adjacent commas,
                        // and the last just before ')'. The Trim tests catch whitespace-only
                        // arguments.
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    //recursively analyze the expression for each argument.
                    if (!bExpressionIsWellFormed(sTernaryArg1, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    if (!bExpressionIsWellFormed(sTernaryArg2, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // The middle argument starts one past the first comma. Its error positions
                        // are shifted by that amount so they land inside the full call text.
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                        return false;
                    }

                    if (!bExpressionIsWellFormed(sTernaryArg3, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // The third argument starts at iCommaIndex2 + 1. In "clip(x,0,1+)", an
                        // error at index 1 of "1+" becomes 1 + 9 = 10.
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex2 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex2 + 1);
                        return false;
                    }

                    break;

                // The "date" call takes three arguments and validates them exactly as the ternary
                // group does. It has its own case but the same checks and offsets.
                case "date":
                    if (-1 == iCommaIndex1 || -1 == iCommaIndex2)
                    {
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    if (-1 != iCommaIndex3)
                    {
                        iStartErrorPosition = iCommaIndex3;
                        iEndErrorPosition = iCommaIndex3;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    // For "date(a,b,c)", iParenIndex is 5 and the commas are at 6 and 8, giving
                    // "a", "b" and "c" by the same slicing as the ternary case.
                    String sDateArg1 = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    String sDateArg2 = sWholeFunction.Substring(iCommaIndex1 + 1, iCommaIndex2 - (iCommaIndex1 + 1));
                    String sDateArg3 = sWholeFunction.Substring(iCommaIndex2 + 1, sWholeFunction.Length - 1 - (iCommaIndex2 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || iCommaIndex2 == iCommaIndex1 + 1 ||
                        sWholeFunction.Length - 1 == iCommaIndex2 + 1 ||
                        sDateArg1.Trim().Equals("") || sDateArg2.Trim().Equals("") || sDateArg3.Trim().Equals(""))
                    {
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    //recursively analyze the expression for each argument.
                    if (!bExpressionIsWellFormed(sDateArg1, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // Errors in the first argument are shifted by the name length plus one.
                        // For "date" that is 5, which equals iParenIndex.
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    if (!bExpressionIsWellFormed(sDateArg2, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                        return false;
                    }

                    if (!bExpressionIsWellFormed(sDateArg3, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex2 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex2 + 1);
                        return false;
                    }

                    break;

                // These one-argument names follow the same rule as the first unary group: any
                // top-level comma fails, and otherwise the enclosed text is checked recursively.
                case "date_to_long":
                case "date_year":
                case "date_month":
                case "date_day":
                    if (-1 != iCommaIndex1)
                    {
                        iStartErrorPosition = iCommaIndex1;
                        iEndErrorPosition = iCommaIndex1;
                        sErrorDescription = _("The function must take exactly 1 argument.");
                        return false;
                    }//end if

                    //recursively analyze the single argument.
                    if (!bExpressionIsWellFormed(sWholeFunction.Substring(iParenIndex, sWholeFunction.Length - 1 - iParenIndex), ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    break;

                // The same single-argument validation as the date_to_long group, kept in a
                // separate case.
                case "date_from_long":
                case "time_from_long":
                case "time_from_seconds":
                    if (-1 != iCommaIndex1)
                    {
                        iStartErrorPosition = iCommaIndex1;
                        iEndErrorPosition = iCommaIndex1;
                        sErrorDescription = _("The function must take exactly 1 argument.");
                        return false;
                    }//end if

                    //recursively analyze the single argument.
                    if (!bExpressionIsWellFormed(sWholeFunction.Substring(iParenIndex, sWholeFunction.Length - 1 - iParenIndex), ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    break;

                // The "time" call mirrors the "date" case: exactly three arguments, each checked
                // recursively with its own offset.
                case "time":
                    if (-1 == iCommaIndex1 || -1 == iCommaIndex2)
                    {
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    if (-1 != iCommaIndex3)
                    {
                        iStartErrorPosition = iCommaIndex3;
                        iEndErrorPosition = iCommaIndex3;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    String sTimeArg1 = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    String sTimeArg2 = sWholeFunction.Substring(iCommaIndex1 + 1, iCommaIndex2 - (iCommaIndex1 + 1));
                    String sTimeArg3 = sWholeFunction.Substring(iCommaIndex2 + 1, sWholeFunction.Length - 1 - (iCommaIndex2 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || iCommaIndex2 == iCommaIndex1 + 1 ||
                        sWholeFunction.Length - 1 == iCommaIndex2 + 1 ||
                        sTimeArg1.Trim().Equals("") || sTimeArg2.Trim().Equals("") || sTimeArg3.Trim().Equals(""))
                    {
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    //recursively analyze the expression for each argument.
                    if (!bExpressionIsWellFormed(sTimeArg1, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    if (!bExpressionIsWellFormed(sTimeArg2, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                        return false;
                    }

                    if (!bExpressionIsWellFormed(sTimeArg3, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex2 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex2 + 1);
                        return false;
                    }

                    break;

                // These single-argument names follow the same pattern. An error inside the
                // argument is shifted by the name length plus one, for example by 9 for
                // "time_min(".
                case "time_to_long":
                case "time_hour":
                case "time_min":
                case "time_sec":
                case "time_to_seconds":
                    if (-1 != iCommaIndex1)
                    {
                        iStartErrorPosition = iCommaIndex1;
                        iEndErrorPosition = iCommaIndex1;
                        sErrorDescription = _("The function must take exactly 1 argument.");
                        return false;
                    }//end if

                    //recursively analyze the single argument.
                    if (!bExpressionIsWellFormed(sWholeFunction.Substring(iParenIndex, sWholeFunction.Length - 1 - iParenIndex), ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                        iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                        return false;
                    }

                    break;
                // Unlike the numeric functions, strlen never parses its argument as an expression.
                // The argument is either accepted by bIsValidStringArgument or handled as a
                // possible identifier name.
                case "strlen":
                    if (-1 != iCommaIndex1)
                    {
                        iStartErrorPosition = iCommaIndex1;
                        iEndErrorPosition = iCommaIndex1;
                        sErrorDescription = _("The function must take exactly 1 argument.");
                        return false;
                    }//end if

                    //lastly check to see if this is a valid ID.
                    String sValidID = sWholeFunction.Substring(iParenIndex, sWholeFunction.Length - 1 - iParenIndex);
                    // bIsValidStringArgument receives the untrimmed text, while all the identifier
                    // checks below use the trimmed text. When it returns true, strlen accepts the
                    // argument with no further check.
                    if (!bIsValidStringArgument(sValidID))
                    {//looks like there might be a reference to an ID.

                        // This block acts only when sRunType equals TranslateForm._n("channel"),
                        // hDB.iExistChan returns 0, and the trimmed name is in neither lsOutputIDs
                        // nor lsIdentifiers, whether directly or through bIsAValueInStoredIDs. If
                        // any of these fails, nothing is recorded and no error is raised here.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sValidID.Trim()) && !lsOutputIDs.Contains(sValidID.Trim()) && !lsIdentifiers.Contains(sValidID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sValidID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sValidID.Trim()))
                        {
                            // A name accepted by bIsValidIDName is recorded. Only an '@' name that
                            // is missing from lsAllowedTemporaryVariables produces an error in
                            // this block.
                            if (bIsValidIDName(sValidID.Trim()))
                            {
                                // The guard above excludes names already present, so an identifier
                                // used in several calls is added to lsIdentifiers only once.
                                lsIdentifiers.Add(sValidID.Trim());
                            }
                            else if (sValidID.Trim().StartsWith("@"))
                            {
                                //check to see if it's a temporary variable that we might be expecting us to ignore...
                                if (!lsAllowedTemporaryVariables.Contains(sValidID.Trim()))
                                {

                                    // The span from iParenIndex to Length - 2 marks the whole
                                    // argument between the parentheses.
                                    iStartErrorPosition = iParenIndex;
                                    iEndErrorPosition = sWholeFunction.Length - 2;
                                    sErrorDescription = _("The argument is not valid.");
                                    return false;
                                }
                            }//end if

                        }//end id refernece

                        // This block needs hDB.iExistChan to return 1, while the block above needs
                        // 0, so at most one of the two acts on a given argument. Adding to
                        // lsIdentifiers above cannot stop this block, since the return values
                        // differ.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sValidID.Trim()) && !lsOutputIDs.Contains(sValidID.Trim()) && !lsIdentifiers.Contains(sValidID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sValidID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sValidID.Trim()))
                        {
                            // sExplicitMasterInput is overwritten rather than added to, so the
                            // last qualifying argument checked anywhere during validation is the
                            // one that remains.
                            sExplicitMasterInput = sValidID.Trim();
                        }//end id refernece

                    }//end if


                    break;
                // The first argument of substr goes through the same identifier handling as
                // strlen. The second and third are checked recursively as numeric sub-expressions.
                case "substr":
                    if (-1 == iCommaIndex1 || -1 == iCommaIndex2)
                    {
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    if (-1 != iCommaIndex3)
                    {
                        iStartErrorPosition = iCommaIndex3;
                        iEndErrorPosition = iCommaIndex3;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if       



                    //If we've gotten here, break into pieces like we did with the other ones.  Now...
                    String sSubstr_ID = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    // The middle argument lies between the two commas and is later checked
                    // recursively.
                    String sArgNum = sWholeFunction.Substring(iCommaIndex1 + 1, iCommaIndex2 - (iCommaIndex1 + 1));
                    // The last argument runs from after the second comma to just before the final
                    // ')'.
                    String sArgLen = sWholeFunction.Substring(iCommaIndex2 + 1, sWholeFunction.Length - 1 - (iCommaIndex2 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || iCommaIndex2 == iCommaIndex1 + 1 ||
                        sWholeFunction.Length - 1 == iCommaIndex2 + 1 ||
                        sSubstr_ID.Trim().Equals("") || sArgNum.Trim().Equals("") || sArgLen.Trim().Equals(""))
                    {
                        // As in the other three-argument cases, a missing or blank argument marks
                        // the whole call text.
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    // Only the first argument gets the string-or-identifier treatment. Its text is
                    // never passed to bExpressionIsWellFormed.
                    if (!bIsValidStringArgument(sSubstr_ID))
                    {//looks like there might be a reference to an ID.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sSubstr_ID.Trim()) && !lsOutputIDs.Contains(sSubstr_ID.Trim()) && !lsIdentifiers.Contains(sSubstr_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sSubstr_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sSubstr_ID.Trim()))
                        {
                            if (bIsValidIDName(sSubstr_ID.Trim()))
                            {
                                lsIdentifiers.Add(sSubstr_ID.Trim());
                            }
                            else if (sSubstr_ID.Trim().StartsWith("@"))
                            {
                                //check to see if it's a temporary variable that we might be expecting us to ignore...
                                if (!lsAllowedTemporaryVariables.Contains(sSubstr_ID.Trim()))
                                {

                                    iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                                    iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                                    sErrorDescription = _("The 1st argument is not valid.");
                                    return false;
                                }
                            }//end if

                        }//end if  

                        // If this argument names a channel that is not already known, it becomes
                        // the value of sExplicitMasterInput.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sSubstr_ID.Trim()) && !lsOutputIDs.Contains(sSubstr_ID.Trim()) && !lsIdentifiers.Contains(sSubstr_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sSubstr_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sSubstr_ID.Trim()))
                        {
                            sExplicitMasterInput = sSubstr_ID.Trim();
                        }

                    }//end if

                    //recursively analyze The expression for sArgNum;
                    if (!bExpressionIsWellFormed(sArgNum, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // Errors in the second argument are shifted by its start position, one
                        // past the first comma.
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                        return false;
                    }

                    //recursively analyze The expression for sArgLen;
                    if (!bExpressionIsWellFormed(sArgLen, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        // Errors in the third argument are shifted by one past the second comma.
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex2 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex2 + 1);
                        return false;
                    }

                    break;
                // findstr takes two arguments. Both go through the string-or-identifier checks,
                // and neither is parsed recursively.
                case "findstr":
                    if (-1 == iCommaIndex1)
                    {
                        //Since the above would've adequately taken care of the "totally not there" case, 
                        //just assume that, mistake's had been made...
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 2 arguments.");
                        return false;
                    }//end if

                    if (-1 != iCommaIndex2)
                    {
                        iStartErrorPosition = iCommaIndex2;
                        iEndErrorPosition = iCommaIndex2;
                        sErrorDescription = _("The function must take exactly 2 arguments.");
                        return false;
                    }//end if 



                    //If we've gotten here, break into pieces like we did with the other ones.  Now...
                    String sFindstr_ID = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    // The second argument runs from after the single comma to just before the
                    // final ')'.
                    String sString = sWholeFunction.Substring(iCommaIndex1 + 1, sWholeFunction.Length - 1 - (iCommaIndex1 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || sWholeFunction.Length - 1 == iCommaIndex1 + 1 ||
                        sFindstr_ID.Trim().Equals("") || sString.Trim().Equals(""))
                    {
                        // An argument that is missing or whitespace only marks the whole call
                        // before any identifier check runs.
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    // The first argument is checked first, so an invalid '@' name here stops the
                    // call before the second argument is examined.
                    if (!bIsValidStringArgument(sFindstr_ID))
                    {//looks like there might be a reference to an ID.

                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sFindstr_ID.Trim()) && !lsOutputIDs.Contains(sFindstr_ID.Trim()) && !lsIdentifiers.Contains(sFindstr_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sFindstr_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sFindstr_ID.Trim()))
                        {
                            if (bIsValidIDName(sFindstr_ID.Trim()))
                            {
                                lsIdentifiers.Add(sFindstr_ID.Trim());
                            }
                            else if (sFindstr_ID.Trim().StartsWith("@"))
                            {
                                //check to see if it's a temporary variable that we might be expecting us to ignore...
                                if (!lsAllowedTemporaryVariables.Contains(sFindstr_ID.Trim()))
                                {

                                    iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                                    iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                                    sErrorDescription = _("The 1st argument is not valid.");
                                    return false;
                                }
                            }//end if

                        }//end if  

                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sFindstr_ID.Trim()) && !lsOutputIDs.Contains(sFindstr_ID.Trim()) && !lsIdentifiers.Contains(sFindstr_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sFindstr_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sFindstr_ID.Trim()))
                        {
                            sExplicitMasterInput = sFindstr_ID.Trim();
                        }

                    }//end if

                    // The second argument gets the same string-or-identifier treatment as the
                    // first.
                    if (!bIsValidStringArgument(sString))
                    {//looks like there might be a reference to an ID.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sString.Trim()) && !lsOutputIDs.Contains(sString.Trim()) && !lsIdentifiers.Contains(sString.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sString.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sString.Trim()))
                        {
                            if (bIsValidIDName(sString.Trim()))
                            {
                                lsIdentifiers.Add(sString.Trim());
                            }
                            else if (sString.Trim().StartsWith("@"))
                            {
                                //check to see if it's a temporary variable that we might be expecting us to ignore...
                                if (!lsAllowedTemporaryVariables.Contains(sString.Trim()))
                                {

                                    iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                                    iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                                    sErrorDescription = _("The 2nd argument is not valid.");
                                    return false;
                                }
                            }//end if

                        }//end if  

                        // If both findstr arguments qualify as channels, sExplicitMasterInput ends
                        // up holding the second, because it is assigned last.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sString.Trim()) && !lsOutputIDs.Contains(sString.Trim()) && !lsIdentifiers.Contains(sString.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sString.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sString.Trim()))
                        {
                            sExplicitMasterInput = sString.Trim();
                        }

                    }//end if

                    break;
                // findrow takes three arguments. All three go through the string-or-identifier
                // checks, in order, and none is parsed recursively.
                case "findrow":
                    if (-1 == iCommaIndex1 || -1 == iCommaIndex2)
                    {
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    if (-1 != iCommaIndex3)
                    {
                        iStartErrorPosition = iCommaIndex3;
                        iEndErrorPosition = iCommaIndex3;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if       



                    //If we've gotten here, break into pieces like we did with the other ones.  Now...
                    String sFindrow_ID = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    // The middle argument lies strictly between the first and second commas.
                    String sSearchMask_ID = sWholeFunction.Substring(iCommaIndex1 + 1, iCommaIndex2 - (iCommaIndex1 + 1));
                    // The last argument runs from after the second comma to just before the
                    // closing ')'.
                    String sSearchString = sWholeFunction.Substring(iCommaIndex2 + 1, sWholeFunction.Length - 1 - (iCommaIndex2 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || iCommaIndex2 == iCommaIndex1 + 1 ||
                        sWholeFunction.Length - 1 == iCommaIndex2 + 1 ||
                        sFindrow_ID.Trim().Equals("") || sSearchMask_ID.Trim().Equals("") || sSearchString.Trim().Equals(""))
                    {
                        // A missing or blank argument marks the whole call before any identifier
                        // check runs.
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    // Each findrow argument is handled by the same two blocks: record a new
                    // identifier, then possibly replace sExplicitMasterInput.
                    if (!bIsValidStringArgument(sFindrow_ID))
                    {//looks like there might be a reference to an ID.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sFindrow_ID.Trim()) && !lsOutputIDs.Contains(sFindrow_ID.Trim()) && !lsIdentifiers.Contains(sFindrow_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sFindrow_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sFindrow_ID.Trim()))
                        {
                            if (bIsValidIDName(sFindrow_ID.Trim()))
                            {
                                lsIdentifiers.Add(sFindrow_ID.Trim());
                            }
                            else if (sFindrow_ID.Trim().StartsWith("@"))
                            {
                                //check to see if it's a temporary variable that we might be expecting us to ignore...
                                if (!lsAllowedTemporaryVariables.Contains(sFindrow_ID.Trim()))
                                {

                                    iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                                    iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                                    sErrorDescription = _("The 1st argument is not valid.");
                                    return false;
                                }
                            }//end if

                        }//end if  

                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sFindrow_ID.Trim()) && !lsOutputIDs.Contains(sFindrow_ID.Trim()) && !lsIdentifiers.Contains(sFindrow_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sFindrow_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sFindrow_ID.Trim()))
                        {
                            sExplicitMasterInput = sFindrow_ID.Trim();
                        }

                    }//end if

                    // The second argument uses the same rules, and its error message names the 2nd
                    // argument.
                    if (!bIsValidStringArgument(sSearchMask_ID))
                    {//looks like there might be a reference to an ID.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sSearchMask_ID.Trim()) && !lsOutputIDs.Contains(sSearchMask_ID.Trim()) && !lsIdentifiers.Contains(sSearchMask_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sSearchMask_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sSearchMask_ID.Trim()))
                        {
                            if (bIsValidIDName(sSearchMask_ID.Trim()))
                            {
                                lsIdentifiers.Add(sSearchMask_ID.Trim());
                            }
                            else if (sSearchMask_ID.Trim().StartsWith("@"))
                            {
                                //check to see if it's a temporary variable that we might be expecting us to ignore...
                                if (!lsAllowedTemporaryVariables.Contains(sSearchMask_ID.Trim()))
                                {

                                    iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                                    iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                                    sErrorDescription = _("The 2nd argument is not valid.");
                                    return false;
                                }
                            }//end if

                        }//end if  


                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sSearchMask_ID.Trim()) && !lsOutputIDs.Contains(sSearchMask_ID.Trim()) && !lsIdentifiers.Contains(sSearchMask_ID.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sSearchMask_ID.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sSearchMask_ID.Trim()))
                        {
                            sExplicitMasterInput = sSearchMask_ID.Trim();
                        }

                    }//end if

                    // The third argument is checked last, so if it qualifies as a channel it
                    // determines the final value of sExplicitMasterInput for this call.
                    if (!bIsValidStringArgument(sSearchString))
                    {//looks like there might be a reference to an ID.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sSearchString.Trim()) && !lsOutputIDs.Contains(sSearchString.Trim()) && !lsIdentifiers.Contains(sSearchString.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sSearchString.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sSearchString.Trim()))
                        {
                            if (bIsValidIDName(sSearchString.Trim()))
                            {
                                lsIdentifiers.Add(sSearchString.Trim());
                            }
                            else if (sSearchString.Trim().StartsWith("@"))
                            {
                                //check to see if it's a temporary variable that we might be expecting us to ignore...
                                if (!lsAllowedTemporaryVariables.Contains(sSearchString.Trim()))
                                {

                                    iStartErrorPosition = iStartErrorPosition + (iCommaIndex2 + 1);
                                    iEndErrorPosition = iEndErrorPosition + (iCommaIndex2 + 1);
                                    sErrorDescription = _("The 3rd argument is not valid.");
                                    return false;
                                }
                            }//end if

                        }//end if  

                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sSearchString.Trim()) && !lsOutputIDs.Contains(sSearchString.Trim()) && !lsIdentifiers.Contains(sSearchString.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sSearchString.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sSearchString.Trim()))
                        {
                            sExplicitMasterInput = sSearchString.Trim();
                        }

                    }//end if

                    break;
                // tablelookup takes three arguments. The first two are string-or-identifier
                // arguments and the third is a recursive sub-expression.
                case "tablelookup":
                    if (-1 == iCommaIndex1 || -1 == iCommaIndex2)
                    {
                        iStartErrorPosition = iParenIndex;
                        iEndErrorPosition = sWholeFunction.Length - 2;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if

                    if (-1 != iCommaIndex3)
                    {
                        iStartErrorPosition = iCommaIndex3;
                        iEndErrorPosition = iCommaIndex3;
                        sErrorDescription = _("The function must take exactly 3 arguments.");
                        return false;
                    }//end if       

                    //If we've gotten here, break into pieces like we did with the other ones.  Now...
                    String sTL_TableFile = sWholeFunction.Substring(iParenIndex, iCommaIndex1 - iParenIndex);
                    String sTL_key = sWholeFunction.Substring(iCommaIndex1 + 1, iCommaIndex2 - (iCommaIndex1 + 1));
                    String sTL_str = sWholeFunction.Substring(iCommaIndex2 + 1, sWholeFunction.Length - 1 - (iCommaIndex2 + 1));

                    //make sure none are blank or "empty".
                    if (iCommaIndex1 == iParenIndex || iCommaIndex2 == iCommaIndex1 + 1 ||
                        sWholeFunction.Length - 1 == iCommaIndex2 + 1 ||
                        sTL_TableFile.Trim().Equals("") || sTL_key.Trim().Equals("") || sTL_str.Trim().Equals(""))
                    {
                        iStartErrorPosition = 0;
                        iEndErrorPosition = sWholeFunction.Length - 1;
                        sErrorDescription = _("The function can not be called with any empty arguments.");
                        return false;
                    }//end if

                    if (!bIsValidStringArgument(sTL_TableFile))
                    {//looks like there might be a reference to an ID.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sTL_TableFile.Trim()) && !lsOutputIDs.Contains(sTL_TableFile.Trim()) && !lsIdentifiers.Contains(sTL_TableFile.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sTL_TableFile.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sTL_TableFile.Trim()))
                        {
                            // The rule here is stricter than in the other string functions. Any
                            // text that bIsValidIDName rejects fails, including '@' temporary
                            // names, even when they appear in lsAllowedTemporaryVariables.
                            if (bIsValidIDName(sTL_TableFile.Trim()))
                            {
                                lsIdentifiers.Add(sTL_TableFile.Trim());
                            }
                            else
                            {
                                iStartErrorPosition = iStartErrorPosition + (sFunctionName.Length + 1);
                                iEndErrorPosition = iEndErrorPosition + (sFunctionName.Length + 1);
                                sErrorDescription = _("The 1st argument is not valid.");
                                return false;
                            }//end if

                        }//end if  

                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sTL_TableFile.Trim()) && !lsOutputIDs.Contains(sTL_TableFile.Trim()) && !lsIdentifiers.Contains(sTL_TableFile.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sTL_TableFile.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sTL_TableFile.Trim()))
                        {
                            sExplicitMasterInput = sTL_TableFile.Trim();
                        }

                    }//end if

                    if (!bIsValidStringArgument(sTL_key))
                    {//looks like there might be a reference to an ID.
                        if (sRunType.Equals(TranslateForm._n("channel")) && 0 == hDB.iExistChan(sTL_key.Trim()) && !lsOutputIDs.Contains(sTL_key.Trim()) && !lsIdentifiers.Contains(sTL_key.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sTL_key.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sTL_key.Trim()))
                        {
                            // The second argument follows the same strict rule: either a valid
                            // identifier name or an error naming the 2nd argument.
                            if (bIsValidIDName(sTL_key.Trim()))
                            {
                                lsIdentifiers.Add(sTL_key.Trim());
                            }
                            else
                            {
                                iStartErrorPosition = iStartErrorPosition + (iCommaIndex1 + 1);
                                iEndErrorPosition = iEndErrorPosition + (iCommaIndex1 + 1);
                                sErrorDescription = _("The 2nd argument is not valid.");
                                return false;
                            }//end if

                        }//end if  

                        if (sRunType.Equals(TranslateForm._n("channel")) && 1 == hDB.iExistChan(sTL_key.Trim()) && !lsOutputIDs.Contains(sTL_key.Trim()) && !lsIdentifiers.Contains(sTL_key.Trim()) && !bIsAValueInStoredIDs(lsOutputIDs, sTL_key.Trim()) && !bIsAValueInStoredIDs(lsIdentifiers, sTL_key.Trim()))
                        {
                            sExplicitMasterInput = sTL_key.Trim();
                        }

                    }//end if


                    // Only the third argument is parsed as an expression. Its error positions are
                    // shifted by its start position, iCommaIndex2 + 1.
                    if (!bExpressionIsWellFormed(sTL_str, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                    {
                        iStartErrorPosition = iStartErrorPosition + (iCommaIndex2 + 1);
                        iEndErrorPosition = iEndErrorPosition + (iCommaIndex2 + 1);
                        return false;
                    }

                    break;
                // Any name not listed in a case lands here. It is reached only when the call has
                // at most four arguments, since more are rejected earlier.
                default:
                    iStartErrorPosition = 0;
                    // The span covers just the name. For "foo(x)", iParenIndex is 4, so the span
                    // runs from 0 to 2, which marks "foo".
                    iEndErrorPosition = iParenIndex - 2;
                    sErrorDescription = _("Unrecognized function name.");
                    return false;
            }//end switch  

            // Reached only when the matched case ran all its checks without returning false.
            return true;
        }//end bFunctionIsWellFormed

        /// <summary>
        /// Returns the index of the next comma at or after iStart that is not inside nested
        /// parentheses or a quoted string, or -1 if there is none.
        /// </summary>
        private int iIndexOfTopLevelComma(string sText, int iStart)
        {
            // Depth starts at zero because the caller always starts just after the opening
            // parenthesis or just after a top-level comma.
            int iDepth = 0;
            // A '\0' value means the scan is outside any quoted text. Otherwise it holds the quote
            // character that opened the current string.
            char cQuote = '\0';
            // Walking "max(a,min(b,c))" from index 4 returns 5. Walking again from 6, the depth
            // rises to 1 at "min(", so the comma at 11 is skipped. The depth falls back to 0 and
            // then -1 at the two closing parentheses, and the loop ends with -1.
            for (int i = iStart; i < sText.Length; i++)
            {
                char c = sText[i];
                // Inside a quoted string every character is skipped until the same quote character
                // appears again. A ' inside "..." therefore does not end the string, and commas or
                // parentheses in quotes are ignored.
                if (cQuote != '\0')
                {
                    if (c == cQuote)
                        cQuote = '\0';
                }
                else if (c == '"' || c == '\'')
                    cQuote = c;
                else if (c == '(')
                    iDepth++;
                else if (c == ')')
                    iDepth--;
                else if (c == ',' && iDepth == 0)
                    return i;
            }
            // No top-level comma was found. Once the call's own closing ')' drives the depth to
            // -1, no later comma can count either.
            return -1;
        }

        #endregion Private methods.
    }//end class
}//end namespace
