/*
 * Evaluates label formulas to strings with a small hand-written parser that moves one position
 * index through the formula. Evaluate reads terms separated by '+', and Part reads each term as a
 * quoted literal or as a function name with a parenthesised argument. Function values come from
 * four static resolvers that are set through the Set methods and shared by every evaluation, so
 * each must be set before a formula calls it. Syntax errors throw FormatException.
 */
using System;
using System.Globalization;
using System.Text;

namespace Common.Formula
{
    public interface IFieldResolver
    {
        string GetField(string name);
    }

    public interface IVariableResolver
    {
        string GetVariable(string name);
    }

    public interface IWeightResolver
    {
        decimal GetWeight();
    }

    public interface ICRPTResolver
    {
        string GetCode();
    }

    /// <summary>
    /// Label formulas: parts joined by '+', each a string literal in double quotes (with escapes
    /// such as \u001D), FIELD("column"), VAR("name"), WEIGHT() or CRPTGET().
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Static, so setting one replaces it for all later evaluations.
        /// </summary>
        private static IFieldResolver s_fieldResolver;
        private static IVariableResolver s_variableResolver;
        private static IWeightResolver s_weightResolver;
        private static ICRPTResolver s_crptResolver;

        public static void SetFieldResolver(IFieldResolver resolver) => s_fieldResolver = resolver;

        public static void SetVariableResolver(IVariableResolver resolver) => s_variableResolver = resolver;

        public static void SetWeightResolver(IWeightResolver resolver) => s_weightResolver = resolver;

        public static void SetCRPTResolver(ICRPTResolver resolver) => s_crptResolver = resolver;

        /// <summary>
        /// Terms are appended in order, so "A" + VAR("n") yields A followed by the value of n. An
        /// empty formula, or one with a trailing '+', throws in Part, because no name or '(' is
        /// found there.
        /// </summary>
        public static string Evaluate(string formula)
        {
            var result = new StringBuilder();
            int position = 0;
            while (true)
            {
                Skip(formula, ref position);
                result.Append(Part(formula, ref position));
                Skip(formula, ref position);
                if (position == formula.Length)
                {
                    return result.ToString();
                }
                Expect(formula, ref position, '+');
            }
        }

        private static string Part(string formula, ref int position)
        {
            if (position < formula.Length && formula[position] == '"')
            {
                return Literal(formula, ref position);
            }
            int start = position;
            // The name is a run of letters only and is matched case-sensitively below, so
            // field("x") is an unknown function.
            while (position < formula.Length && char.IsLetter(formula[position]))
            {
                position++;
            }
            string name = formula.Substring(start, position - start);
            Skip(formula, ref position);
            Expect(formula, ref position, '(');
            Skip(formula, ref position);
            // The argument is optional at this point. The when clauses then require one for FIELD
            // and VAR and none for WEIGHT and CRPTGET, and any other pairing throws.
            string argument = position < formula.Length && formula[position] == '"' ? Literal(formula, ref position) : null;
            Skip(formula, ref position);
            Expect(formula, ref position, ')');
            switch (name)
            {
                case "FIELD" when argument != null:
                    return s_fieldResolver.GetField(argument);
                case "VAR" when argument != null:
                    return s_variableResolver.GetVariable(argument);
                case "WEIGHT" when argument == null:
                    // Three decimals with a dot in every culture, so 1.5 becomes 1.500.
                    return s_weightResolver.GetWeight().ToString("0.000", CultureInfo.InvariantCulture);
                case "CRPTGET" when argument == null:
                    return s_crptResolver.GetCode();
                default:
                    throw new FormatException(string.Format("Неизвестная функция {0} в формуле {1}", name, formula));
            }
        }

        private static string Literal(string formula, ref int position)
        {
            var text = new StringBuilder();
            position++;
            while (position < formula.Length && formula[position] != '"')
            {
                char c = formula[position++];
                if (c == '\\' && position < formula.Length)
                {
                    c = formula[position++];
                    if (c == 'u' && position + 4 <= formula.Length)
                    {
                        c = (char)int.Parse(formula.Substring(position, 4), NumberStyles.HexNumber);
                        position += 4;
                    }
                }
                text.Append(c);
            }
            // An unterminated literal reaches the end of the formula and throws here.
            Expect(formula, ref position, '"');
            return text.ToString();
        }

        private static void Skip(string formula, ref int position)
        {
            while (position < formula.Length && char.IsWhiteSpace(formula[position]))
            {
                position++;
            }
        }

        private static void Expect(string formula, ref int position, char c)
        {
            // On success the position moves past the expected character.
            if (position >= formula.Length || formula[position] != c)
            {
                throw new FormatException(string.Format("Ожидался символ '{0}' в позиции {1} формулы {2}", c, position, formula));
            }
            position++;
        }
    }
}
