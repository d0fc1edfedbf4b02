using System;
using Newtonsoft.Json.Linq;

namespace WeChat.Code
{
    /// <summary>
    /// 读取 JSON 与数据行的值: an empty or unparsable value gives 0, DateTime.MinValue or "".
    /// </summary>
    public static class JsonHelper
    {
        public static JObject GetJObject(string json)
        {
            try
            {
                return JObject.Parse(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static int GetInt(object value)
        {
            int result;
            return int.TryParse(GetStrings(value), out result) ? result : 0;
        }

        public static DateTime GetDateTime(object value)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            JValue jvalue = value as JValue;
            if (jvalue != null && jvalue.Value is DateTime)
            {
                return (DateTime)jvalue.Value;
            }
            DateTime result;
            return DateTime.TryParse(GetStrings(value), out result) ? result : DateTime.MinValue;
        }

        public static string GetStrings(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            JToken token = value as JToken;
            if (token != null && token.Type == JTokenType.Null)
            {
                return string.Empty;
            }
            return token != null ? token.ToString() : value.ToString();
        }
    }
}
