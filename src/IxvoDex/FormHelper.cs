using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IxvoDex
{
    /// <summary>
    /// A class which exposes some methods used in forms throughout ZenroRio.
    /// </summary>
    public class FormHelper
    {
        /// <summary>
        /// Escapes text so it can be used inside a Python string.
        /// </summary>
        /// <param name="text">The text to escape.</param>
        /// <returns>The string with all unsafe characters escaped.</returns>
        public static string GetPythonString(string text)
        {
            // Escapes quotes, apostrophes, backslashes and angle brackets.

            StringBuilder builder = new StringBuilder();

            // A null text throws here rather than returning an empty string.
            foreach (char character in text)
            {
                // Each escaped character is written as a two-digit hex escape, so quotes,
                // backslashes and angle brackets never appear literally in the output. For
                // example, a"b becomes a\x22b.
                switch (character)
                {
                    case '"':
                        builder.Append("\\x22");
                        break;
                    case '\'':
                        builder.Append("\\x27");
                        break;
                    case '\\':
                        builder.Append("\\x5c");
                        break;
                    case '<':
                        builder.Append("\\x3c");
                        break;
                    case '>':
                        builder.Append("\\x3e");
                        break;
                    // Only printable ASCII (32 to 126) is copied through. Tabs, newlines, other
                    // control characters and all non-ASCII characters are silently dropped, so the
                    // output can be shorter than the input.
                    default:
                        if (character >= 32 && character < 127)
                        {
                            builder.Append(character);
                        }
                        break;
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Adds an and if necessary and builds the condition for the formula.
        /// </summary>
        /// <param name="addin">The ThisAddIn class which holds plugin functions for use here.</param>
        /// <param name="xdata">The list of picked elements.</param>
        /// <param name="selection">The active element selection.</param>
        /// <param name="needsAnd">Whether or not an and operator is needed before the condition (false for the first condition).</param>
        /// <param name="prefix">The prefix storing the conditions.</param>
        /// <param name="chosen">Whether this condition is present in the formula on the current screen.</param>
        /// <param name="convertedText">The valid converted text of the condition (or empty if it isn't valid).</param>
        /// <param name="originalText">The text for the condition input into the Word document.</param>
        /// <param name="operatorText">The operator to use for this condition.</param>
        /// <returns>False if the convertedText is invalid, otherwise true.</returns>
        public static bool BuildCondition(ThisAddIn addin, XwordData xdata, List<string> selection, ref bool needsAnd, ref string prefix, bool chosen, string convertedText, string originalText, string operatorText)
        {
            // The element is wrapped as valueOf('...'), followed by the operator and the converted
            // value. The trailing space on the last part keeps the next "and " separate.
            return BuildFullCondition(addin, xdata, selection, ref needsAnd, ref prefix, chosen, convertedText, originalText, "", "valueOf('", "') " + operatorText + " ", convertedText + " ");
        }

        /// <summary>
        /// Adds an and if necessary and builds the condition for the formula, for use with string restrictions.
        /// </summary>
        /// <param name="addin">The ThisAddIn class which holds plugin functions for use here.</param>
        /// <param name="xdata">The list of picked elements.</param>
        /// <param name="selection">The active element selection.</param>
        /// <param name="needsAnd">Whether or not an and operator is needed before the condition (false for the first condition).</param>
        /// <param name="prefix">The prefix storing the conditions.</param>
        /// <param name="chosen">Whether this condition is present in the formula on the current screen.</param>
        /// <param name="convertedText">The valid converted text of the condition (or empty if it isn't valid).</param>
        /// <param name="originalText">The text for the condition input into the Word document.</param>
        /// <param name="operatorText">The operator to use for this condition.</param>
        /// <param name="ending">The end of the string condition after the valid text, making it a completed condition.</param>
        /// <returns>False if the convertedText is invalid, otherwise true.</returns>
        public static bool BuildStringCondition(ThisAddIn addin, XwordData xdata, List<string> selection, ref bool needsAnd, ref string prefix, bool chosen, string convertedText, string originalText, string operatorText, string ending)
        {
            // Unlike BuildCondition, this adds no spaces around the operator, and the caller's
            // ending closes the condition. Any separation before a following "and " has to come
            // from that ending.
            return BuildFullCondition(addin, xdata, selection, ref needsAnd, ref prefix, chosen, convertedText, originalText, "", "valueOf('", "')" + operatorText, convertedText + ending);
        }

        /// <summary>
        /// Adds an and if necessary and builds the condition for the formula, for use with cardinality restrictions.
        /// </summary>
        /// <param name="addin">The ThisAddIn class which holds plugin functions for use here.</param>
        /// <param name="xdata">The list of picked elements.</param>
        /// <param name="selection">The active element selection.</param>
        /// <param name="needsAnd">Whether or not an and operator is needed before the condition (false for the first condition).</param>
        /// <param name="prefix">The prefix storing the conditions.</param>
        /// <param name="chosen">Whether this condition is present in the formula on the current screen.</param>
        /// <param name="convertedText">The valid converted text of the condition (or empty if it isn't valid).</param>
        /// <param name="originalText">The text for the condition input into the Word document.</param>
        /// <param name="operatorText">The operator to use for this condition.</param>
        /// <returns>False if the convertedText is invalid, otherwise true.</returns>
        public static bool BuildCardinalityCondition(ThisAddIn addin, XwordData xdata, List<string> selection, ref bool needsAnd, ref string prefix, bool chosen, string convertedText, string originalText, string operatorText)
        {
            // The element's value is wrapped in len(...), so the operator compares a count rather
            // than the value itself.
            return BuildFullCondition(addin, xdata, selection, ref needsAnd, ref prefix, chosen, convertedText, originalText, "len(", "valueOf('", "')) " + operatorText + " ", convertedText + " ");
        }

        /// <summary>
        /// Adds an and if necessary and builds a condition for the formula with properly escaped text.
        /// </summary>
        /// <param name="addin">The ThisAddIn class which holds plugin functions for use here.</param>
        /// <param name="xdata">The list of picked elements.</param>
        /// <param name="selection">The active element selection.</param>
        /// <param name="needsAnd">Whether or not an and operator is needed before the condition (false for the first condition).</param>
        /// <param name="prefix">The prefix storing the conditions.</param>
        /// <param name="chosen">Whether this condition is present in the formula on the current screen.</param>
        /// <param name="convertedText">The valid converted text of the condition (or empty if it isn't valid).</param>
        /// <param name="originalText">The text for the condition input into the Word document.</param>
        /// <param name="text1">Text placed at the very start of the condition.</param>
        /// <param name="text2">Text placed before the ZenrorioElement in the condition.</param>
        /// <param name="text3">Text places after the ZenrorioElement in the condition.</param>
        /// <param name="text4">Text placed at the end of the condition.</param>
        /// <returns>False if the convertedText is invalid, otherwise true.</returns>
        private static bool BuildFullCondition(ThisAddIn addin, XwordData xdata, List<string> selection, ref bool needsAnd, ref string prefix, bool chosen, string convertedText, string originalText, string text1, string text2, string text3, string text4)
        {
            // A condition that is not chosen leaves prefix and needsAnd untouched and still counts
            // as success. Callers can therefore pass every condition in order and let this method
            // skip the unused ones.
            if (chosen)
            {
                // An empty converted text means the caller's conversion failed. The user is shown
                // the original text, and the method returns false before prefix is changed, so a
                // failed condition adds nothing to the formula.
                if (convertedText == "")
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("{0} is not valid.", originalText));
                    return false;
                }
                // The "and " goes before the new condition rather than after it, so the formula
                // never ends with a dangling operator.
                if (needsAnd)
                {
                    prefix += "and ";
                }
                prefix += ZenrorioElement.GenerateElementText(xdata, selection, text1, text2, text3) + text4;
                // This is set only after a condition has been appended. Every condition after the
                // first one added is therefore joined with "and", however many skipped conditions
                // come before it.
                needsAnd = true;
            }

            return true;
        }

        /// <summary>
        /// Takes a string with a Gregorian date (DD/MM/YYYY) and tries to convert it into a number.
        /// </summary>
        /// <param name="text">The date as a string.</param>
        /// <returns>The date as a number (or an empty string if it wasn't valid).</returns>
        public static string GetDateString(string text)
        {
            // Any failure, whether a missing slash, a null text, non-numeric parts or a number too
            // large for Int32, is caught below and turns into an empty string.
            try
            {
                int firstIndex = text.IndexOf("/");
                if (firstIndex == -1)
                {
                    throw new Exception();
                }
                int secondIndex = text.IndexOf("/", firstIndex + 1);
                if (secondIndex == -1)
                {
                    throw new Exception();
                }

                // The parts are rebuilt in the order year, month, day, so a later date always
                // gives a larger number. For example, "5/3/2021" gives "2021" + "03" + "05" =
                // 20210305.
                string dateString = text.Substring(secondIndex + 1);
                // A month written with a single digit (the slashes are two apart) is padded with a
                // leading zero, so the month always takes the two digits before the day.
                if (secondIndex - firstIndex <= 2)
                {
                    dateString += "0";
                }
                dateString += text.Substring(firstIndex + 1, secondIndex - firstIndex - 1);
                // A single-digit day is padded the same way, so the day always takes the last two
                // digits.
                if (firstIndex < 2)
                {
                    dateString += "0";
                }
                dateString += text.Substring(0, firstIndex);

                // The number is parsed as Int32, so the whole rebuilt string must fit in that
                // range. Letters or signs in a part make the parse throw, and the date is
                // rejected.
                long date = Convert.ToInt32(dateString);

                // The month must be 1 to 12 and the day 1 to 31, read from the last four digits.
                // Anything below 10000 has no year digits at all. Days are not checked against the
                // length of the month, so 31/02 is accepted.
                if (date / 100 % 100 > 12 || date / 100 % 100 == 0 || date % 100 > 31 || date % 100 == 0 || date < 10000)
                {
                    throw new Exception();
                }

                return date.ToString();
            }
            catch { };

            return string.Empty;
        }
    }
}
