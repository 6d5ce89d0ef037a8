/*
 * Strips comments from the pasted text, finds the first enum declaration with a regular expression
 * and collects its member names. It then writes a switch-based function, an if/else-chain function
 * or both, as the settings ask, each ending with UnknownEnumText as the fallback statement.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace EnumToString
{
    /// <summary>
    /// Turns an enum declaration into a function that returns each value's name.
    /// </summary>
    static class EnumConverter
    {
        /// <summary>
        /// Returns the code for the first enum declaration in the text, or null when it holds none.
        /// </summary>
        public static string Convert(string text, GeneralSettings settings)
        {
            text = Regex.Replace(text, @"//.*|/\*[\s\S]*?\*/", "");
            // Group 1 is the enum name, group 2 an optional base type such as ": byte", and group
            // 3 the body up to the first closing brace.
            Match match = Regex.Match(text, @"\benum\s+(\w+)\s*(:\s*[\w.]+\s*)?\{([^}]*)\}");
            if (!match.Success)
                return null;

            string name = match.Groups[1].Value;
            // A member is a word with an optional "= value" up to the next comma. For " Small,
            // Large = 2, " this gives Small and Large, and the trailing comma adds nothing.
            string[] members = Regex.Matches(match.Groups[3].Value, @"(\w+)\s*(=[^,]*)?(,|$)")
                .Cast<Match>().Select(member => member.Groups[1].Value).ToArray();
            string header = "string " + name + "ToString(" + name + " value)";
            StringBuilder code = new StringBuilder();
            if (settings.GenerateSwitch)
            {
                code.AppendLine(header).AppendLine("{").AppendLine("    switch (value)").AppendLine("    {");
                foreach (string member in members)
                    code.AppendLine("        case " + name + "." + member + ":").AppendLine("            return \"" + member + "\";");
                // UnknownEnumText is written as a statement with only a semicolon added, so
                // "return null" becomes "return null;".
                code.AppendLine("        default:").AppendLine("            " + settings.UnknownEnumText + ";");
                code.AppendLine("    }").AppendLine("}");
            }
            if (settings.GenerateIfElse)
            {
                // A blank line separates the two functions when both are generated.
                if (code.Length > 0)
                    code.AppendLine();
                code.AppendLine(header).AppendLine("{");
                string keyword = "if";
                foreach (string member in members)
                {
                    code.AppendLine("    " + keyword + " (value == " + name + "." + member + ")").AppendLine("        return \"" + member + "\";");
                    // Only the first member gets "if", and each later member gets "else if".
                    keyword = "else if";
                }
                code.AppendLine("    else").AppendLine("        " + settings.UnknownEnumText + ";").AppendLine("}");
            }
            // TrimEnd drops the last line break. With both settings off this returns an empty
            // string, not null.
            return code.ToString().TrimEnd();
        }
    }
}
