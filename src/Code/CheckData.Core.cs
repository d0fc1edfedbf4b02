/*
 * The value checks and conversions the rest of the program calls on CheckData. The Check_* members
 * turn a loosely typed value (a DataRow cell, a JSON token, a scalar result, a control value) into
 * a plain type and give a fixed default when the value is null, DBNull or cannot be converted:
 * 0 for numbers, string.Empty for text and DateTime.MinValue for dates. The other members strip or
 * convert HTML text, test quick-reply contents for their picture and file markers, map DataRow
 * columns to and from model members of the same name, and save or load objects with the
 * BinaryFormatter.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Web;

namespace WeChat.Code
{
    public partial class CheckData
    {
        /// <summary>
        /// Backing field of SiteURLIndex; null until the property is first read.
        /// </summary>
        private static Hashtable siteURLIndex;

        private static readonly Regex HtmlTagRegex = new Regex("<[^>]*>", RegexOptions.Compiled);

        private static readonly Regex HtmlBreakRegex = new Regex("<br\\s*/?>|</p>|</div>", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// Hidden-string ids of the markers that open a picture and a file quick-reply content
        /// (marker followed by the file name or path). The same ids are used by the callers that
        /// strip the markers or show them in place of the content.
        /// </summary>
        private const int PicContentMarkerId = 5234;

        private const int FileContentMarkerId = 29772;

        /// <summary>
        /// Looks up a hidden string by id in the string table; the text is never spelt out here.
        /// </summary>
        private static string DecodeString(int id)
        {
            return global::StringResources.StringTable.GetString(id);
        }

        #region Value checks

        /// <summary>
        /// The value as an int, or 0 when it is null, DBNull or cannot be converted. Numbers of
        /// other types are converted (a fraction is rounded), text must hold a whole number.
        /// </summary>
        public static int Check_Int(object value)
        {
            if (value == null || value is DBNull)
            {
                return 0;
            }
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The value as a long, or 0 when it is null, DBNull or cannot be converted.
        /// </summary>
        public static long Check_Long(object value)
        {
            if (value == null || value is DBNull)
            {
                return 0L;
            }
            try
            {
                return Convert.ToInt64(value);
            }
            catch
            {
                return 0L;
            }
        }

        /// <summary>
        /// The value as a long, with the same rules as Check_Long; used for stored tick counts.
        /// </summary>
        public static long Check_Longer(object value)
        {
            return Check_Long(value);
        }

        /// <summary>
        /// The value's text, or string.Empty when it is null or DBNull.
        /// </summary>
        public static string Check_String(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            return value.ToString();
        }

        /// <summary>
        /// The value as a DateTime, or DateTime.MinValue when it is null, DBNull or cannot be
        /// converted. Text is parsed with the current culture.
        /// </summary>
        public static DateTime Check_DateTime(object value)
        {
            if (value == null || value is DBNull)
            {
                return DateTime.MinValue;
            }
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            try
            {
                return Convert.ToDateTime(value);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// A byte count as short text with one unit, for example 512 gives "512B", 1536 gives
        /// "1.5KB" and 3145728 gives "3MB".
        /// </summary>
        public static string Check_Size(long length)
        {
            if (length < 1024L)
            {
                return length + "B";
            }
            if (length < 1024L * 1024L)
            {
                return (length / 1024.0).ToString("0.##") + "KB";
            }
            if (length < 1024L * 1024L * 1024L)
            {
                return (length / (1024.0 * 1024.0)).ToString("0.##") + "MB";
            }
            return (length / (1024.0 * 1024.0 * 1024.0)).ToString("0.##") + "GB";
        }

        /// <summary>
        /// DBNull.Value for DateTime.MinValue (no time set), otherwise the time itself, for binding
        /// to a SQL parameter.
        /// </summary>
        public static object SqlNull(DateTime value)
        {
            if (value == DateTime.MinValue)
            {
                return DBNull.Value;
            }
            return value;
        }

        /// <summary>
        /// True when the search text holds none of the SQL words or comment marks that could
        /// change a statement the text is placed in; null or blank text is safe.
        /// </summary>
        public static bool ProcessSqlStr(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            {
                return true;
            }
            string lower = text.ToLowerInvariant();
            string[] words = { "exec ", "execute ", "insert ", "select ", "delete ", "update ", "drop ", "alter ", "create ", "truncate ", "declare ", "union ", "master ", "xp_", "--", ";", "/*", "*/" };
            foreach (string word in words)
            {
                if (lower.IndexOf(word, StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Text and HTML

        /// <summary>
        /// The HTML with its tags removed and its entities decoded, as plain text for display and
        /// search; null gives string.Empty.
        /// </summary>
        public static string HtmlToText(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            return HttpUtility.HtmlDecode(HtmlTagRegex.Replace(html, string.Empty));
        }

        /// <summary>
        /// Like HtmlToText, but line breaks and paragraph or block ends become "\n" first, so text
        /// typed over several lines keeps its lines when it is sent.
        /// </summary>
        public static string HtmlToText1(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            string text = HtmlBreakRegex.Replace(html, "\n");
            return HttpUtility.HtmlDecode(HtmlTagRegex.Replace(text, string.Empty));
        }

        /// <summary>
        /// The text with HTML entities decoded; null gives string.Empty.
        /// </summary>
        public static string HtmlDecode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return HttpUtility.HtmlDecode(text);
        }

        /// <summary>
        /// The text with each line break ("\r\n", "\n" or "\r") replaced by an HTML "&lt;br/&gt;";
        /// the text is not encoded here. Null gives string.Empty.
        /// </summary>
        public static string ConvertToHTMLLineBreak(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return text.Replace("\r\n", "<br/>").Replace("\n", "<br/>").Replace("\r", "<br/>");
        }

        #endregion

        #region Contents and addresses

        /// <summary>
        /// True when the content is a picture reply: it starts with the picture marker.
        /// </summary>
        public static bool IsPicContent(string content)
        {
            return StartsWithMarker(content, DecodeString(PicContentMarkerId));
        }

        /// <summary>
        /// True when the content is a file reply: it starts with the file marker.
        /// </summary>
        public static bool IsFileContent(string content)
        {
            return StartsWithMarker(content, DecodeString(FileContentMarkerId));
        }

        private static bool StartsWithMarker(string content, string marker)
        {
            // An empty marker marks nothing, so it never matches.
            if (string.IsNullOrEmpty(content) || string.IsNullOrEmpty(marker))
            {
                return false;
            }
            return content.StartsWith(marker, StringComparison.Ordinal);
        }

        /// <summary>
        /// The file name a quick-reply content refers to: the picture or file marker is dropped and
        /// what follows the last "\" or "/" is returned. Null gives string.Empty.
        /// </summary>
        public static string GetReplayFile(string content)
        {
            if (string.IsNullOrEmpty(content))
            {
                return string.Empty;
            }
            string path = content;
            if (IsPicContent(path))
            {
                path = path.Substring(DecodeString(PicContentMarkerId).Length);
            }
            else if (IsFileContent(path))
            {
                path = path.Substring(DecodeString(FileContentMarkerId).Length);
            }
            int index = path.LastIndexOfAny(new char[] { '\\', '/' });
            return index < 0 ? path : path.Substring(index + 1);
        }

        /// <summary>
        /// The "seq" query value of a head image address as a long, for example 620411223 for
        /// ".../webwxgeticon?seq=620411223&amp;username=...". 0 when the address has none.
        /// </summary>
        public static long GetHeadImgUrlSeq(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return 0L;
            }
            int index = url.IndexOf('?');
            string query = index < 0 ? url : url.Substring(index + 1);
            return Check_Long(HttpUtility.ParseQueryString(query)["seq"]);
        }

        /// <summary>
        /// The host name of an absolute address, for example "wx.example.com" for
        /// "https://wx.example.com/cgi-bin/page?x=1"; string.Empty when the text is no absolute
        /// address.
        /// </summary>
        public static string Getdomain(string url)
        {
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return string.Empty;
            }
            return uri.Host;
        }

        /// <summary>
        /// The time as a JavaScript time value: milliseconds since 1970-01-01 UTC. A time of
        /// unspecified kind is taken as local time.
        /// </summary>
        public static long DateTimeToJSTicks(DateTime time)
        {
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (time.ToUniversalTime().Ticks - epoch.Ticks) / TimeSpan.TicksPerMillisecond;
        }

        #endregion

        #region Models and files

        /// <summary>
        /// A new T filled from the row: each public field or writable property whose name matches
        /// a column (ignoring case) gets that cell, converted to the member's type. DBNull cells and
        /// members with no column keep their defaults.
        /// </summary>
        public static T ConvertToModel<T>(DataRow row) where T : new()
        {
            T model = new T();
            DataColumnCollection columns = row.Table.Columns;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.IsInitOnly || !columns.Contains(field.Name) || row[field.Name] is DBNull)
                {
                    continue;
                }
                field.SetValue(model, ChangeType(row[field.Name], field.FieldType));
            }
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0 || !columns.Contains(property.Name) || row[property.Name] is DBNull)
                {
                    continue;
                }
                property.SetValue(model, ChangeType(row[property.Name], property.PropertyType), null);
            }
            return model;
        }

        /// <summary>
        /// Copies the model into the row: each column whose name matches a public field or
        /// readable property (ignoring case) gets that member's value, and null becomes DBNull.
        /// Read-only columns are left as they are.
        /// </summary>
        public static void UpdateModelToRow<T>(DataRow row, T model)
        {
            DataColumnCollection columns = row.Table.Columns;
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!columns.Contains(field.Name) || columns[field.Name].ReadOnly)
                {
                    continue;
                }
                row[field.Name] = field.GetValue(model) ?? DBNull.Value;
            }
            foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || !columns.Contains(property.Name) || columns[property.Name].ReadOnly)
                {
                    continue;
                }
                row[property.Name] = property.GetValue(model, null) ?? DBNull.Value;
            }
        }

        /// <summary>
        /// The cell value as the given member type; nullable types take their underlying type and
        /// enums take the number or the name.
        /// </summary>
        private static object ChangeType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
            }
            return Convert.ChangeType(value, target);
        }

        /// <summary>
        /// Writes the object to the file with the BinaryFormatter, replacing any file there. The
        /// object and everything it holds must be serializable.
        /// </summary>
        public static void WriteObjectToDisk(string path, object value)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(stream, value);
            }
        }

        /// <summary>
        /// Reads back an object written by WriteObjectToDisk, or null when the file does not exist.
        /// </summary>
        public static object ReadObjectFromDisk(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        #endregion
    }
}
