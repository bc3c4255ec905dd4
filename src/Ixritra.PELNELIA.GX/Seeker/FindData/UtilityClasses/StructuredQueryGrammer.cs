using System;
using System.Collections.Generic;

using Irony.Parsing;

namespace Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses
{
    /// <summary>
    /// Builds an Irony grammar whose field names come from the dictionary passed in, so each
    /// instance accepts only the fields it was built with.
    /// </summary>
    class StructuredQueryGrammer : Grammar
    {

        /// <summary>
        /// Keys are field names, and the value picks the type: "number", "string" or "date",
        /// compared ignoring case. Entries with any other value are left out. The base(false) call
        /// makes the grammar case-insensitive, so AND, or, Contains and field names match in any
        /// case.
        /// </summary>
        public StructuredQueryGrammer( IDictionary<string, string> listOfFields )
            : base(false)
        {
            NonTerminal STRUCTURED_QUERY = new NonTerminal(_n("query"));

            NonTerminal EXPRESSION = new NonTerminal("expression");

            NonTerminal STRING_FIELD = new NonTerminal(_n("stringField"));
            NonTerminal STRING_COMPARISON_OPERATOR = new NonTerminal(_n("stringComparisonOperator"));
            // String values follow C# string-literal rules, so they need quotes and C# escapes.
            StringLiteral STRING = TerminalFactory.CreateCSharpString(_n("string"));

            NonTerminal NUMBER_FIELD = new NonTerminal(_n("numberField"));
            NonTerminal NUMBER_COMPARISON_OPERATOR = new NonTerminal(_n("numberComparisonOperator"));
            NumberLiteral NUMBER = TerminalFactory.CreateCSharpNumber(_n("number"));

            NonTerminal DATE_FIELD = new NonTerminal(_n("dateField"));
            NonTerminal DATE_COMPARISON_OPERATOR = new NonTerminal(_n("dateComparisonOperator"));
            // Dates are also quoted C# strings. The grammar checks only the quoting, not that the
            // text is a valid date.
            StringLiteral DATE = TerminalFactory.CreateCSharpString(_n("date"));

            NonTerminal BOOLEAN_OPERATOR = new NonTerminal(_n("booleanOperator"));

            //The root of this grammar is an arbitrarily long boolean expression
            Root = STRUCTURED_QUERY;
            STRUCTURED_QUERY.Rule = EXPRESSION;

            //A boolean expression is a string, number, or date expression, in turn followed by another string, number, or date expression... yadda yadda yadda
            EXPRESSION.Rule = ( ( STRING_FIELD + STRING_COMPARISON_OPERATOR + STRING ) |
                              ( NUMBER_FIELD + NUMBER_COMPARISON_OPERATOR + NUMBER ) |
                              ( DATE_FIELD + DATE_COMPARISON_OPERATOR + DATE ) ) |
                              ( EXPRESSION + BOOLEAN_OPERATOR + EXPRESSION ) | ( ToTerm("(") + EXPRESSION + ")" );

            //String comparison operators are limited --only a few of them will make sense for users.
            STRING_COMPARISON_OPERATOR.Rule = ToTerm("=") | "!=" | _n("StartsWith") | _n("EndsWith") | _n("Contains");
            DATE_COMPARISON_OPERATOR.Rule = ToTerm("=") | "!=" | ">" | ">=" | "<" | "<=";
            NUMBER_COMPARISON_OPERATOR.Rule = ToTerm("=") | "!=" | ">" | ">=" | "<" | "<=";

            //In ToTerm() the semantic meaning of BOOLEAN_OPERATOR=="AND" or BOOLEAN_OPERATOR=="OR".
            BOOLEAN_OPERATOR.Rule = ToTerm("AND") | "OR";


            //Get the list of string fields and add them to STRING_FIELD.
            //Get the list of numeric fields and add them to NUMBER_FIELD.
            //Get the list of date fields and add them to DATE_FIELD.
            BnfExpression stringFields = new BnfExpression();
            BnfExpression numberFields = new BnfExpression();
            BnfExpression dateFields = new BnfExpression();
            // Each field name becomes a keyword term. A type with no entries leaves its field rule
            // as an empty expression.
            foreach( KeyValuePair<string, string> metadataEntry in listOfFields )
            {
                if( metadataEntry.Value.Equals( _n("number"), StringComparison.InvariantCultureIgnoreCase ) )
                {
                    numberFields |= ToTerm( metadataEntry.Key );
                }
                else if( metadataEntry.Value.Equals( _n("string"), StringComparison.InvariantCultureIgnoreCase ) )
                {
                    stringFields |= ToTerm( metadataEntry.Key );
                }
                else if( metadataEntry.Value.Equals( _n("date"), StringComparison.InvariantCultureIgnoreCase ) )
                {
                    dateFields |= ToTerm( metadataEntry.Key );
                }
            }

            STRING_FIELD.Rule = stringFields;
            NUMBER_FIELD.Rule = numberFields;
            DATE_FIELD.Rule = dateFields;
        }

        /// <summary>
        /// Returns its argument unchanged, so keywords and type names are exactly the literals
        /// written here.
        /// </summary>
        protected static string _n( string stringToBeTranslated )
        {
            return stringToBeTranslated;
        }
    }
}
