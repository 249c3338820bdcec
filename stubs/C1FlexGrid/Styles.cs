// Stand-in for ComponentOne's C1.Win.C1FlexGrid, written for TeldeVan: cell styles.
// A CellStyle holds colours, font, alignment and word wrap; unset values fall back to the
// grid's Normal style and then to the control. CellStyleCollection holds the built-in styles
// the code uses (Normal, Fixed, Highlight, Alternate, Focus) and reads/writes the StyleInfo text.
//
// StyleInfo text accepted here (written by this stand-in, not a vendor format):
//   Name{Key:Value;Key:Value;}  entries, separated by tabs or new lines
//   Keys: BackColor, ForeColor (a colour name, #RRGGBB or "r, g, b"), Font ("Segoe UI, 12pt"),
//         TextAlign (a TextAlignEnum name), WordWrap (True/False). Unknown names/keys are ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace C1.Win.C1FlexGrid
{
    public class CellStyle
    {
        internal CellStyle(string name, CellStyleCollection owner) { Name = name; Owner = owner; }

        internal CellStyleCollection Owner { get; set; }
        public string Name { get; }

        private Color _back = Color.Empty, _fore = Color.Empty;
        private Font _font;
        private TextAlignEnum? _align;
        private bool? _wrap;

        public Color BackColor { get => _back; set { _back = value; Changed(); } }
        public Color ForeColor { get => _fore; set { _fore = value; Changed(); } }
        public Font Font { get => _font; set { _font = value; Changed(); } }
        /// <summary>
        /// An unset alignment reads here as GeneralCenter and an unset word wrap as false, and an
        /// unset colour or font reads as Color.Empty or null, with no lookup in the Normal style;
        /// in ComponentOne's grid, a property a style does not define is inherited from its parent
        /// style.
        /// </summary>
        public TextAlignEnum TextAlign { get => _align ?? TextAlignEnum.GeneralCenter; set { _align = value; Changed(); } }
        public bool WordWrap { get => _wrap ?? false; set { _wrap = value; Changed(); } }

        internal bool HasTextAlign => _align.HasValue;
        internal bool HasWordWrap => _wrap.HasValue;

        private void Changed() { Owner?.Grid?.Invalidate(); }

        internal void Parse(string body)
        {
            foreach (var kv in StyleText.SplitPairs(body))
            {
                try
                {
                    switch (kv.Key.Trim().ToLowerInvariant())
                    {
                        case "backcolor": _back = StyleText.ParseColor(kv.Value); break;
                        case "forecolor": _fore = StyleText.ParseColor(kv.Value); break;
                        case "font": _font = (Font)new FontConverter().ConvertFromInvariantString(kv.Value.Trim()); break;
                        case "textalign": _align = (TextAlignEnum)Enum.Parse(typeof(TextAlignEnum), kv.Value.Trim(), true); break;
                        case "wordwrap": _wrap = bool.Parse(kv.Value.Trim()); break;
                    }
                }
                catch (Exception) { /* a value this stand-in cannot read is left unset */ }
            }
        }

        internal string Format()
        {
            var sb = new StringBuilder();
            if (!_back.IsEmpty) sb.Append("BackColor:").Append(StyleText.FormatColor(_back)).Append(';');
            if (!_fore.IsEmpty) sb.Append("ForeColor:").Append(StyleText.FormatColor(_fore)).Append(';');
            if (_font != null) sb.Append("Font:").Append(new FontConverter().ConvertToInvariantString(_font)).Append(';');
            if (_align.HasValue) sb.Append("TextAlign:").Append(_align.Value).Append(';');
            if (_wrap.HasValue) sb.Append("WordWrap:").Append(_wrap.Value).Append(';');
            return sb.ToString();
        }
    }

    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection(C1FlexGrid grid)
        {
            Grid = grid;
            Normal = Add("Normal");
            Alternate = Add("Alternate");
            Fixed = Add("Fixed");
            Highlight = Add("Highlight");
            Focus = Add("Focus");
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Highlight.BackColor = SystemColors.Highlight;
            Highlight.ForeColor = SystemColors.HighlightText;
        }

        internal C1FlexGrid Grid { get; }

        public CellStyle Normal { get; }
        public CellStyle Alternate { get; }
        public CellStyle Fixed { get; }
        public CellStyle Highlight { get; }
        public CellStyle Focus { get; }

        public CellStyle this[string name] => name != null && _styles.TryGetValue(name, out var s) ? s : null;

        public int Count => _styles.Count;

        public CellStyle Add(string name)
        {
            if (_styles.TryGetValue(name, out var s)) return s;
            s = new CellStyle(name, this);
            _styles[name] = s;
            return s;
        }

        internal void ParseStyleInfo(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            int i = 0;
            while (i < text.Length)
            {
                int open = text.IndexOf('{', i);
                if (open < 0) break;
                int close = StyleText.FindClose(text, open);
                string name = text.Substring(i, open - i).Trim(' ', '\t', '\r', '\n', ',');
                string body = text.Substring(open + 1, Math.Max(0, close - open - 1));
                if (name.Length > 0) Add(name).Parse(body);
                i = close + 1;
            }
        }

        internal string FormatStyleInfo()
        {
            var sb = new StringBuilder();
            foreach (var s in _styles.Values) sb.Append(s.Name).Append('{').Append(s.Format()).Append("}\t");
            return sb.ToString();
        }
    }

    /// <summary>Small parser shared by StyleInfo and ColumnInfo: Key:Value; pairs with quoting.</summary>
    internal static class StyleText
    {
        internal static int FindClose(string text, int open)
        {
            bool quoted = false;
            for (int i = open + 1; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '"') quoted = !quoted;
                else if (c == '}' && !quoted) return i;
            }
            return text.Length;
        }

        internal static IEnumerable<KeyValuePair<string, string>> SplitPairs(string body)
        {
            var parts = new List<string>();
            var cur = new StringBuilder();
            bool quoted = false;
            foreach (char c in body ?? "")
            {
                if (c == '"') { quoted = !quoted; cur.Append(c); continue; }
                if (c == ';' && !quoted) { parts.Add(cur.ToString()); cur.Clear(); continue; }
                cur.Append(c);
            }
            if (cur.Length > 0) parts.Add(cur.ToString());
            foreach (var p in parts)
            {
                int colon = p.IndexOf(':');
                if (colon <= 0) continue;
                string v = p.Substring(colon + 1).Trim();
                if (v.Length >= 2 && v[0] == '"' && v[v.Length - 1] == '"') v = v.Substring(1, v.Length - 2);
                yield return new KeyValuePair<string, string>(p.Substring(0, colon).Trim(), v);
            }
        }

        internal static Color ParseColor(string text)
        {
            text = (text ?? "").Trim();
            if (text.Length == 0) return Color.Empty;
            if (text.StartsWith("#")) return ColorTranslator.FromHtml(text);
            if (text.IndexOf(',') >= 0)
            {
                var n = text.Split(',');
                var v = new int[n.Length];
                for (int i = 0; i < n.Length; i++) v[i] = int.Parse(n[i].Trim(), CultureInfo.InvariantCulture);
                return v.Length == 4 ? Color.FromArgb(v[0], v[1], v[2], v[3]) : Color.FromArgb(v[0], v[1], v[2]);
            }
            var c = Color.FromName(text);
            return c.IsKnownColor || c.A != 0 ? c : Color.Empty;
        }

        internal static string FormatColor(Color c)
        {
            if (c.IsNamedColor) return c.Name;
            return c.A == 255 ? $"{c.R}, {c.G}, {c.B}" : $"{c.A}, {c.R}, {c.G}, {c.B}";
        }
    }
}
