// Stand-in for Word's interop assembly (Microsoft.Office.Interop.Word): an in-memory document
// holding only the members the add-in calls. Text keeps Word's "\r" paragraph marks and a final
// one; every character has a highlight colour.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>Word's own numeric highlight colour values.</summary>
    public enum WdColorIndex
    {
        wdByAuthor = -1,
        wdAuto = 0,
        wdNoHighlight = 0,
        wdBlack = 1,
        wdBlue = 2,
        wdTurquoise = 3,
        wdBrightGreen = 4,
        wdPink = 5,
        wdRed = 6,
        wdYellow = 7,
        wdWhite = 8,
        wdDarkBlue = 9,
        wdTeal = 10,
        wdGreen = 11,
        wdViolet = 12,
        wdDarkRed = 13,
        wdDarkYellow = 14,
        wdGray50 = 15,
        wdGray25 = 16,
        wdUndefined = 9999999,
    }

    public enum WdSaveOptions
    {
        wdPromptToSaveChanges = -2,
        wdSaveChanges = -1,
        wdDoNotSaveChanges = 0,
    }

    public class Application
    {
        private readonly List<Document> _open = new List<Document>();
        internal string ClipboardText = string.Empty;
        internal List<WdColorIndex> ClipboardColours = new List<WdColorIndex>();

        /// <summary>Opens one document holding the given text; the selection starts at 0.</summary>
        public Application(string text = "")
        {
            Documents = new Documents(this);
            ActiveDocument = Open(text);
            Selection = new Selection(this);
        }

        public Document ActiveDocument { get; private set; }
        public Selection Selection { get; private set; }
        public Documents Documents { get; private set; }

        internal Document Open(string text)
        {
            var doc = new Document(this, text);
            lock (_open)
            {
                _open.Add(doc);
            }
            return doc;
        }

        internal void Closed(Document doc)
        {
            lock (_open)
            {
                _open.Remove(doc);
            }
        }
    }

    public class Documents
    {
        private readonly Application _app;

        internal Documents(Application app)
        {
            _app = app;
        }

        /// <summary>A new empty document; the active document stays the one Word was opened on.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // All four arguments are ignored here, so no template is applied; Word would base the
            // new document on Template and make it the active document.
            return _app.Open(string.Empty);
        }
    }

    public class _Document
    {
        internal readonly Application App;
        internal readonly StringBuilder Chars = new StringBuilder();
        internal readonly List<WdColorIndex> Colours = new List<WdColorIndex>();

        internal _Document(Application app, string text)
        {
            App = app;
            text = text.Replace("\r\n", "\r").Replace("\n", "\r");
            if (!text.EndsWith("\r"))
            {
                text += "\r";
            }
            Replace(0, 0, text, null);
        }

        internal int Length
        {
            get { return Chars.Length; }
        }

        public Range Range()
        {
            return new Range(this, 0, Length);
        }

        /// <summary>A missing Start is 0; a missing End is the document's end, or Start when Start is given.</summary>
        public Range Range(ref object Start, ref object End)
        {
            int start = Start == null || Start == Type.Missing ? 0 : Convert.ToInt32(Start);
            int end = End == null || End == Type.Missing
                ? (Start == null || Start == Type.Missing ? Length : start)
                : Convert.ToInt32(End);
            return new Range(this, start, end);
        }

        public Range Range(int Start, int End)
        {
            return new Range(this, Start, End);
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(this, 0, Length); }
        }

        /// <summary>Writes the document's text to the file, one line per paragraph.</summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            // FileFormat and every other argument are ignored, so the file is always plain text;
            // Word saves in the format that FileFormat names.
            File.WriteAllText((string)FileName, Chars.ToString().Replace("\r", Environment.NewLine));
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // SaveChanges is ignored and nothing is written, whereas Word saves, discards or
            // prompts according to the WdSaveOptions value passed.
            App.Closed((Document)this);
        }

        /// <summary>Puts text in place of [start, end); colours null gives the new text no highlight.</summary>
        internal void Replace(int start, int end, string text, List<WdColorIndex> colours)
        {
            lock (Chars)
            {
                Chars.Remove(start, end - start).Insert(start, text);
                Colours.RemoveRange(start, end - start);
                for (int i = 0; i < text.Length; i++)
                {
                    Colours.Insert(start + i, colours == null ? WdColorIndex.wdAuto : colours[i]);
                }
            }
        }
    }

    public class Document : _Document
    {
        internal Document(Application app, string text) : base(app, text)
        {
        }
    }

    public class Range
    {
        private readonly _Document _doc;
        private Find _find;

        internal Range(_Document doc, int start, int end)
        {
            _doc = doc;
            Start = Math.Max(0, Math.Min(start, doc.Length));
            End = Math.Max(Start, Math.Min(end, doc.Length));
        }

        public int Start { get; set; }
        public int End { get; set; }

        public string Text
        {
            get { return _doc.Chars.ToString(Start, End - Start); }
            set
            {
                _doc.Replace(Start, End, value, null);
                End = Start + value.Length;
            }
        }

        /// <summary>wdUndefined when the range holds more than one colour.</summary>
        public WdColorIndex HighlightColorIndex
        {
            get
            {
                if (Start == End)
                {
                    return WdColorIndex.wdAuto;
                }
                var colour = _doc.Colours[Start];
                for (int i = Start + 1; i < End; i++)
                {
                    if (_doc.Colours[i] != colour)
                    {
                        return WdColorIndex.wdUndefined;
                    }
                }
                return colour;
            }
            set
            {
                for (int i = Start; i < End; i++)
                {
                    _doc.Colours[i] = value;
                }
            }
        }

        public Find Find
        {
            get { return _find ?? (_find = new Find(this, _doc)); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(_doc, Start, End); }
        }

        public void Copy()
        {
            // The clipboard is a field of the Application rather than the system clipboard Word
            // uses, so only Copy and Paste within this Application can see it, and the highlight
            // colours travel with the text.
            _doc.App.ClipboardText = Text;
            _doc.App.ClipboardColours = _doc.Colours.GetRange(Start, End - Start);
        }

        public void Paste()
        {
            var text = _doc.App.ClipboardText;
            _doc.Replace(Start, End, text, _doc.App.ClipboardColours);
            Start = End = Start + text.Length;
        }

        public void Select()
        {
            _doc.App.Selection.Start = Start;
            _doc.App.Selection.End = End;
        }
    }

    public class Find
    {
        private readonly Range _range;
        private readonly _Document _doc;

        internal Find(Range range, _Document doc)
        {
            _range = range;
            _doc = doc;
            Forward = true;
        }

        public bool Forward { get; set; }

        /// <summary>1 finds highlighted text: one run of a single colour.</summary>
        public int Highlight { get; set; }

        public bool Execute(ref object FindText)
        {
            return Execute(FindText, Type.Missing);
        }

        /// <summary>On a hit the range becomes the match; otherwise it is left as it was.</summary>
        public bool Execute(object FindText = null, object Replace = null)
        {
            // Replace is ignored, so this only finds and never replaces text, unlike Word. Text
            // matching is ordinal and case-insensitive, with no wildcard or whole-word options.
            int start = _range.Start, end = _range.End;
            string text = FindText as string;
            if (start >= end)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(text))
            {
                string content = _doc.Chars.ToString(start, end - start);
                int at = Forward ? content.IndexOf(text, StringComparison.OrdinalIgnoreCase)
                                 : content.LastIndexOf(text, StringComparison.OrdinalIgnoreCase);
                if (at < 0)
                {
                    return false;
                }
                _range.Start = start + at;
                _range.End = start + at + text.Length;
                return true;
            }
            if (Highlight != 1)
            {
                return false;
            }
            var colours = _doc.Colours;
            if (Forward)
            {
                int i = start;
                while (i < end && colours[i] == WdColorIndex.wdAuto) i++;
                if (i == end) return false;
                int j = i;
                while (j < end && colours[j] == colours[i]) j++;
                _range.Start = i;
                _range.End = j;
            }
            else
            {
                int j = end - 1;
                while (j >= start && colours[j] == WdColorIndex.wdAuto) j--;
                if (j < start) return false;
                int i = j;
                while (i > start && colours[i - 1] == colours[j]) i--;
                _range.Start = i;
                _range.End = j + 1;
            }
            return true;
        }
    }

    public class Paragraphs
    {
        private readonly List<Paragraph> _items = new List<Paragraph>();

        /// <summary>
        /// The paragraphs from the one holding start to the one holding end, so Range(0, p) counts
        /// up to the cursor's paragraph.
        /// </summary>
        internal Paragraphs(_Document doc, int start, int end)
        {
            string text = doc.Chars.ToString();
            int from = 0;
            while (from < text.Length)
            {
                int to = text.IndexOf('\r', from) + 1;
                if (from > end)
                {
                    break;
                }
                if (to > start || to == text.Length)
                {
                    _items.Add(new Paragraph(new Range(doc, from, to)));
                }
                from = to;
            }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>1-based, as in Word.</summary>
        public Paragraph this[int index]
        {
            get { return _items[index - 1]; }
        }
    }

    public class Paragraph
    {
        internal Paragraph(Range range)
        {
            Range = range;
        }

        public Range Range { get; private set; }
    }

    public class Selection
    {
        private readonly Application _app;

        internal Selection(Application app)
        {
            _app = app;
        }

        public int Start { get; set; }
        public int End { get; set; }

        /// <summary>The selection grows over the inserted text.</summary>
        public void InsertBefore(string Text)
        {
            _app.ActiveDocument.Replace(Start, Start, Text, null);
            End += Text.Length;
        }

        public void InsertAfter(string Text)
        {
            _app.ActiveDocument.Replace(End, End, Text, null);
            End += Text.Length;
        }

        /// <summary>The file's text, markup removed, goes in place of the selection.</summary>
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            // Range, ConfirmConversions, Link and Attachment are ignored. A regex strips tags and
            // comments, so only the file's plain text goes in, while Word converts the file and
            // keeps its formatting.
            string text = Regex.Replace(File.ReadAllText(FileName), "<!--.*?-->|<[^>]*>", string.Empty, RegexOptions.Singleline);
            text = WebUtility.HtmlDecode(text).Replace("\r\n", "\r").Replace("\n", "\r").TrimEnd('\r');
            _app.ActiveDocument.Replace(Start, End, text, null);
            Start = End = Start + text.Length;
        }
    }
}
