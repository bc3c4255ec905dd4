using System;
using System.Collections.Generic;
using System.Globalization;
using Ixritra.GX.Controls;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.MathExpressionBuilder
{
    public partial class MathExpressionBuilder : BaseForm 
    {
        /// <summary>
        /// Determines whether or not an expression is well-formed (syntax check)
        /// </summary>
        /// <param name="sExpression">The expression</param>
        /// <param name="iStartErrorPosition">Starting position of erroneous section of the expression (0-based inclusive)</param>
        /// <param name="iEndErrorPosition">Ending position of erroneous section of the expression (0-based inclusive)</param>
        /// <param name="sErrorDescription">Description of the error found</param>
        /// <param name="lsDisallowedIDs">Identifiers that are disallowed in the expression</param>
        /// <param name="lsAllowedTemporaryVariables">Temporary variables that are allowed in the expression</param>
        /// <param name="bUseAllowedTemporaryVariables">Bool denoting whether or not to check temporary variables in lsAllowedTemporaryVariables</param>
        /// <param name="dictIDsInExpression">Dictionary denoting which variables and functions are in the expression. Key is the actual variable's/function'd name, Value is the position of the variable/function in the expression</param>
        /// <returns><b>bool</b> - Returns true if the expression is well-formed</returns>
        private bool bExpressionIsWellFormed(string sExpression, ref int iStartErrorPosition, ref int iEndErrorPosition, ref string sErrorDescription, List<string> lsDisallowedIDs, List<string> lsAllowedTemporaryVariables, bool bUseAllowedTemporaryVariables, Dictionary<string, int> dictIDsInExpression)
        {
            // Set only once an innermost bracket pair has passed its checks. It makes the method
            // mask that pair and call itself again on the shorter expression.
            bool bIsTheExpressionInsideAFunction = false;

            //Remove any whitespace at the end of the expression
            sExpression = sExpression.TrimEnd();

            //Get positions of initial brackets
            int iEndParenthesesPosition;
            // Only the first '(' and the first ')' are located here. The full balance check comes
            // after this quick check, which catches a ')' that appears before any '(' and reports
            // that exact position.
            int iStartParenthesesPosition = sExpression.IndexOf('(');
            if (-1 != (iEndParenthesesPosition = sExpression.IndexOf(')')))
            {
                // A ')' with no '(' at all, or one that comes before the first '(', can never be
                // matched.
                if (-1 == iStartParenthesesPosition || iEndParenthesesPosition < iStartParenthesesPosition)
                {
                    iStartErrorPosition = iEndParenthesesPosition;
                    iEndErrorPosition = iEndParenthesesPosition;
                    sErrorDescription = String.Format(_("The ')' at position {0} of the expression does not have a matching '('."), Convert.ToString(iEndParenthesesPosition));
                    return false;
                }
            }

            //Check the parentheses in the expression are balanced, if not, return an error
            if (!bBalancedParentheses(sExpression, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription))
            {
                return false;
            }

            //Check if any assignments occur in the expression
            int i;
            // The validator works on this char array, and writes '#' into it later to blank out
            // bracket pairs it has already checked before recursing.
            char[] ca = sExpression.ToCharArray();
            // Channel expressions skip the assignment check, so a lone '=' is accepted in that run
            // type.
            if (!sRunType.Equals(TranslateForm._n("channel")))
            {
                for (i = 0; i < ca.Length; i++)
                {
                    // An '=' at either end of the expression is skipped, because the neighbour
                    // scans below would run out of range there.
                    if (ca[i].Equals('=') && i != 0 && ca.Length - 1 != i)
                    {
                        int j = i + 1;
                        // Move forward over whitespace to the next real character, stopping at the
                        // last index so ca[j] stays in range.
                        for (; sWhiteSpace.Contains(Convert.ToString(ca[j])) && ca.Length - 1 != j; j++) ;

                        // If the next character is '=', this '=' is the first half of '=='.
                        // Otherwise look at the character before it for '==', '!=', '<=' or '>='.
                        if (!ca[j].Equals('='))
                        {
                            j = i - 1;
                            for (; sWhiteSpace.Contains(Convert.ToString(ca[j])) && j != 0; j--) ;

                            // A single '=' counts as an assignment only when no '=', '!', '<' or
                            // '>' comes before it. For example "a <= b" passes and "a = b" fails
                            // at index 2.
                            if (!ca[j].Equals('=') && !ca[j].Equals('!') && !ca[j].Equals('<') && !ca[j].Equals('>'))
                            {
                                iStartErrorPosition = i;
                                iEndErrorPosition = i;
                                sErrorDescription = String.Format(_("The expression must not contain any assignments (a single '=' was found at position {0} of the expression)."), Convert.ToString(i));
                                return false;
                            }
                        }
                    }
                }
            }

            //Check if a single & occurs in the expression
            for (i = 0; i < ca.Length; i++)
            {
                // Same neighbour test as for '=': an '&' at either end is not checked here, and
                // one next to another '&', even with whitespace between them, counts as '&&'.
                if (ca[i].Equals('&') && i != 0 && ca.Length - 1 != i)
                {
                    int j = i + 1;
                    for (; sWhiteSpace.Contains(Convert.ToString(ca[j])) && ca.Length - 1 != j; j++);

                    if (!ca[j].Equals('&'))
                    {
                        j = i - 1;
                        for (; sWhiteSpace.Contains(Convert.ToString(ca[j])) && j != 0; j--) ;

                        if (!ca[j].Equals('&'))
                        {
                            iStartErrorPosition = i;
                            iEndErrorPosition = i;
                            sErrorDescription = String.Format(_("A single '&' was found at position {0} of the expression. To express a logical AND operator, use '&&'."), Convert.ToString(i));
                            return false;
                        }
                    }
                }
            }

            //Check if a single | occurs in the expression
            for (i = 0; i < ca.Length; i++)
            {
                // Same rule for '|': it must have another '|' next to it, ignoring whitespace, to
                // form '||'.
                if (ca[i].Equals('|') && i != 0 && ca.Length - 1 != i)
                {
                    int j = i + 1;
                    for (; sWhiteSpace.Contains(Convert.ToString(ca[j])) && ca.Length - 1 != j; j++) ;

                    if (!ca[j].Equals('|'))
                    {
                        j = i - 1;
                        for (; sWhiteSpace.Contains(Convert.ToString(ca[j])) && j != 0; j--);

                        if (!ca[j].Equals('|'))
                        {
                            iStartErrorPosition = i;
                            iEndErrorPosition = i;
                            sErrorDescription = String.Format(_("A single '|' was found at position {0} of the expression. To express a logical OR operator, use '||'."), Convert.ToString(i));
                            return false;
                        }
                    }
                }
            }

            //Check if the expression has brackets and check if the inside of the brackets are well-formed
            bool bIsFunction = false;
            // Move to the innermost bracket pair that starts from the first '('. Each nested '('
            // found before a ')' restarts the capture, so the text between the last '(' and the
            // first ')' is what gets checked.
            if (-1 != iStartParenthesesPosition)
            {
                //Search for the matching closed parentheses
                int j = iStartParenthesesPosition + 1;
                string sSubExpression = "";
                // Balance was checked above, so a ')' should always be reached. The ca.Length == j
                // test below still guards the index.
                for (; j < ca.Length && !ca[j].Equals(')'); j++)
                {
                    if (ca[j].Equals('('))
                    {
                        // A nested '(' replaces the current pair. For example in "a*(b+(c))" the
                        // pair (c) at indices 5..7 is handled first.
                        iStartParenthesesPosition = j;
                        sSubExpression = "";
                    }
                    else
                    {
                        sSubExpression += Convert.ToString(ca[j]);
                    }
                }

                //If we did not find a matching closed parentheses, return
                if (ca.Length == j)
                {
                    iStartErrorPosition = iStartParenthesesPosition;
                    iEndErrorPosition = iStartParenthesesPosition;
                    sErrorDescription = String.Format(_("The '(' at position {0} of the expression does not have a matching ')'."), Convert.ToString(iStartParenthesesPosition));
                    return false;
                }
                //If the brackets are empty, return false
                else if (sSubExpression.Trim().Length == 0)
                {
                    iStartErrorPosition = iStartParenthesesPosition;
                    iEndErrorPosition = j;
                    sErrorDescription = String.Format(_("The brackets at position {0} of the expression can not be empty."), Convert.ToString(iStartParenthesesPosition));
                    return false;
                }
                //Check if this is a function
                else
                {
                    //Backup and see if we find a function that encapsulates the outer parentheses
                    int k;
                    // Move back from the '(' over whitespace to the token before it, if there is
                    // one.
                    for (k = iStartParenthesesPosition - 1; k >= 0 && sWhiteSpace.Contains(Convert.ToString(ca[k])); k--) ; //Find first non-whitespace backwards
                    string sFunction = "";
                    // Gather the token before the '(' up to whitespace, an operator or a comma.
                    // This is the possible function name.
                    for (; k >= 0 && (!sWhiteSpace.Contains(Convert.ToString(ca[k])) && (!sOperators.Contains(Convert.ToString(ca[k])) && !ca[k].Equals(','))); k--)
                    {
                        sFunction = Convert.ToString(ca[k]) + sFunction;
                    }

                    //See if the token is a function
                    String[] sFunctions = sAllFunctions.Split('|');

                    // Function names in sAllFunctions are lower case and separated by '|'. The
                    // token is lowered before comparing, so matching ignores case.
                    foreach (string function in sFunctions)
                    {
                        if (function.Equals(sFunction.ToLower()))
                        {
                            bIsFunction = true;
                            break;
                        }
                    }

                    //If a function wraps the outer parentheses (expression is in a function),
                    if (bIsFunction)
                    {
                        //First, make sure the statements in commas inside the function are well-formed
                        string sInnerFunction = sExpression.Substring(k + 1, j - (k + 1) + 1);
                        int iFunctionStart = -1;
                        int iFunctionEnd = -1;
                        string sFunctionError = "";

                        //Check each "statement" in the arguments of the function
                        if (!bFunctionIsWellFormed(sInnerFunction, ref iFunctionStart, ref iFunctionEnd, ref sFunctionError, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression))
                        {
                            // Positions from bFunctionIsWellFormed are relative to sInnerFunction,
                            // so adding k+1 maps them back onto the whole expression.
                            iStartErrorPosition = (k + 1) + iFunctionStart;
                            iEndErrorPosition = (k + 1) + iFunctionEnd;
                            sErrorDescription = String.Format(_("An expression/argument within the '{0}' function is not well-formed. {1}"), sFunction, sFunctionError);
                            return false;
                        }

                        //Remove this function from being check again
                        iStartParenthesesPosition = k + 1;
                    }

                    //Parsing done, increment iStartParenthesisPosition so that the parentheses will be ignored in the next step
                    iStartParenthesesPosition++;

                    //End at the closing parentheses
                    iEndParenthesesPosition = j - 1;

                    bIsTheExpressionInsideAFunction = true;
                }
            }
            else
            {
                //Start at beginning of expression
                iStartParenthesesPosition = 0;

                //End at end of the expression
                iEndParenthesesPosition = ca.Length - 1;
            }

            //Check if the remaining sub-expression is in the form of 1 value OR 1 value [OPERATOR] 1 value OR 1 value [OPERATOR] [OPERATOR] 1 value OR 1 value ? 1 value : 1 value [OPERATOR] 1 value
            if (iStartParenthesesPosition <= iEndParenthesesPosition && !bIsFunction)
            {
                //Start at end of sub-expression
                i = iEndParenthesesPosition;
                // i ends on the last non-whitespace character and is used as the reported error
                // position.
                for (; sWhiteSpace.Contains(Convert.ToString(ca[i])); i--);

                //If the character at the end is an operator, error - expression is not complete
                if (sOperators.Contains(Convert.ToString(ca[i])))
                {
                    iStartErrorPosition = i;
                    iEndErrorPosition = i;
                    sErrorDescription = String.Format(_("A number or variable is expected after position {0} of the expression."), Convert.ToString(i));
                    return false;
                }

                //Ternary operator ?: checking, denote and validate the nested levels of ternary operator
                int iTernaryOperatorCounter = 0;
                // Each ':' must close an earlier '?', with any nesting allowed, so the counter
                // must never drop below zero.
                for (int iLetter = iStartParenthesesPosition; iLetter <= iEndParenthesesPosition; iLetter++)
                {
                    if (ca[iLetter].Equals('?'))
                    {
                        iTernaryOperatorCounter++;
                    }
                    else if (ca[iLetter].Equals(':'))
                    {
                        iTernaryOperatorCounter--;
                    }

                    if (iTernaryOperatorCounter < 0)
                    {
                        iStartErrorPosition = iLetter;
                        iEndErrorPosition = iLetter;
                        sErrorDescription = String.Format(_("The ':' at position {0} of the expression does not have a matching '?'."), Convert.ToString(iLetter));
                        return false;
                    }
                }
                // If the counter is still above zero at the end, some '?' has no ':'. The whole
                // scanned range is reported as the error.
                if (iTernaryOperatorCounter > 0)
                {
                    iStartErrorPosition = iStartParenthesesPosition;
                    iEndErrorPosition = iEndParenthesesPosition;
                    sErrorDescription = _("One or more '?' operators in the expression do not have matching ':' operator.");
                    return false;
                }

                //Loop through the characters in the sub-expression, denote the current character as a letter to "skip" the "letter," or move to next character
                bool isCurrentCharacterAnOperator = true;
                // This remembers the last operator so that two-character operators such as '**',
                // '<=', '==', '!=', '&&' and '||' are accepted as one operator. It is reset after
                // each pair is used.
                char cPrevOperator = ' ';
                bool bIsQuotationOpen = false;
                int iQuotationOpenPosition = -1;
                for (int iLetter = iStartParenthesesPosition; iLetter <= iEndParenthesesPosition; iLetter++)
                {
                    //If there is going to be a quotation mark, look beyond from here
                    if ((bIsQuotationOpen || (isCurrentCharacterAnOperator && ca[iLetter].Equals('"'))))
                    {
                        //If we have reached a closed quotation, skip ahead 
                        if (bIsQuotationOpen && ca[iLetter].Equals('"'))
                        {
                            // A closed string counts as a complete value, so an operator is
                            // expected next.
                            iQuotationOpenPosition = -1;
                            bIsQuotationOpen = false;
                            isCurrentCharacterAnOperator = false;
                        }
                        else if (-1 == iQuotationOpenPosition)
                        {
                            iQuotationOpenPosition = iLetter;
                            bIsQuotationOpen = true;
                        }

                        continue;
                    }

                    //If the current character is whitespace, and we were expecting an operator, check whether or not the next non-whitespace character is an operator
                    if (sWhiteSpace.Contains(Convert.ToString(ca[iLetter])))
                    {
                        //Whitespace in front of a value is skipped
                        if (isCurrentCharacterAnOperator)
                        {
                            continue;
                        }

                        int iNextLetter = iLetter + 1;
                        // This look-ahead assumes that non-whitespace follows before the range
                        // ends. Trailing whitespace was trimmed at the start, and when inside
                        // brackets the ')' comes next.
                        for (; sWhiteSpace.Contains(Convert.ToString(ca[iNextLetter])); iNextLetter++) ;

                        // Two values separated only by whitespace, such as "a b", are rejected.
                        // The error points at the whitespace.
                        if (!sOperators.Contains(Convert.ToString(ca[iNextLetter])))
                        {
                            iStartErrorPosition = iLetter;
                            iEndErrorPosition = iLetter;
                            sErrorDescription = String.Format(_("An operator is expected at position {0} of the expression."), Convert.ToString(iLetter));
                            return false;
                        }
                        else if (iLetter != iEndParenthesesPosition)
                        {
                            continue;
                        }
                    }

                    //If we were expecting a value, check for '-', '!' or other operators
                    if (isCurrentCharacterAnOperator)
                    {
                        // Unary '-' and '!' may be stacked, as in "--a" or "!-a", but after them
                        // (and any whitespace) there must be a value, not another operator.
                        if (ca[iLetter].Equals('-') || ca[iLetter].Equals('!'))
                        {
                            int iFutureLetter = iLetter + 1;
                            for (; sWhiteSpace.Contains(Convert.ToString(ca[iFutureLetter])) || ca[iFutureLetter].Equals('-') || ca[iFutureLetter].Equals('!'); iFutureLetter++);

                            if (sOperators.Contains(Convert.ToString(ca[iFutureLetter])))
                            {
                                iStartErrorPosition = iFutureLetter;
                                iEndErrorPosition = iFutureLetter;
                                sErrorDescription = String.Format(_("A number or variable is expected at position {0} of the expression."), Convert.ToString(iFutureLetter));
                                return false;
                            }
                        }
                        else if (sOperators.Contains(Convert.ToString(ca[iLetter])))
                        {
                            // A second operator is allowed where a value is expected only when it
                            // finishes a known two-character operator. For example in "a**b" the
                            // second '*' is accepted here.
                            if ((cPrevOperator.Equals('*') && ca[iLetter].Equals('*'))
                                || (cPrevOperator.Equals('<') && ca[iLetter].Equals('='))
                                || (cPrevOperator.Equals('>') && ca[iLetter].Equals('='))
                                || (cPrevOperator.Equals('=') && ca[iLetter].Equals('='))
                                || (cPrevOperator.Equals('!') && ca[iLetter].Equals('='))
                                || (cPrevOperator.Equals('&') && ca[iLetter].Equals('&'))
                                || (cPrevOperator.Equals('|') && ca[iLetter].Equals('|')))
                            {
                                cPrevOperator = ' ';
                                continue;
                            }

                            iStartErrorPosition = iLetter;
                            iEndErrorPosition = iLetter;
                            sErrorDescription = String.Format(_("A number or variable is expected at position {0} of the expression."), Convert.ToString(iLetter));
                            return false;
                        }

                        //It's not an operator anymore
                        isCurrentCharacterAnOperator = false;                        
                    }
                    //The current character is no longer an operator/whitespace or closed quotation, this is part of the sValue, skip past it (increment)
                    else 
                    {
                        //If the current "character" is an operator and we were not expecting one
                        //and the we don't have a + or - that is denoting scientific notation
                        //Then we know that the sValue has ended
                        if (sOperators.Contains(Convert.ToString(ca[iLetter])))
                        {
                            // In a number like 1e-5 or 2E+3, a '+' or '-' directly after 'e'/'E'
                            // belongs to the number and does not end the value.
                            if (!bIsExponentSign(ca, iLetter))
                            {
                                int jD;
                                // Move back over whitespace to the last character of the value
                                // that has just ended.
                                for (jD = iLetter - 1; sWhiteSpace.Contains(Convert.ToString(ca[jD])); jD--); //Index toward the backwards, find the next non-whitespace

                                string sLastWord = "";
                                //If first char is a closing quote, continue to go backwards and increment the backwards word until we find the beginning quote
                                //If it's not a closing quote, make the word all the characters leading to the whitespace or operator
                                if (ca[jD].Equals('"'))
                                {
                                    // For a quoted value, gather back to the opening quote. The
                                    // Length > 1 check keeps the closing quote itself from ending
                                    // the loop.
                                    for (; jD >= 0; jD--)
                                    {
                                        sLastWord = Convert.ToString(ca[jD]) + sLastWord;

                                        if (ca[jD].Equals('"') && sLastWord.Length > 1)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Gather the value back to whitespace or an operator, keeping
                                    // an exponent sign inside it. For example "1e-5" is read as
                                    // one word.
                                    for (; jD >= 0 && (!sWhiteSpace.Contains(Convert.ToString(ca[jD])) && (!sOperators.Contains(Convert.ToString(ca[jD])) || bIsExponentSign(ca, jD))); jD--)
                                    {
                                        sLastWord = Convert.ToString(ca[jD]) + sLastWord;
                                    }
                                }

                                //If the word potentialValue is really 2 values seperated by a comma, error
                                if (sLastWord.Contains(","))
                                {
                                    iStartErrorPosition = jD + 1;
                                    while (!ca[iStartErrorPosition].Equals(','))
                                    {
                                        iStartErrorPosition = iStartErrorPosition + 1;
                                    }
                                    iEndErrorPosition = iStartErrorPosition;
                                    sErrorDescription = String.Format(_("Unexpected ',' at position {0} of the expression."), Convert.ToString(iStartErrorPosition));
                                    return false;
                                }

                                //Check if just an '@'
                                if (sLastWord.Equals("@"))
                                {
                                    iStartErrorPosition = jD + 1;
                                    iEndErrorPosition = iLetter - 1;
                                    sErrorDescription = _("A temporary variable can not be a lone ampersand.");
                                    return false;
                                }

                                //Check against the symboltable for items that start with a @
                                if (bUseAllowedTemporaryVariables && sLastWord.IndexOf('@') == 0 && false == lsAllowedTemporaryVariables.Contains(sLastWord) && false == sLastWord.ToLower().Equals(sPiToEvaluate.ToLower()) && false == sLastWord.ToLower().Equals(sExpToEvaluate.ToLower()))
                                {
                                    iStartErrorPosition = jD + 1;
                                    iEndErrorPosition = iLetter - 1;
                                    sErrorDescription = String.Format(_("The temporary variable '{0}' has not been previously defined."), sLastWord);
                                    return false;
                                }

                                //If we do have quotes, check they are not misplaced - if we don't have a value and empty pair of quotes, error
                                if (sLastWord.Contains("\""))
                                {
                                    bool bMisplacedQuotation = true;
                                    // A quoted value is accepted only in the form "text": it
                                    // starts with a quote, ends with one, and has no quote in
                                    // between. The empty pair "" is also accepted.
                                    if (sLastWord.Length > 1 && sLastWord.StartsWith("\""))
                                    {
                                        string sWithoutStartingQuote = sLastWord.Substring(1);
                                        if (sWithoutStartingQuote.Length > 1)
                                        {
                                            sWithoutStartingQuote = sWithoutStartingQuote.Substring(0, sWithoutStartingQuote.Length - 1);
                                            if (!sWithoutStartingQuote.Contains("\""))
                                            {
                                                bMisplacedQuotation = false;
                                            }
                                        }                                        
                                    }
                                    if (bMisplacedQuotation && !sLastWord.Equals("\"\""))
                                    {
                                        iStartErrorPosition = jD + 1;
                                        iEndErrorPosition = iLetter - 1;
                                        sErrorDescription = _("Misplaced quotation.");
                                        return false;
                                    }
                                }

                                //If this is an sValue was not a temporary variable, string or a number, and not a variable, occurred
                                if (sLastWord.IndexOf('@') != 0 && !bIsNumeric(sLastWord, NumberStyles.Float) && !dictIDsInExpression.ContainsKey(sLastWord) && !sLastWord.Contains(Convert.ToString('#')))
                                {
                                    //If the supposed-variable is not a string enclosed in quotation, add the improper variable name to the dictionary
                                    if (!sLastWord.StartsWith("\"") || !sLastWord.EndsWith("\""))
                                    {
                                        dictIDsInExpression.Add(sLastWord, iLetter);
                                    }
                                }

                                //If there is a ! operator, we check to make sure another operator is detected before it
                                if (ca[iLetter].Equals('!'))
                                {
                                    int jH = iLetter + 1;
                                    for (; sWhiteSpace.Contains(Convert.ToString(ca[jH])); jH++) ; //Find next non-whitespace character

                                    if (!ca[jH].Equals('='))
                                    {
                                        iStartErrorPosition = iLetter;
                                        iEndErrorPosition = iLetter;
                                        sErrorDescription = String.Format(_("Another operator is expected to precede the '!' at position {0} of the expression."), Convert.ToString(iLetter));
                                        return false;
                                    }
                                }

                                //Change it back so we start looking for sValues next
                                isCurrentCharacterAnOperator = true;

                                //Set the previous operator for a multiple character operator that we are looking for (e.g. "==")
                                cPrevOperator = ca[iLetter];

                                continue;
                            }
                        }
                        //If the current "character" is a quote, it is obviously misplaced
                        else if (ca[iLetter].Equals('"'))
                        {
                            iStartErrorPosition = iLetter;
                            iEndErrorPosition = iLetter;
                            sErrorDescription = _("Misplaced quotation.");
                            return false;
                        }
                    }

                    //If we are at the end of the sub-expression, we need to tack on the last "letter" or value to check it as well
                    if (iEndParenthesesPosition == iLetter)
                    {
                        int jH;
                        // This starts at iLetter itself, which may be the final character of the
                        // value.
                        for (jH = iLetter; sWhiteSpace.Contains(Convert.ToString(ca[jH])); jH--); //Index toward the backwards, find the next non-whitespace

                        string sLastWord = "";
                        //If first char is a closing quote, continue to go backwards and increment the backwards word until we find the beginning quote
                        //If it's not a closing quote, make the word all the characters leading to the whitespace or operator
                        if (ca[jH].Equals('"'))
                        {
                            for (; jH >= 0; jH--)
                            {
                                sLastWord = Convert.ToString(ca[jH]) + sLastWord;

                                if (ca[jH].Equals('"') && sLastWord.Length > 1)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (; jH >= 0 && (!sWhiteSpace.Contains(Convert.ToString(ca[jH])) && (!sOperators.Contains(Convert.ToString(ca[jH])) || bIsExponentSign(ca, jH))); jH--)
                            {
                                sLastWord = Convert.ToString(ca[jH]) + sLastWord;
                            }
                        }

                        //If the word potentialValue is really 2 values seperated by a comma, error
                        if (sLastWord.Contains(","))
                        {
                            iStartErrorPosition = jH + 1;
                            while (!ca[iStartErrorPosition].Equals(','))
                            {
                                iStartErrorPosition = iStartErrorPosition + 1;
                            }
                            iEndErrorPosition = iStartErrorPosition;
                            sErrorDescription = String.Format(_("Unexpected ',' at position {0} of the expression."), Convert.ToString(iStartErrorPosition));
                            return false;
                        }

                        //Check if just an '@'
                        if (sLastWord.Equals("@"))
                        {
                            iStartErrorPosition = jH + 1;
                            iEndErrorPosition = iLetter;
                            sErrorDescription = _("A temporary variable can not be a lone ampersand.");
                            return false;
                        }
                        //Check against the symboltable for items that start with a @
                        if (bUseAllowedTemporaryVariables && sLastWord.IndexOf('@') == 0 && false == lsAllowedTemporaryVariables.Contains(sLastWord) && false == sLastWord.ToLower().Equals(sPiToEvaluate.ToLower()) && false == sLastWord.ToLower().Equals(sExpToEvaluate.ToLower()))
                        {
                            iStartErrorPosition = jH + 1;
                            iEndErrorPosition = iLetter;
                            sErrorDescription = String.Format(_("The temporary variable '{0}' has not been previously defined."), sLastWord);
                            return false;
                        }

                        //If we do have quotes, check they are not misplaced - if we don't have a value and empty pair of quotes, error
                        if (sLastWord.Contains("\""))
                        {
                            bool bMisplacedQuotation = true;
                            if (sLastWord.Length > 1 && sLastWord.StartsWith("\""))
                            {
                                string sWithoutStartingQuote = sLastWord.Substring(1);
                                if (sWithoutStartingQuote.Length > 1)
                                {
                                    sWithoutStartingQuote = sWithoutStartingQuote.Substring(0, sWithoutStartingQuote.Length - 1);
                                    if (!sWithoutStartingQuote.Contains("\""))
                                    {
                                        bMisplacedQuotation = false;
                                    }
                                }
                            }
                            if (bMisplacedQuotation && !sLastWord.Equals("\"\""))
                            {
                                iStartErrorPosition = jH + 1;
                                iEndErrorPosition = iLetter - 1;
                                sErrorDescription = _("Misplaced quotation.");
                                return false;
                            }
                        }

                        //If the "word" or "numbers" are not temporary variables, strings or variables colllect
                        if (sLastWord.IndexOf('@') != 0 && !bIsNumeric(sLastWord, NumberStyles.Float) && !dictIDsInExpression.ContainsKey(sLastWord) && !sLastWord.Contains(Convert.ToString('#')))
                        {
                            //If the variable is not enclosed in quotation, add the improper variable name to the dictionary
                            if (!sLastWord.StartsWith("\"") || !sLastWord.EndsWith("\""))
                            {
                                // Here the stored position is the index of the last character in
                                // the range, not an operator index.
                                dictIDsInExpression.Add(sLastWord, iLetter);
                            }
                        }
                    }
                }

                //Looking for a quotation that was not closed
                if (bIsQuotationOpen)
                {
                    iStartErrorPosition = iQuotationOpenPosition;
                    iEndErrorPosition = iQuotationOpenPosition;
                    sErrorDescription = _("A quotation was not closed.");
                    return false;
                }
            }

            //If we have already recursed within the parentheses, check whether or not the parentheses are enclosed by operators
            if (bIsTheExpressionInsideAFunction)
            {
                //Search from the opening parentheses for an operator
                int jD = iStartParenthesesPosition - 2;
                for (; jD >= 0 && sWhiteSpace.Contains(Convert.ToString(ca[jD])); jD--) ; //Find first non-whitespace backwards
                // Something other than an operator or comma directly before the brackets, as in "a
                // (b)", means two values are next to each other.
                if (jD >= 0 && !sOperators.Contains(Convert.ToString(ca[jD])) && !ca[jD].Equals(','))
                {
                    iStartErrorPosition = jD + 1;
                    iEndErrorPosition = jD + 1;
                    sErrorDescription = String.Format(_("An operator is expected at position {0} of the expression."), Convert.ToString(jD + 1));
                    return false;
                }

                //Search from the closing parentheses for an operator
                jD = iEndParenthesesPosition + 2;
                if (jD <= ca.Length - 1)
                {
                    // Trailing whitespace was trimmed at the start, so a non-whitespace character
                    // comes before the end of the array.
                    for (; sWhiteSpace.Contains(Convert.ToString(ca[jD])); jD++) ; //Find first non-whitespace forwards
                    if (!sOperators.Contains(Convert.ToString(ca[jD])) && !ca[jD].Equals(','))
                    {
                        iStartErrorPosition = jD;
                        iEndErrorPosition = jD;
                        sErrorDescription = String.Format(_("An operator is expected at position {0} of the expression."), Convert.ToString(jD));
                        return false;
                    }
                }


                //"Delete" the part of the expression that has already been checked and check recursively
                for (int jIndex = iStartParenthesesPosition - 1; jIndex <= iEndParenthesesPosition + 1; jIndex++)
                {
                    ca[jIndex] = '#';
                }

                string sExpressionWithoutMatch = new string(ca);

                // Each call removes one innermost group. When no bracket is left, the last pass
                // checks the flat expression and returns.
                return bExpressionIsWellFormed(sExpressionWithoutMatch, ref iStartErrorPosition, ref iEndErrorPosition, ref sErrorDescription, lsDisallowedIDs, lsAllowedTemporaryVariables, bUseAllowedTemporaryVariables, dictIDsInExpression);
            }
            else //Otherwise the expression is good
            {
                return true;
            }
        }

        /// <summary>
        /// Determines whether or not all the parentheses are balanced (Inside string only)
        /// </summary>
        /// <param name="sExpression">The expression</param>
        /// <param name="iStartErrorPosition">Starting position of erroneous section of the expression (0-based inclusive)</param>
        /// <param name="iEndErrorPosition">Ending position of erroneous section of the expression (0-based inclusive)</param>
        /// <param name="sErrorDescription">Description of the error found</param>
        /// <returns><b>bool</b> - Returns true if parentheses are balanced</returns>
        private bool bBalancedParentheses(string sExpression, ref int iStartErrorPosition, ref int iEndErrorPosition, ref string sErrorDescription)
        {
            char[] ca = sExpression.ToCharArray();
            // This starts at -1, so the value equals the index of the most recent unmatched '(' in
            // potentialUnmatchedPositions.
            int iBalanced = -1;
            //array of integers that acts as possible stack 
            List<int> potentialUnmatchedPositions = new List<int>(); 

            for (int i = 0; i < sExpression.Length; i++)
            {
                if (ca[i] == '(')
                {
                    iBalanced++;
                    potentialUnmatchedPositions.Add(i); //push open brackets (or index)
                }
                else if (ca[i] == ')')
                {
                    iBalanced--;

                    // Going below -1 means a ')' arrived with no '(' open. For example ")(" fails
                    // at index 0.
                    if (iBalanced < -1)
                    {
                        iStartErrorPosition = i;
                        iEndErrorPosition = i;
                        sErrorDescription = String.Format(_("The closing parethesis at position {0} does not have a matching opening parenthesis preceding it"), i);
                        return false;
                    }
                    // Remove the '(' that this ')' closes, which is the last one in the list.
                    potentialUnmatchedPositions.RemoveAt(iBalanced + 1); //pop open brackets (or close) 
                }
            }

            // Any '(' left open is reported at the innermost one, which is the last one pushed.
            if (iBalanced >= 0)
            {
                iStartErrorPosition = potentialUnmatchedPositions[iBalanced];
                iEndErrorPosition = iStartErrorPosition;
                sErrorDescription = String.Format(_("The opening parethesis at position {0} does not have a matching closing parenthesis following it"), potentialUnmatchedPositions[iBalanced]);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the '+' or '-' at iPos is the exponent sign of a number such as 1e-5
        /// </summary>
        private static bool bIsExponentSign(char[] ca, int iPos)
        {
            if (iPos < 2 || !(ca[iPos] == '+' || ca[iPos] == '-') || !(ca[iPos - 1] == 'e' || ca[iPos - 1] == 'E'))
            {
                return false;
            }
            int k = iPos - 2;
            bool bHasDigit = false;
            for (; k >= 0 && (char.IsDigit(ca[k]) || ca[k] == '.'); k--)
            {
                bHasDigit |= char.IsDigit(ca[k]);
            }
            return bHasDigit && (k < 0 || (!char.IsLetterOrDigit(ca[k]) && ca[k] != '_' && ca[k] != '@'));
        }
    }
}
