/*
 * Extracts text from XML or HTML strings using regular expressions built from the caller's tag
 * names, and no state is shared between calls.
 */
using System;
using System.Text.RegularExpressions;

namespace WeChat.Code {
    public class XMLHelper {
        public static string[] GetTagValues(string InputString, string tagName) {
            Regex regex = new Regex("<" + tagName + ">(.*)<\\/" + tagName + ">|<" + tagName + "><!\\[CDATA\\[(.*)\\]\\]><\\/" + tagName + ">");
            // Matches keep their tags, and the greedy dot stops at line breaks, so tags on the
            // same line merge into one match.
            MatchCollection mc = regex.Matches(InputString);
            string[] _strArray = new string[mc.Count];
            for (int i = 0; i < mc.Count; i++) {
                _strArray[i] = mc[i].Value;
            }
            return _strArray;
        }
        public static string GetTagValue(string InputString, string TagName) {
            Regex regex = new Regex("<" + TagName + ">(.*)<\\/" + TagName + ">|<" + TagName + "><!\\[CDATA\\[(.*)\\]\\]><\\/" + TagName + ">");
            MatchCollection mc = regex.Matches(InputString);
            bool flag = mc.Count > 0;
            string _value = "";
            if (flag) {
                // Only the first match is used, with the tag text removed literally (the CDATA
                // wrappers first), and no match returns an empty string.
                _value = mc[0].Value.Replace("<" + TagName + "><![CDATA[]]>", "").Replace("<" + TagName + "><![CDATA[", "").Replace("]]></" + TagName + ">", "").Replace("<" + TagName + ">", "").Replace("</" + TagName + ">", "");
            }
            return _value;
        }
        public static string GetTitleContent(string str, string title) {
            string pattern = string.Format("<title>(.*){0}(.*)<\\/title>", title, title);
            Match m = Regex.Match(str, pattern, RegexOptions.IgnoreCase);
            // Group 2 follows the last occurrence of title, so "<title>Home - Site</title>" with "
            // - " gives "Site", and no match gives an empty string.
            string value = m.Groups["2"].Value;
            return value;
        }
        public static string GetTitleContent(string str, string title, string attrib) {
            // Removing line breaks lets the dot span the whole title element.
            str = str.Replace("\r", "").Replace("\n", "").Replace("\t", "");
            // title is used as an attribute name, and attrib as text in the same tag.
            string pattern = string.Format("<title[^>]*{0}=[^>]*{1}[^>]*>(.*)[.]*(?=</title>)", title, attrib);
            Match m = Regex.Match(str, pattern, RegexOptions.IgnoreCase);
            string value = m.Groups[1].Value;
            return value;
        }
    }
}
