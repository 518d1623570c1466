/*
 * Drives the add-in's highlight and find commands through a Word session built from a given
 * document text, then reads the results back from Word itself. Each test seeds the text, may paint
 * ranges with Paint or flip the Highlight switches, clicks ribbon controls by name, and asserts on
 * Tags (each merge tag with its colour), Selected (the selection as start-end) and word.Messages.
 * The chosen colours persist in Properties.Settings.Default.Colours, so tests that change or save
 * them call Restore in a finally block. Restore hands the next test the Yellow;Blue;Red;Green set.
 * Offsets given to Select and expected from Selected are character positions in word.Text, where
 * each paragraph mark is one "\r".
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using WdColorIndex = Microsoft.Office.Interop.Word.WdColorIndex;

namespace IxvoDex.Tests
{
    public class HighlightTests
    {
        /// <summary>
        /// Name prefixes of the colour check boxes on ColourSelectForm; each is looked up as prefix
        /// + "CheckBox". The order matters: the expected "yellow,blue,red,green" string is built by
        /// walking this array. There are 16, the same count HighlightSettingsKeepEveryColourName
        /// expects of Highlight's bool switches.
        /// </summary>
        private static readonly string[] Boxes =
        {
            "normalHighlight", "yellow", "brightGreen", "turquoise", "pink", "blue", "red", "darkBlue",
            "teal", "green", "violet", "darkRed", "darkYellow", "gray25", "gray50", "black",
        };

        [Fact]
        public void HighlightColoursEveryMergeTag()
        {
            // With the default colours, control tags (if, else, end, for) come out blue, the value
            // tag green and the unknown <:foo:> yellow. Unmatched tags come out red: the third
            // <:end:> has no open block left, and <:if c:> is never closed. Plain text such as "Hi
            // " stays uncoloured, and the pink painted on "x" must be cleared by the run.
            using (var word = new Word("<:if a:>Hi <:=name:><:else:><:foo:><:end:>\r<:for b:>x<:end:><:end:>\r<:if c:>\r"))
            {
                Paint(word, "x", WdColorIndex.wdPink);
                word.Click("highlight");
                Assert.Equal("<:if a:>Blue <:=name:>Green <:else:>Blue <:foo:>Yellow <:end:>Blue "
                    + "<:for b:>Blue <:end:>Blue <:end:>Red <:if c:>Red", Tags(word));
                Assert.Equal(WdColorIndex.wdAuto, Colour(word, "Hi "));
                Assert.Equal(WdColorIndex.wdAuto, Colour(word, "x"));
                // No ProgressForm may stay open after the click, and the red tags are reported
                // only by colour, never by a message.
                Assert.Empty(Application.OpenForms.OfType<ProgressForm>());
                Assert.Empty(word.Messages);
            }
        }

        [Fact]
        public void UnhighlightClearsAllHighlighting()
        {
            using (var word = new Word("aaaa bbbb\rcccc\r"))
            {
                Paint(word, "aaaa", WdColorIndex.wdDarkRed);
                // This paint spans a paragraph mark, so unhighlight has to clear across
                // paragraphs. HighlightColorIndex on the whole document gives a single wdAuto only
                // if no part of it kept a colour.
                Paint(word, "bbbb\rcc", WdColorIndex.wdYellow);
                word.Click("unhighlight");
                Assert.Equal(WdColorIndex.wdAuto, word.App.ActiveDocument.Range().HighlightColorIndex);
            }
        }

        [Fact]
        public void FindNextAndPreviousStepThroughTheChosenColours()
        {
            using (var word = new Word("aaaa bbbb cccc dddd\r"))
            {
                Paint(word, "aaaa", WdColorIndex.wdYellow);
                Paint(word, "bbbb", WdColorIndex.wdPink);
                Paint(word, "cccc", WdColorIndex.wdDarkRed);
                Paint(word, "dddd", WdColorIndex.wdBlue);
                var highlight = word.AddIn.Highlight;
                // Yellow stays on from the saved defaults and DarkRed is added. Of aaaa (0-4,
                // yellow), bbbb (5-9, pink), cccc (10-14, dark red) and dddd (15-19, blue), only
                // aaaa and cccc can be found.
                highlight.Blue = highlight.Red = highlight.Green = false;
                highlight.DarkRed = true;
                word.Select(5, 5);

                // From the caret at 5, the search skips pink bbbb and stops on cccc.
                word.Click("findNext");
                Assert.Equal("10-14", Selected(word));
                // The search window stops at the document's end, so nothing after cccc is found
                // (dddd is not chosen) and the selection stays.
                word.Click("findNext");
                Assert.Equal("10-14", Selected(word));
                // Searching back from cccc skips bbbb and lands on yellow aaaa. A second
                // findPrevious finds nothing before offset 0 and leaves the selection as it was.
                word.Click("findPrevious");
                Assert.Equal("0-4", Selected(word));
                word.Click("findPrevious");
                Assert.Equal("0-4", Selected(word));
            }
        }

        [Fact]
        public void FindMatchSelectsTheMatchingTag()
        {
            using (var word = new Word("<:if a:>x<:for b:>\r\r<:end:>y<:end:> z\r"))
            {
                // Offset 2 is inside <:if a:> (0-8). Its match is the second <:end:> at 28-35,
                // because the first one at 20-27 closes <:for b:>; the two empty paragraphs in
                // between show the search crosses paragraph marks. Clicking again from that end
                // leads back to the if at 0-8.
                word.Select(2, 2);
                word.Click("findMatch");
                Assert.Equal("28-35", Selected(word));
                word.Click("findMatch");
                Assert.Equal("0-8", Selected(word));
                Assert.Empty(word.Messages);
            }
        }

        [Fact]
        public void FindMatchReportsMissingUnknownAndUnmatchedTags()
        {
            using (var word = new Word("<:if a:> <:=x:>\r<:for b:>\rplain\r"))
            {
                // In this text, 28 falls inside "plain", where there is no tag. 11 falls inside
                // the value tag <:=x:> (9-15), whose type findMatch does not know, and 2 inside
                // <:if a:>, which has no <:end:>. Each case leaves the caret where it was and adds
                // one message, in the order asserted below.
                foreach (var at in new[] { 28, 11, 2 })
                {
                    word.Select(at, at);
                    word.Click("findMatch");
                    Assert.Equal(at + "-" + at, Selected(word));
                }
                Assert.Equal(new[]
                {
                    "No tag provided, please put the input cursor on a tag",
                    "Unknown tag type",
                    "Matched tag not found",
                }, word.Messages);
            }
        }

        [Fact]
        public void ColourSelectSavesTheTickedColoursForHighlightAndFind()
        {
            using (var word = new Word("<:=x:> pp\r"))
            {
                // The form writes the ticked colours into the persisted setting, so the finally
                // block must put the defaults back for later tests.
                try
                {
                    Paint(word, "pp", WdColorIndex.wdPink);
                    string shown = null;
                    // The answer first records which boxes start ticked, which mirrors the saved
                    // defaults. It then swaps green for pink and confirms.
                    word.Answer<ColourSelectForm>(f =>
                    {
                        shown = string.Join(",", Boxes.Where(b => Word.Get<CheckBox>(f, b + "CheckBox").Checked));
                        Word.Get<CheckBox>(f, "greenCheckBox").Checked = false;
                        Word.Get<CheckBox>(f, "pinkCheckBox").Checked = true;
                        Word.Ok(f);
                    });
                    word.Click("colourSelect");
                    Assert.Equal("yellow,blue,red,green", shown);
                    // The saved names keep the box order, so pink lands between yellow and blue.
                    Assert.Equal("Yellow;Pink;Blue;Red", Properties.Settings.Default.Colours);

                    word.Answer<ColourSelectForm>(f =>
                    {
                        Word.Get<CheckBox>(f, "blackCheckBox").Checked = true;
                        // Cancel discards the ticked black box, leaving both the saved setting and
                        // the live Highlight switch untouched.
                        Word.Get<Button>(f, "cancelbutton").PerformClick();
                    });
                    word.Click("colourSelect");
                    Assert.Equal("Yellow;Pink;Blue;Red", Properties.Settings.Default.Colours);
                    Assert.False(word.AddIn.Highlight.Black);

                    // Pink is chosen now, so findNext reaches the painted pp at 7-9. With green
                    // off, highlight leaves the value tag uncoloured.
                    word.Click("findNext");
                    Assert.Equal("7-9", Selected(word));
                    word.Click("highlight");
                    Assert.Equal("<:=x:>None", Tags(word));
                }
                finally
                {
                    Restore();
                }
            }
        }

        [Fact]
        public void HighlightMarksUnclosedBlocksAndMisplacedElses()
        {
            using (var word = new Word("<:if a:>\r<:for b:><:else:>\r<:end:>\r<:if c:><:else:>\r"))
            {
                // The end closes the for, so the two ifs in other paragraphs are the unclosed ones;
                // an else is valid only after an if.
                word.Click("highlight");
                Assert.Equal("<:if a:>Red <:for b:>Blue <:else:>Red <:end:>Blue <:if c:>Red <:else:>Blue", Tags(word));
            }
        }

        [Fact]
        public void NormalHighlightTakesEveryColour()
        {
            using (var word = new Word("<:=x:> <:foo:> pp\r"))
            {
                var highlight = word.AddIn.Highlight;
                // With Green off, <:=x:> is left uncoloured while <:foo:> stays yellow.
                highlight.Green = false;
                word.Click("highlight");
                Assert.Equal("<:=x:>None <:foo:>Yellow", Tags(word));
                // NormalHighlight colours the value tag green again even though the Green switch
                // is still off.
                highlight.NormalHighlight = true;
                word.Click("highlight");
                Assert.Equal("<:=x:>Green <:foo:>Yellow", Tags(word));

                Paint(word, "pp", WdColorIndex.wdPink);
                // Of the default colours none is left on, and pink was never ticked. Yet findNext
                // from 14, just after <:foo:> at 7-14, still finds the pink pp at 15-17, because
                // NormalHighlight is on.
                highlight.Yellow = highlight.Blue = highlight.Red = false;
                word.Select(14, 14);
                word.Click("findNext");
                Assert.Equal("15-17", Selected(word));
            }
        }

        [Fact]
        public void HighlightFailureAsksToCheckTheSyntax()
        {
            // No tag text makes SyntaxColourizer throw on the stand-in: every field it reads holds
            // "<:", at least one character and ":>", so getFieldType's Substring(2) cannot fail.
            // The failure here comes from the colour switches being missing instead.
            using (var word = new Word("<:if a:><:end:>\r"))
            {
                word.AddIn.Highlight = null;
                word.Click("highlight");
                // The failure surfaces only as this one message, and no ProgressForm is left
                // behind.
                Assert.Equal(new[] { "Please check the syntax" }, word.Messages);
                Assert.Empty(Application.OpenForms.OfType<ProgressForm>());
            }
        }

        [Fact]
        public void HighlightSettingsKeepEveryColourName()
        {
            // Reflection takes every public bool property of Highlight as a colour switch; the
            // count of 16 matches Boxes.
            var switches = typeof(Highlight).GetProperties().Where(p => p.PropertyType == typeof(bool)).ToList();
            Assert.Equal(16, switches.Count);
            try
            {
                var highlight = new Highlight();
                switches.ForEach(s => s.SetValue(highlight, true));
                highlight.SaveHighlights();
                // A fresh Highlight reads every switch back as true, so the constructor loads what
                // SaveHighlights stored and no colour name is lost on the round trip.
                highlight = new Highlight();
                Assert.Empty(switches.Where(s => !(bool)s.GetValue(highlight)).Select(s => s.Name));

                // An empty Colours string loads as every switch off.
                Properties.Settings.Default.Colours = "";
                highlight.LoadHighlights();
                Assert.Empty(switches.Where(s => (bool)s.GetValue(highlight)).Select(s => s.Name));
            }
            finally
            {
                Restore();
            }
        }

        private static void Restore()
        {
            // Writes and saves the same four colours the ColourSelect test finds ticked at its
            // start, so that a test changing the persisted setting does not leak into others.
            Properties.Settings.Default.Colours = "Yellow;Blue;Red;Green";
            Properties.Settings.Default.Save();
        }

        private static void Paint(Word word, string text, WdColorIndex colour)
        {
            // Uses the first occurrence of text and takes its index in word.Text as a Word range
            // position. That holds here because each paragraph mark is a single "\r".
            int at = word.Text.IndexOf(text);
            word.App.ActiveDocument.Range(at, at + text.Length).HighlightColorIndex = colour;
        }

        private static WdColorIndex Colour(Word word, string text)
        {
            int at = word.Text.IndexOf(text);
            // Reads the colour over the first occurrence of text, with the same position mapping
            // as Paint.
            return word.App.ActiveDocument.Range(at, at + text.Length).HighlightColorIndex;
        }

        /// <summary>Each tag followed by its highlight colour.</summary>
        private static string Tags(Word word)
        {
            var doc = word.App.ActiveDocument;
            // The lazy .*? keeps adjacent tags such as <:else:><:foo:> apart. Substring(2) drops
            // the wd prefix, so wdBlue shows as "Blue", while wdAuto shows as "None"; entries are
            // joined by single spaces in document order.
            return string.Join(" ", Regex.Matches(word.Text, "<:.*?:>").Cast<Match>().Select(m =>
            {
                var colour = doc.Range(m.Index, m.Index + m.Length).HighlightColorIndex;
                return m.Value + (colour == WdColorIndex.wdAuto ? "None" : colour.ToString().Substring(2));
            }));
        }

        private static string Selected(Word word)
        {
            // For example, "10-14" when cccc is selected in "aaaa bbbb cccc dddd".
            return word.App.Selection.Start + "-" + word.App.Selection.End;
        }
    }
}
