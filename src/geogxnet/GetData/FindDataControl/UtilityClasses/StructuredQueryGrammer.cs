/*
 * Defines an Irony grammar for structured search queries. Each constraint is a field, a comparison
 * operator and a literal, and constraints join with AND, OR and parentheses. The set of valid
 * field names comes from the caller's dictionary at construction. Each field is sorted into the
 * string, number or date group by its declared type, and the group decides which operators and
 * literal kind may follow it.
 */
using System.Collections.Generic;

using Irony.Parsing;

namespace Ixritra.GX.GetData.FindDataControl.UtilityClasses
{
  internal class StructuredQueryGrammer : Grammar
  {
    /// <summary>
    /// Passing false makes terms case-insensitive in Irony. listOfFields maps each field name to
    /// its type name.
    /// </summary>
    public StructuredQueryGrammer(IDictionary<string, string> listOfFields) : base(false)
		{

      #region Grammar

      #region Nonterminals

      NonTerminal Query = new NonTerminal(_n("query")); // Main node
      NonTerminal Expression = new NonTerminal(_n("expression")); // An individual search constraint

      NonTerminal stringField = new NonTerminal(_n("stringField")); // A field containing text
      NonTerminal stringComparisonOperator = new NonTerminal(_n("stringComparisonOperator"));
      StringLiteral stringValue = TerminalFactory.CreateCSharpString(_n("string"));

      NonTerminal numberField = new NonTerminal(_n("numberField")); // A field containing numbers
      NonTerminal numberComparisonOperator = new NonTerminal(_n("numberComparisonOperator"));
      NumberLiteral numberValue = TerminalFactory.CreateCSharpNumber(_n("number"));

      NonTerminal dateField = new NonTerminal(_n("dateField")); // A field containing dates
      NonTerminal dateComparisonOperator = new NonTerminal(_n("dateComparisonOperator"));
      // Dates are parsed as C# string literals, so a date value must be written in quotes.
      StringLiteral dateValue = TerminalFactory.CreateCSharpString(_n("date"));

      NonTerminal booleanOperator = new NonTerminal(_n("booleanOperator")); // AND/OR

      #endregion

      #region Grammar

      Root = Query;
      Query.Rule = (Expression);
      // Operators are tied to the field group: StartsWith, EndsWith and Contains work only after a
      // string field, and ordering comparisons work only after number or date fields.
      Expression.Rule = (stringField + stringComparisonOperator + stringValue) |
        (numberField + numberComparisonOperator + numberValue) |
        (dateField + dateComparisonOperator + dateValue) |
        (Expression + booleanOperator + Expression) |
        (ToTerm("(") + Expression + ")");
      stringComparisonOperator.Rule = ToTerm("=") | "!=" | _n("StartsWith") | _n("EndsWith") | _n("Contains");
      dateComparisonOperator.Rule = ToTerm("=") | "!=" | ">" | ">=" | "<" | "<=";
      numberComparisonOperator.Rule = ToTerm("=") | "!=" | ">" | ">=" | "<" | "<=";
      booleanOperator.Rule = ToTerm("AND") | "OR";

      #endregion

      #region Construct Fields

      BnfExpression strings = new BnfExpression();
      BnfExpression numbers = new BnfExpression();
      BnfExpression dates = new BnfExpression();

      // Type names match without regard to case, and fields of any other type are left out of the
      // grammar. Example: {"Title": "String", "Year": "number"} allows Title Contains "x" AND Year
      // > 2000.
      foreach (KeyValuePair<string, string> field in listOfFields)
      {
        if (field.Value.Equals(_n("number"), System.StringComparison.InvariantCultureIgnoreCase))
        {
          numbers = numbers | ToTerm(field.Key);
        }
        else if (field.Value.Equals(_n("string"), System.StringComparison.InvariantCultureIgnoreCase))
        {
          strings = strings | ToTerm(field.Key);
        }
        else if (field.Value.Equals(_n("date"), System.StringComparison.InvariantCultureIgnoreCase))
        {
          dates = dates | ToTerm(field.Key);
        }
      }

      stringField.Rule = strings;
      numberField.Rule = numbers;
      dateField.Rule = dates;
    
      #endregion

      #endregion
    }

    /// <summary>
    /// Returns its argument unchanged, so every name and keyword passed through it is used exactly
    /// as written.
    /// </summary>
    protected static string _n(string stringToBeTranslated)
    {
      return stringToBeTranslated;
    }

  }
}
