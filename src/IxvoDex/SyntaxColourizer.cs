/*
 * Highlights a small field language inside the active Word document, where each field is written
 * between "<:" and ":>". Highlight first clears all highlighting, then walks every paragraph to
 * find fields and classify each by its leading keyword. A running indent count and the last opened
 * block keyword are carried across paragraphs through ref parameters. Each field becomes a
 * five-slot list holding its type, colour, start, stop and its earlier highlight runs. After the
 * scan, unclosed if/for fields are turned red, and only then are colours written to the document,
 * filtered by the switches on addin.Highlight.
 */
using System;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;

namespace IxvoDex
{
    class SyntaxColourizer
    {
        /// <summary>
        /// Every method reaches Word and the highlight settings through this field, so it must be
        /// assigned before Highlight or UnHighlight runs.
        /// </summary>
        public static ThisAddIn addin = null;

        /// <summary>
        /// These are held as object because Find.Execute takes its search text by ref object; they
        /// are the field opener and closer.
        /// </summary>
        static object stext = "<:";
        static object etext = ":>";

        public static void Highlight()
        {
            int indent = 0;
            string lastIndentField = string.Empty;
            List<object> adjustment = new List<object>();
            // Each entry is a five-slot list built by addField: type, colour, start, stop, and the
            // list of earlier highlight runs.
            List<List<object>> adjustments = new List<List<object>>();

            // Clearing first means the runs that colourize records come from a cleared document,
            // not from the previous pass's colours.
            UnHighlight();
            IProgressReporter reporter = FormProgressReporter.GetReporter();
            try
            {
                Word.Document activeDocument = addin.Application.ActiveDocument;

                int noOfParas = activeDocument.Paragraphs.Count;
                reporter.StartProgress(noOfParas);
                // Word paragraph collections are 1-based, so the loop runs from 1 to Count
                // inclusive. indent and lastIndentField persist across paragraphs, so an if in one
                // paragraph can be closed by an end in a later one.
                for (int iPara = 1; iPara <= noOfParas; iPara++)
                {
                    Word.Range paraRange = activeDocument.Paragraphs[iPara].Range;
                    searchIndent(ref indent, ref lastIndentField, activeDocument, paraRange, adjustments);

                    reporter.ReportProgress(string.Format("Searching Indent in paragraphs({0} of {1})...", iPara, noOfParas), iPara);
                }

                // A positive indent after the scan is the number of if or for fields never matched
                // by an end. Each pass below turns one of them red, working back from the end of
                // the document.
                if (indent > 0)
                {
                    for (int i = 0; i < indent; i++)
                    {
                        //Somehow a missing end statement at the end of the documented screwed up the system. Only if at the end of document
                        //Don't bother if else is missing. Other than that this solves chaining if missing ends!
                        colourLastIfOrFor(adjustments);    
                    }
                }

                // Progress restarts with a new total for the second phase. Colours are applied
                // only now, after colourLastIfOrFor may have changed slot 1 of some entries.
                reporter.StartProgress(adjustments.Count);
                for (int i = 0; i < adjustments.Count; i++)
                {
                    adjustment = adjustments[i];
                    colourize((int)adjustment[2], (int)adjustment[3], (Word.WdColorIndex)adjustment[1], (List<object>)adjustment[4]);
                    reporter.ReportProgress(string.Format("Colourising({0} of {1})...", i + 1, adjustments.Count), i + 1);
                }
            }
            finally
            {
                // This runs even if a Word call throws, so the progress display is always closed.
                reporter.EndProgress();
            }
        }

        public static void UnHighlight()
        {
            Word.Document activeDocument = addin.Application.ActiveDocument;
            Object start = 0;
            // A range from 0 to the document end covers the whole main text, and wdAuto removes
            // any highlight.
            Object end = activeDocument.Range().End;
            activeDocument.Range(ref start, ref end).HighlightColorIndex = Microsoft.Office.Interop.Word.WdColorIndex.wdAuto;
        }

        /// <summary>
        /// Walks backwards and counts each end as closing one earlier if or for. An if or for that
        /// is already red is skipped, and one that meets a pending end uses it up. The first one
        /// left over is turned red and the walk stops. Example: scanning if, if, end backwards, the
        /// end sets skipEnd to 1, the second if uses it, and the first if turns red.
        /// </summary>
        private static void colourLastIfOrFor(List<List<object>> adjustments)
        {
            List<object> adjustment;
            int skipEnd = 0;
            for (int i = adjustments.Count - 1; i >= 0; i--)
            {
                adjustment = adjustments[i];
                if (adjustment[0].ToString() == "end")
                {
                    skipEnd++;
                }
                if (adjustment[0].ToString() == "if" || adjustment[0].ToString() == "for")
                {
                    if ((Word.WdColorIndex)adjustment[1]==Word.WdColorIndex.wdRed)
                    {
                        continue;
                    }

                    if (skipEnd > 0)
                    {
                        skipEnd--;
                    }
                    else
                    {
                        adjustment[1] = Word.WdColorIndex.wdRed;
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Substring(2) drops the "&lt;:" opener, and the rest is trimmed, lower-cased and matched
        /// by prefix in list order. So "&lt;: For x :&gt;" gives "for", and text that starts with
        /// none of the keywords gives the empty string.
        /// </summary>
        private static string getFieldType(int startPoint, int stopPoint)
        {
            Object start = startPoint;
            Object end = stopPoint;
            string fieldText = addin.Application.ActiveDocument.Range(ref start,ref end).Text.Substring(2).Trim().ToLower();
            List<string> fieldTypes = new List<string>();
            fieldTypes.Add("if");
            fieldTypes.Add("else");
            fieldTypes.Add("for");
            fieldTypes.Add("=");
            fieldTypes.Add("end");
            foreach (string fieldType in fieldTypes)
            {
                if (fieldText.StartsWith(fieldType, StringComparison.Ordinal)) return fieldType;
            }
            return string.Empty;
        }
        /// <summary>
        /// Type and colour are decided here at scan time, in document order, because getColour
        /// updates the shared indent state.
        /// </summary>
        private static List<object> addField(ref int indent, ref string lastIndentField, int startPoint, int stopPoint)
        {
            string fieldType = getFieldType(startPoint, stopPoint);
            Word.WdColorIndex colour = getColour(fieldType, ref indent, ref lastIndentField);

            // Slot order matters, because Highlight casts slots 1 to 4 by position when it calls
            // colourize.
            List<object> adjustment = new List<object>();
            List<object> original = new List<object>();
            adjustment.Add(fieldType);
            adjustment.Add(colour);
            adjustment.Add(startPoint);
            adjustment.Add(stopPoint);
            adjustment.Add(original);//list of original colours and amount, so can undo
            return adjustment;
        }

        /// <summary>
        /// if and for open a block, raise indent, remember the keyword and are blue. else is blue
        /// only when the last block opened was an if. = is green. end lowers indent. Anything else,
        /// including text with no known keyword, is yellow.
        /// </summary>
        private static Word.WdColorIndex getColour(string fieldType, ref int indent, ref string lastIndentField)
        {
            List<string> indentfields = new List<string>();
            indentfields.Add("if");
            indentfields.Add("for");
            foreach (string indentField in indentfields)
            {
                if (fieldType == indentField)
                {
                    indent = indent + 1;
                    lastIndentField = indentField;
                    return Word.WdColorIndex.wdBlue;
                }
            }
            if (fieldType == "else")
            {
                if (lastIndentField == "if")
                {
                    return Word.WdColorIndex.wdBlue;
                }
                else
                {
                    return Word.WdColorIndex.wdRed;
                }
            }
            if (fieldType == "=")
            {
                return Word.WdColorIndex.wdGreen;
            }
            if (fieldType == "end")
            {
                indent = indent - 1;
                // Example: an end seen with indent 0 drops it to -1, so indent is reset to 0 and
                // the end is flagged red.
                if (indent < 0)
                {
                    indent = 0;
                    return Word.WdColorIndex.wdRed;
                }
                else
                {
                    return Word.WdColorIndex.wdBlue;
                }
            }

            return Word.WdColorIndex.wdYellow;
        }

        /// <summary>
        /// Before recolouring, the current highlight of the range is recorded one character at a
        /// time as run-length blocks in original.
        /// </summary>
        private static void colourize(int startPoint, int stopPoint, Word.WdColorIndex colour, List<object> original)
        {
            Word.Range originalRange;
            Word.WdColorIndex originalColour = Word.WdColorIndex.wdBlack;
            Object start = 0;
            Object end = 0;
            
            int length = 0;
            //save original shadings
            for (int i = startPoint; i < stopPoint; i++)
            {
                start = i;
                end = i + 1;
                originalRange = addin.Application.ActiveDocument.Range(ref start, ref end);
                // length is 0 only on the first character, where saveBlock ignores the zero-length
                // call. A change of colour closes the current run. Example: highlights auto, auto,
                // yellow give the runs (auto, 2) and (yellow, 1).
                if (length == 0 || originalColour != originalRange.HighlightColorIndex)
                {
                    saveBlock(ref original, originalColour, length);
                    length = 1;
                    originalColour = originalRange.HighlightColorIndex;
                }
                else
                {
                    length++;
                }
            }
            // This stores the last run, which the loop never closes itself. Runs are recorded even
            // when the colour below is switched off.
            saveBlock(ref original, originalColour, length);

            //set new colour
            if (!isColourActive(colour)) return;
            start = startPoint;
            end = stopPoint;
            originalRange = addin.Application.ActiveDocument.Range(ref start, ref end);
            originalRange.HighlightColorIndex = colour;
        }

        /// <summary>
        /// NormalHighlight turns on every colour. Otherwise each Word colour maps to its own
        /// switch, and a colour with no case, such as wdAuto, is never applied.
        /// </summary>
        private static bool isColourActive(Word.WdColorIndex colour)
        {
            Highlight highlight = addin.Highlight;
            if (highlight.NormalHighlight) return true;//All colours active

            switch (colour)
            {
                case Word.WdColorIndex.wdYellow:
                    return highlight.Yellow;
                case Word.WdColorIndex.wdBrightGreen:
                    return highlight.BrightGreen;
                case Word.WdColorIndex.wdTurquoise:
                    return highlight.Turquoise;
                case Word.WdColorIndex.wdPink:
                    return highlight.Pink;
                case Word.WdColorIndex.wdBlue:
                    return highlight.Blue;
                case Word.WdColorIndex.wdRed:
                    return highlight.Red;
                case Word.WdColorIndex.wdDarkBlue:
                    return highlight.DarkBlue;
                case Word.WdColorIndex.wdTeal:
                    return highlight.Teal;
                case Word.WdColorIndex.wdGreen:
                    return highlight.Green;
                case Word.WdColorIndex.wdViolet:
                    return highlight.Violet;
                case Word.WdColorIndex.wdDarkRed:
                    return highlight.DarkRed;
                case Word.WdColorIndex.wdDarkYellow:
                    return highlight.DarkYellow;
                case Word.WdColorIndex.wdGray25:
                    return highlight.Gray25;
                case Word.WdColorIndex.wdGray50:
                    return highlight.Gray50;
                case Word.WdColorIndex.wdBlack:
                    return highlight.Black;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A zero length means no run has started yet, so nothing is stored.
        /// </summary>
        private static void saveBlock(ref List<object> original, Word.WdColorIndex currentColour, int currentLength)
        {
            if (currentLength > 0)
            {
                List<object> colourList = new List<object>();
                colourList.Add(currentColour);
                colourList.Add(currentLength);
                original.Add(colourList);
            }
        }


        /// <summary>
        /// Searches one paragraph and adds a field for each "&lt;:" followed later in the same
        /// paragraph by ":&gt;". Each field spans from the opener's start to the closer's end.
        /// </summary>
        private static void searchIndent(ref int indent, ref string lastIndentField, Word.Document doc, Word.Range r, List<List<object>> adjustments)
        {
            int pStart = r.Start;
            // End - 1 leaves out the paragraph mark, so an empty paragraph has pStart equal to
            // pEnd and is skipped.
            int pEnd = r.End-1;
            Word.Range contentRange = doc.Range(r.Start, pEnd);

            if (pEnd == pStart) return;
            // When Find.Execute succeeds, it moves contentRange onto the matched opener, so Start
            // and End give the opener's position.
            while (contentRange.Find.Execute(ref stext)==true)
            {
                int startPoint = contentRange.Start;
                // The closer search starts one character past the end of the opener and stops at
                // pEnd.
                Word.Range searchRange = doc.Range(contentRange.End + 1, pEnd);
                if (searchRange.Find.Execute(ref etext))
                {
                    adjustments.Add(addField(ref indent, ref lastIndentField, startPoint, searchRange.End));
                    // When the closer ends within one character of the paragraph end, no other
                    // field can fit, so the loop stops. Otherwise the search goes on right after
                    // the closer.
                    if (searchRange.End+1 >= pEnd) break;
                    contentRange = doc.Range(searchRange.End, pEnd);
                }
                else
                {
                    // An opener with no closer in the same paragraph ends the search, so that
                    // opener and the rest of the paragraph are ignored.
                    break;
                }
            }
        }
    }
}
