using System.Text;
using System.Text.RegularExpressions;

namespace SharpPicLumen
{
    /// <summary>
    /// Helpers shared by the forms: the message dialog, and the small HTML subset that the dialog
    /// and log texts are written in.
    /// </summary>
    public static class cUtils
    {
        /// <summary>
        /// The button a frmMsgBox was closed with. Cancel means the window was closed without one.
        /// </summary>
        public enum eButtons
        {
            Cancel, One, Two, Three
        }

        /// <summary>
        /// Shows a modal frmMsgBox and returns the button clicked. The labels go right to left:
        /// Button3 is the rightmost and answers Three, Button1 the leftmost and answers One. An
        /// empty label hides its button.
        /// </summary>
        public static eButtons MyShowMessage(string msg, string title, string Button3, string Button2 = "", string Button1 = "")
        {
            using (frmMsgBox msgBox = new frmMsgBox())
            {
                // Set up once the window exists: Mono's RichTextBox can throw while laying out RTF
                // that it was given before its window was created, which closed the program.
                msgBox.Load += (sender, e) => msgBox.SetUp(msg, title, Button3, Button2, Button1);
                msgBox.ShowDialog();
                return msgBox.Response;
            }
        }

        /// <summary>
        /// The markup the callers write: b, i, h1, h3, center, br/ and color=#RRGGBB.
        /// </summary>
        private static readonly Regex HtmlTag = new Regex(@"<(/?)(b|i|h1|h3|center|br/|color)(?:=#([0-9A-Fa-f]{6}))?>");

        /// <summary>
        /// Turns the markup into a whole RTF document, one RTF group per element. Line breaks in
        /// the text are ignored, as in HTML; only br/ and the end of center break a line. Other
        /// text is kept as written, with \ { } escaped and other characters as code page 1252 or \u codes.
        /// </summary>
        public static string ConvertHtmlToRtf(string html)
        {
            List<string> colors = [];
            StringBuilder body = new StringBuilder();
            int textStart = 0;
            foreach (Match tag in HtmlTag.Matches(html))
            {
                AppendRtfText(body, html.Substring(textStart, tag.Index - textStart));
                textStart = tag.Index + tag.Length;
                string name = tag.Groups[2].Value;
                if (tag.Groups[1].Value == "/")
                {
                    // A centred paragraph ends with the element, and the next one is left aligned.
                    body.Append(name == "center" ? @"\par}\pard " : "}");
                    continue;
                }
                switch (name)
                {
                    case "b":
                        body.Append(@"{\b ");
                        break;
                    case "i":
                        body.Append(@"{\i ");
                        break;
                    case "h1":
                        body.Append(@"{\b\fs32 ");
                        break;
                    case "h3":
                        body.Append(@"{\b\fs24 ");
                        break;
                    case "center":
                        body.Append(@"{\qc ");
                        break;
                    case "br/":
                        body.Append(@"\par ");
                        break;
                    case "color":
                        string rgb = tag.Groups[3].Value.ToUpperInvariant();
                        if (!colors.Contains(rgb))
                        {
                            colors.Add(rgb);
                        }
                        body.Append(@"{\cf" + (colors.IndexOf(rgb) + 1) + " ");
                        break;
                }
            }
            AppendRtfText(body, html.Substring(textStart));

            // Entry 0 of the colour table is the default colour; \cfN counts from 1.
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0 Segoe UI;}}{\colortbl ;");
            foreach (string rgb in colors)
            {
                rtf.Append($@"\red{Convert.ToInt32(rgb.Substring(0, 2), 16)}\green{Convert.ToInt32(rgb.Substring(2, 2), 16)}\blue{Convert.ToInt32(rgb.Substring(4, 2), 16)};");
            }
            return rtf.Append(@"}\f0\fs18 ").Append(body).Append('}').ToString();
        }

        private static void AppendRtfText(StringBuilder rtf, string text)
        {
            foreach (char c in text)
            {
                if (c == '\r' || c == '\n')
                {
                    continue;
                }
                if (c == '\\' || c == '{' || c == '}')
                {
                    rtf.Append('\\').Append(c);
                }
                else if (c >= 0xA0 && c <= 0xFF)
                {
                    // Accented Latin letters: code page 1252 agrees with Unicode here.
                    rtf.Append(@"\'").Append(((int)c).ToString("x2"));
                }
                else if (c > 127)
                {
                    // \u takes a signed 16-bit number; "?" is what readers without Unicode show.
                    rtf.Append(@"\u").Append((short)c).Append('?');
                }
                else
                {
                    rtf.Append(c);
                }
            }
        }
    }
}
