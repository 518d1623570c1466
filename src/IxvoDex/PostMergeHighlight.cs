/*
 * Moves the Word selection to the nearest highlighted text after or before it, limited to the
 * highlight colours enabled in the add-in's Highlight settings. HighlightSearch collects the
 * enabled colours and calls findRange once per colour against the same unchanged selection. It
 * folds each result through compareFound, which ranks candidates with getIndex and keeps the
 * nearer one. The empty range at document position 0 serves throughout as the "nothing found"
 * value. The static addin field must be set before any search runs.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;

namespace IxvoDex
{
    class PostMergeHighlight
    {
        public static ThisAddIn addin;

        public static void HighlightSearch(bool forward)
        {
            // The selection bounds are captured before searching so every candidate is ranked
            // relative to where the user started.
            long originalStart = addin.Application.Selection.Start;
            long originalEnd = addin.Application.Selection.End;

            List<WdColorIndex> highlightColours = new List<WdColorIndex>();

            // Starts as the not-found marker, which getIndex ranks last, so any real hit replaces
            // it.
            Range originalRange = addin.Application.ActiveDocument.Range(0, 0);

            if (addin.Highlight.Yellow)
            {
                highlightColours.Add(WdColorIndex.wdYellow);
            }
            if (addin.Highlight.BrightGreen)
            {
                highlightColours.Add(WdColorIndex.wdBrightGreen);
            }
            if (addin.Highlight.Turquoise)
            {
                highlightColours.Add(WdColorIndex.wdTurquoise);
            }
            if (addin.Highlight.Pink)
            {
                highlightColours.Add(WdColorIndex.wdPink);
            }
            if (addin.Highlight.Blue)
            {
                highlightColours.Add(WdColorIndex.wdBlue);
            }
            if (addin.Highlight.Red)
            {
                highlightColours.Add(WdColorIndex.wdRed);
            }
            if (addin.Highlight.DarkBlue)
            {
                highlightColours.Add(WdColorIndex.wdDarkBlue);
            }
            if (addin.Highlight.Teal)
            {
                highlightColours.Add(WdColorIndex.wdTeal);
            }
            if (addin.Highlight.Green)
            {
                highlightColours.Add(WdColorIndex.wdGreen);
            }
            if (addin.Highlight.Violet)
            {
                highlightColours.Add(WdColorIndex.wdViolet);
            }
            if (addin.Highlight.DarkRed)
            {
                highlightColours.Add(WdColorIndex.wdDarkRed);
            }
            if (addin.Highlight.DarkYellow)
            {
                highlightColours.Add(WdColorIndex.wdDarkYellow);
            }
            if (addin.Highlight.Gray25)
            {
                highlightColours.Add(WdColorIndex.wdGray25);
            }
            if (addin.Highlight.Gray50)
            {
                highlightColours.Add(WdColorIndex.wdGray50);
            }
            if (addin.Highlight.Black)
            {
                highlightColours.Add(WdColorIndex.wdBlack);
            }
            // Each colour is searched separately and only the best hit so far is kept; for
            // example, searching forward from a selection ending at 100 with yellow found at 300
            // and pink at 120, pink is kept.
            for (int i = 0; i < highlightColours.Count; i++)
            {
                Range tempRange = findRange(forward, true, highlightColours[i]);
                originalRange = compareFound(originalRange, tempRange, originalStart, originalEnd, forward);
            }
            // This pass skips the colour check, so it takes the first highlighted run in the
            // search direction whatever its colour.
            if (addin.Highlight.NormalHighlight)
            {
                Range tempRange = findRange(forward, false, WdColorIndex.wdAuto);
                originalRange = compareFound(originalRange, tempRange, originalStart, originalEnd, forward);
            }
            // Leaves the selection untouched when every search came back empty.
            if (originalRange.Start != 0 || originalRange.End != 0)
            {
                originalRange.Select();
            }

        }
        /// <summary>
        /// Searches for highlighted text from the selection end to the document end when forward,
        /// or from the document start to the selection start otherwise; with matchColour it skips
        /// hits of other colours by narrowing the window past each one and searching again.
        /// </summary>
        private static Range findRange(bool forward, bool matchColour, WdColorIndex findColour)
        {
            int start = addin.Application.Selection.Start;
            int end = addin.Application.Selection.End;
            Range foundRange;
            if (forward)
            {
                start = end;
                end = addin.Application.ActiveDocument.Range().End;
            }
            else
            {
                end = start;
                start = 0;
            }
            try
            {
                foundRange = addin.Application.ActiveDocument.Range(start, end);
                // Restricts Find to highlighted text of any colour; the specific colour is checked
                // after each hit.
                foundRange.Find.Highlight = 1;
                foundRange.Find.Forward = forward;
            }
            catch
            {
                return addin.Application.ActiveDocument.Range(0, 0);
            }
            while (true)
            {
                // A successful Execute redefines foundRange to the matched text, which is why its
                // position and colour can be read next.
                bool found = foundRange.Find.Execute(Replace: Type.Missing);
                if (!found)
                {
                    return addin.Application.ActiveDocument.Range(0, 0);
                }
                if (!matchColour)
                {
                    return foundRange;
                }
                if (foundRange.HighlightColorIndex == findColour)
                {
                    return foundRange;
                }
                // Narrows the window past the wrong-coloured hit so the next Execute cannot return
                // it again: forward moves start to the hit's end, backward moves end to the hit's
                // start.
                if (forward)
                {
                    start = foundRange.End;
                }
                else
                {
                    end = foundRange.Start;
                }
                try
                {
                    foundRange = addin.Application.ActiveDocument.Range(start, end);
                    foundRange.Find.Highlight = 1;
                    foundRange.Find.Forward = forward;
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // A failure rebuilding the window ends the search as not found.
                    return addin.Application.ActiveDocument.Range(0, 0);
                }
            }
        }
        /// <summary>
        /// Returns whichever range getIndex ranks lower; on a tie, including both being not found,
        /// r2 is returned.
        /// </summary>
        private static Range compareFound(Range r1, Range r2, long origStart, long origEnd, bool forward)
        {
            long index1 = getIndex(r1, origStart, origEnd, forward);
            long index2 = getIndex(r2, origStart, origEnd, forward);
            if (index1 < index2)
            {
                return r1;
            }
            return r2;
        }
        /// <summary>
        /// Maps a range to a sort key where a smaller value means nearer in the search direction.
        /// </summary>
        private static long getIndex(Range r1, long origStart, long origEnd, bool forward)
        {
            if (r1.Start == 0 && r1.End == 0)
            {
                // Not-found ranges get a large key so they lose to real hits.
                return 1000000000L;
            }
            if (forward)
            {
                // A forward hit before the original selection end is ranked behind every hit after
                // it by adding the document end, e.g. document end 1000 and a hit at 50 give 1050.
                if (r1.Start < origEnd)
                {
                    return addin.Application.ActiveDocument.Range().End + r1.Start;
                }
                return r1.Start;
            }
            // Backward, a hit after the original start is likewise ranked behind; earlier hits use
            // the negated start so the closest wins, e.g. starts 100 and 400 give -100 and -400,
            // choosing 400.
            if (r1.Start > origStart)
            {
                return (addin.Application.ActiveDocument.Range().End - r1.Start);
            }
            return (-r1.Start);
        }
    }
}
