/*
 * Shows sixteen check boxes that mirror the boolean colour flags of a Highlight object. setColours
 * loads the flags into the boxes, and getColours writes every box back and saves the highlight, so
 * the two methods must list the same sixteen flags in step. OK and Cancel close the dialog through
 * the DialogResult their buttons carry.
 */
using System.Windows.Forms;

namespace IxvoDex
{
    public partial class ColourSelectForm : Form
    {
        public ColourSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Boxes start unchecked from the designer, so any flag skipped here would show as off
        /// whatever its stored value.
        /// </summary>
        public void setColours(Highlight highlight)
        {
            normalHighlightCheckBox.Checked = highlight.NormalHighlight;
            yellowCheckBox.Checked = highlight.Yellow;
            brightGreenCheckBox.Checked = highlight.BrightGreen;
            turquoiseCheckBox.Checked = highlight.Turquoise;
            pinkCheckBox.Checked = highlight.Pink;
            blueCheckBox.Checked = highlight.Blue;
            redCheckBox.Checked = highlight.Red;
            darkBlueCheckBox.Checked = highlight.DarkBlue;
            tealCheckBox.Checked = highlight.Teal;
            greenCheckBox.Checked = highlight.Green;
            violetCheckBox.Checked = highlight.Violet;
            darkRedCheckBox.Checked = highlight.DarkRed;
            darkYellowCheckBox.Checked = highlight.DarkYellow;
            gray25CheckBox.Checked = highlight.Gray25;
            gray50CheckBox.Checked = highlight.Gray50;
            blackCheckBox.Checked = highlight.Black;
        }

        /// <summary>
        /// Copies the ticked boxes into the highlight and saves it.
        /// </summary>
        public void getColours(Highlight highlight)
        {
            highlight.NormalHighlight = normalHighlightCheckBox.Checked;
            highlight.Yellow = yellowCheckBox.Checked;
            highlight.BrightGreen = brightGreenCheckBox.Checked;
            highlight.Turquoise = turquoiseCheckBox.Checked;
            highlight.Pink = pinkCheckBox.Checked;
            highlight.Blue = blueCheckBox.Checked;
            highlight.Red = redCheckBox.Checked;
            highlight.DarkBlue = darkBlueCheckBox.Checked;
            highlight.Teal = tealCheckBox.Checked;
            highlight.Green = greenCheckBox.Checked;
            highlight.Violet = violetCheckBox.Checked;
            highlight.DarkRed = darkRedCheckBox.Checked;
            highlight.DarkYellow = darkYellowCheckBox.Checked;
            highlight.Gray25 = gray25CheckBox.Checked;
            highlight.Gray50 = gray50CheckBox.Checked;
            highlight.Black = blackCheckBox.Checked;
            // The save runs inside this method, so calling it is enough to persist the choice; it
            // also persists after a Cancel if called then.
            highlight.SaveHighlights();
        }
    }
}
