/*
 * Locates the template tag under the Word cursor and selects the tag that pairs with it, treating
 * "<:if …:>" and "<:for …:>" as openers and "<:end:>" as their closer. FindMatch reads the tag at
 * the cursor, then calls FindTag repeatedly in one direction, keeping a nesting depth until it
 * reaches zero. FindTag finds a ":>" marker with SearchDoc, then searches back from it for the
 * matching "<:". SearchDoc walks paragraph by paragraph, using CalculateSearchRange and
 * SkipEmptyParagraphs to limit each Word Find to one paragraph's text. Each search carries a
 * 1-based paragraph index along with character positions, so the next search resumes where the
 * last one ended.
 */
using System;
using System.Linq;

namespace IxvoDex
{
    class SyntaxFinderException : Exception
    {
        public SyntaxFinderException(string message)
            : base(message)
        {
        }
    }

    class SyntaxFinder
    {
        /// <summary>
        /// Tag names are compared after lowercasing, so "&lt;:For x:&gt;" counts as a for tag.
        /// </summary>
        const string TAG_START = "<:";
        const string TAG_END = ":>";
        const string FOR_TAG = "for";
        const string IF_TAG = "if";
        const string END_TAG = "end";

        static string ERROR_NO_START_TAG_FOUND = "No tag provided, please put the input cursor on a tag";
        static string ERROR_UNKNOWN_TAG = "Unknown tag type";
        static string ERROR_NO_END_TAG_FOUND = "Matched tag not found";

        private ThisAddIn _addin;

        public SyntaxFinder(ThisAddIn addin)
        {
            _addin = addin;
        }

        /// <summary>
        /// Throws SyntaxFinderException when no tag is under the cursor, the tag name is unknown,
        /// or no partner is found before a document edge.
        /// </summary>
        public void FindMatch()
        {
            Microsoft.Office.Interop.Word.Document doc = _addin.Application.ActiveDocument;
            int search_point = _addin.Application.Selection.Start;

            int paragraph_index = GetParagraphIndexAtCursor(doc);

            // The initial search looks only within the cursor's paragraph, from the cursor to the
            // next ":>", then back to its "<:".
            TagResult tag_result = FindTag(doc, paragraph_index, search_point, true, true);

            if (tag_result.TagStart == -1)
            {
                throw new SyntaxFinderException(ERROR_NO_START_TAG_FOUND);
            }

            // A closer is searched for backwards from its "<:", an opener forwards from just after
            // its ":>", so the starting tag itself is not counted again.
            bool search_forwards;
            if (tag_result.Tag == END_TAG)
            {
                search_forwards = false;
                search_point = tag_result.TagStart;
            }
            else if (tag_result.Tag == IF_TAG || tag_result.Tag == FOR_TAG)
            {
                search_forwards = true;
                search_point = tag_result.TagEnd;
            }
            else
            {
                throw new SyntaxFinderException(ERROR_UNKNOWN_TAG);
            }

            // With step +1, an opener adds to depth and a closer subtracts; with step -1 the signs
            // swap. Forward from "<:if:>": "<:for:>" gives 2, "<:end:>" 1, "<:end:>" 0, and that
            // last end is selected. Tags with other names leave depth unchanged.
            int depth = 1;
            int step = search_forwards ? 1 : -1;

            while (depth > 0)
            {
                tag_result = FindTag(doc, tag_result.ParagraphIndex, search_point, search_forwards);

                if (tag_result.TagStart == -1)
                {
                    throw new SyntaxFinderException(ERROR_NO_END_TAG_FOUND);
                }

                if (tag_result.Tag == END_TAG)
                {
                    depth -= step;
                }
                else if (tag_result.Tag == IF_TAG || tag_result.Tag == FOR_TAG)
                {
                    depth += step;
                }

                // Resuming past the tag just found keeps it from being matched again.
                if (search_forwards)
                {
                    search_point = tag_result.TagEnd;
                }
                else
                {
                    search_point = tag_result.TagStart;
                }
            }

            _addin.Application.ActiveDocument.Range(tag_result.TagStart, tag_result.TagEnd).Select();
        }

        /// <summary>
        /// Returns TagStart and TagEnd as -1 when either marker is missing; TagEnd points just past
        /// ":&gt;".
        /// </summary>
        private TagResult FindTag(Microsoft.Office.Interop.Word.Document doc, int paragraph_index, int start, bool forward, bool is_initial_search = false)
        {
            TagResult result = new TagResult();
            result.ParagraphIndex = paragraph_index;

            SearchResult end_result = SearchDoc(doc, TAG_END, paragraph_index, start, forward, is_initial_search);

            result.TagEnd = end_result.Position;
            if (result.TagEnd == -1)
            {
                result.TagStart = -1;
                result.Tag = string.Empty;
                return result;
            }

            result.TagEnd += TAG_END.Length;

            // The "<:" search runs backwards from the end of ":>" in the paragraph where ":>" was
            // found.
            SearchResult start_result = SearchDoc(doc, TAG_START, end_result.ParagraphIndex, result.TagEnd, false, is_initial_search);
            result.TagStart = start_result.Position;
            if (result.TagStart == -1)
            {
                result.TagEnd = -1;
                result.Tag = string.Empty;
                return result;
            }

            string text = _addin.Application.ActiveDocument.Range(result.TagStart, result.TagEnd).Text.ToLower().Substring(TAG_START.Length);
            // The text always ends with ":>", so a colon is present and IndexOfAny cannot return
            // -1; the name stops at the first space or colon.
            result.Tag = text.Substring(0, text.IndexOfAny(new char[] { ' ', ':' }));
            // Records the paragraph holding "<:" so the next FindTag starts there.
            result.ParagraphIndex = start_result.ParagraphIndex;
            return result;
        }

        /// <summary>
        /// Produces a range inside one paragraph that excludes its paragraph mark. When start_point
        /// sits at the paragraph's mark (forward) or at its start (backward), it moves
        /// paragraph_index to the next non-empty paragraph in that direction and covers all of it.
        /// </summary>
        private void CalculateSearchRange(Microsoft.Office.Interop.Word.Document doc, int start_point, bool forward, ref int paragraph_index, out int start, out int end)
        {
            var paragraph = doc.Paragraphs[paragraph_index];
            if (forward)
            {
                if (start_point == paragraph.Range.End - 1)
                {
                    SkipEmptyParagraphs(doc, ref paragraph_index, forward);
                    start = doc.Paragraphs[paragraph_index].Range.Start;
                }
                else
                {
                    start = start_point;
                }

                end = doc.Paragraphs[paragraph_index].Range.End - 1;
            }
            else
            {
                if (start_point == paragraph.Range.Start)
                {
                    SkipEmptyParagraphs(doc, ref paragraph_index, forward);
                    end = doc.Paragraphs[paragraph_index].Range.End - 1;
                }
                else
                {
                    end = start_point;
                }

                start = doc.Paragraphs[paragraph_index].Range.Start;
            }
        }

        /// <summary>
        /// Moves at least one paragraph even if the current one has text.
        /// </summary>
        private void SkipEmptyParagraphs(Microsoft.Office.Interop.Word.Document doc, ref int paragraph_index, bool forward)
        {
            int step = forward ? 1 : -1;

            do
            {
                paragraph_index += step;

                // Paragraph indexes are 1-based; passing either end throws, which SearchDoc turns
                // into a not-found result.
                if (paragraph_index > doc.Paragraphs.Count || paragraph_index == 0)
                {
                    throw new IndexOutOfRangeException();
                }
            }
            while (ParagraphIsEmpty(doc, paragraph_index));
        }

        /// <summary>
        /// A paragraph holding only its paragraph mark has a length of 1.
        /// </summary>
        private bool ParagraphIsEmpty(Microsoft.Office.Interop.Word.Document doc, int paragraph_index)
        {
            return doc.Paragraphs[paragraph_index].Range.End - doc.Paragraphs[paragraph_index].Range.Start == 1;
        }

        /// <summary>
        /// Returns Position -1 when the text is not found; when the document edge is hit inside
        /// CalculateSearchRange, ParagraphIndex is also -1.
        /// </summary>
        private SearchResult SearchDoc(Microsoft.Office.Interop.Word.Document doc, string text, int paragraph_index, int start_point, bool forward, bool is_initial_search = false)
        {
            SearchResult result = new SearchResult() { Position = -1, ParagraphIndex = paragraph_index };

            int idx = paragraph_index;
            int start = start_point;
            bool was_last_paragraph = false;

            do
            {
                Microsoft.Office.Interop.Word.Range paragraph = doc.Paragraphs[idx].Range;
                int paragraph_end = paragraph.End - 1;

                // Forward initial searches give up right away if the paragraph is empty or the
                // search point sits on its mark.
                if (is_initial_search)
                {
                    if (paragraph.Start == paragraph_end || start_point == paragraph_end)
                    {
                        if (forward)
                        {
                            was_last_paragraph = true;
                            break;
                        }
                    }
                }

                int search_range_start, search_range_end;
                try
                {
                    CalculateSearchRange(doc, start, forward, ref idx, out search_range_start, out search_range_end);
                }
                catch (IndexOutOfRangeException)
                {
                    result.ParagraphIndex = -1;
                    return result;
                }

                Microsoft.Office.Interop.Word.Range range = doc.Range(search_range_start, search_range_end);
                range.Find.Forward = forward;

                // On success Word moves the range to the found text, so range.Start is the match
                // position.
                if (range.Find.Execute(text))
                {
                    result.Position = range.Start;
                    result.ParagraphIndex = idx;
                    return result;
                }

                // Initial searches never leave the starting paragraph.
                if (is_initial_search)
                {
                    was_last_paragraph = true;
                    break;
                }

                // The next paragraph is searched from its start, or backwards from just before its
                // mark.
                if (forward)
                {
                    idx++;
                    was_last_paragraph = idx > doc.Paragraphs.Count;

                    if (!was_last_paragraph)
                    {
                        start = doc.Paragraphs[idx].Range.Start;
                    }
                }
                else
                {
                    idx--;
                    was_last_paragraph = idx <= 0;
                    if (!was_last_paragraph)
                    {
                        start = doc.Paragraphs[idx].Range.End - 1;
                    }
                }
            }
            while (!was_last_paragraph);

            return result;
        }

        /// <summary>
        /// Word uses "\r" as the paragraph mark.
        /// </summary>
        private bool IsEndOfParagraph(Microsoft.Office.Interop.Word.Document doc, int position)
        {
            if (doc.Range(position, position + 1).Text == "\r")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the paragraphs touched by the range from the document start to the selection end,
        /// which gives the cursor's 1-based paragraph index.
        /// </summary>
        private int GetParagraphIndexAtCursor(Microsoft.Office.Interop.Word.Document doc)
        {
            var selection_end = _addin.Application.Selection.End;
            // Lets a cursor at the start of an empty paragraph count that paragraph: in "ab\r\r"
            // with the cursor at 3, Range(0,3) gives 1 and Range(0,4) gives 2.
            if (IsEndOfParagraph(doc, selection_end))
            {
                selection_end++;
            }
            var range_at_search_point = _addin.Application.ActiveDocument.Range(0, selection_end);
            return range_at_search_point.Paragraphs.Count;
        }

    }
}
