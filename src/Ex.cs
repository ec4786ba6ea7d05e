/*
 * Doubles every brace so the text can serve as a string.Format template, then restores single
 * braces around numbered placeholders.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;

namespace PRIRATIX.CodeGenerate
{
    public static class Ex
    {
        public static string ConvertFormat(this string str)
        {
            // The alternation matches either "{n" with n from 1 up, or "0}". Wrapping a match in
            // one more brace gives the doubled form to collapse. For example, "{ f({0}); }"
            // becomes "{{ f({0}); }}".
            var rg = new Regex("\\{([1-9]\\d*)|0\\}");
            List<string> lst = new List<string>();
            foreach (Match d in rg.Matches(str))
            {
                if (!lst.Contains(d.Value)) lst.Add(d.Value);
            }
            str = str.Replace("{", "{{");
            str = str.Replace("}", "}}");
            foreach (var d in lst)
            {
                str = str.Replace("{" + d + "}", d);
            }
            return str;
        }
    }
}
