// Part of the sync_core stand-in: reads the client's JSON request files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SyncCore
{
    /// <summary>
    /// Reads JSON into what JavaScriptSerializer.DeserializeObject gives (Dictionary&lt;string,
    /// object&gt;, object[], string, int, long, decimal, bool, null) without its start-up cost,
    /// about 90 ms in the bundled engine: a usage report sent at sign-out is recorded before the
    /// client stops every engine.
    /// </summary>
    static class Json
    {
        public static object Parse(string s)
        {
            int i = 0;
            // Text after the first value is ignored here, while
            // JavaScriptSerializer.DeserializeObject throws an ArgumentException for it.
            return Value(s, ref i);
        }

        static object Value(string s, ref int i)
        {
            Skip(s, ref i);
            char c = s[i];
            if (c == '{')
            {
                var d = new Dictionary<string, object>();
                for (i++, Skip(s, ref i); s[i] != '}'; Skip(s, ref i))
                {
                    if (s[i] == ',')
                        i++;
                    Skip(s, ref i);
                    string key = Text(s, ref i);
                    Skip(s, ref i);
                    // The character after a key is stepped over without checking that it is a
                    // colon, which JavaScriptSerializer requires.
                    i++;
                    d[key] = Value(s, ref i);
                }
                i++;
                return d;
            }
            if (c == '[')
            {
                var list = new List<object>();
                for (i++, Skip(s, ref i); s[i] != ']'; Skip(s, ref i))
                {
                    if (s[i] == ',')
                        i++;
                    list.Add(Value(s, ref i));
                }
                i++;
                return list.ToArray();
            }
            if (c == '"')
                return Text(s, ref i);
            int start = i;
            while (i < s.Length && "{}[],: \t\r\n".IndexOf(s[i]) < 0)
                i++;
            string word = s.Substring(start, i - start);
            if (word == "true" || word == "false")
                return word == "true";
            if (word == "null")
                return null;
            long n;
            if (long.TryParse(word, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n))
                return n >= int.MinValue && n <= int.MaxValue ? (object)(int)n : n;
            return decimal.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static string Text(string s, ref int i)
        {
            StringBuilder b = new StringBuilder();
            for (i++; s[i] != '"'; i++)
            {
                if (s[i] != '\\')
                {
                    b.Append(s[i]);
                    continue;
                }
                char e = s[++i];
                if (e == 'u')
                {
                    b.Append((char)int.Parse(s.Substring(i + 1, 4), NumberStyles.HexNumber));
                    i += 4;
                }
                else
                    b.Append(e == 'n' ? '\n' : e == 'r' ? '\r' : e == 't' ? '\t' : e == 'b' ? '\b' : e == 'f' ? '\f' : e);
            }
            i++;
            return b.ToString();
        }

        static void Skip(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i]))
                i++;
        }
    }
}
