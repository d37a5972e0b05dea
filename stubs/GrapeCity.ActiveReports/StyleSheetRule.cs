// Stand-in for DDCssLib (the CSS library of ActiveReports): the report's style sheet rules and the
// "name: value; ..." style strings that the report controls carry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DDCssLib
{
    /// <summary>
    /// スタイルシートの規則（名前付きのスタイル）
    /// </summary>
    public class StyleSheetRule
    {
        public StyleSheetRule(string style, string name) : this(style, name, null) { }

        public StyleSheetRule(string style, string name, string basedOn)
        {
            this.Style = style;
            this.Name = name;
            this.BasedOn = basedOn;
        }

        public string Style { get; set; }

        public string Name { get; set; }

        public string BasedOn { get; set; }
    }

    /// <summary>
    /// スタイル文字列 "name: value; ..." の読み書き
    /// </summary>
    internal static class Css
    {
        /// <summary>値を取得する（後に書かれたものが優先）</summary>
        public static string Get(string style, string key)
        {
            return Parse(style).LastOrDefault(p => p.Key == key).Value;
        }

        /// <summary>値を設定する（null・空文字は削除）</summary>
        public static string Set(string style, string key, string value)
        {
            var items = Parse(style).Where(p => p.Key != key).ToList();
            if (!string.IsNullOrEmpty(value))
            {
                items.Add(new KeyValuePair<string, string>(key, value));
            }
            return string.Join("; ", items.Select(p => p.Key + ": " + p.Value));
        }

        /// <summary>文字サイズ（pt）</summary>
        public static float Size(string style)
        {
            float size;
            var text = (Get(style, "font-size") ?? "").Replace("pt", "");
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out size) ? size : 10f;
        }

        private static IEnumerable<KeyValuePair<string, string>> Parse(string style)
        {
            foreach (var part in (style ?? "").Split(';'))
            {
                int colon = part.IndexOf(':');
                if (colon > 0)
                {
                    yield return new KeyValuePair<string, string>(
                        part.Substring(0, colon).Trim().ToLowerInvariant(), part.Substring(colon + 1).Trim());
                }
            }
        }
    }
}
