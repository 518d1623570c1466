using System;
using System.Collections.Generic;
using System.Linq;

namespace IxvoDex
{
    /// <summary>
    /// Holds a list of saved highlight settings used throughout ZenroRio.
    /// </summary>
    public class Highlight
    {
        /// <summary>
        /// Constructor for a highlight list.
        /// </summary>
        public Highlight()
        {
            // Every new instance reflects the saved settings straight away.
            LoadHighlights();
        }

        /// <summary>
        /// Loads the saved highlight settings from storage.
        /// </summary>
        public void LoadHighlights()
        {
            // All flags are cleared first, so reloading drops any colour that is no longer in the
            // saved list instead of keeping it from an earlier load or an unsaved change.
            Yellow = Pink = BrightGreen = Turquoise = Blue = Red = DarkBlue = Teal = Gray25 = DarkRed =
                DarkYellow = Black = Gray50 = Green = Violet = NormalHighlight = false;

            // The setting holds colour names separated by semicolons. An empty setting splits into
            // a single empty name, which matches no case and leaves every flag false.
            string[] colorSelected = Properties.Settings.Default.Colours.Split(';');

            for (int i = 0; i < colorSelected.Length; i++)
            {
                // Names must match exactly, including case. Unknown names are ignored, and a name
                // listed twice just sets the same flag again.
                switch (colorSelected[i])
                {
                    case "NormalHighlight":
                        NormalHighlight = true;
                        break;
                    case "Yellow":
                        Yellow = true;
                        break;
                    case "BrightGreen":
                        BrightGreen = true;
                        break;
                    case "Turquoise":
                        Turquoise = true;
                        break;
                    case "Pink":
                        Pink = true;
                        break;
                    case "Blue":
                        Blue = true;
                        break;
                    case "Red":
                        Red = true;
                        break;
                    case "DarkBlue":
                        DarkBlue = true;
                        break;
                    case "Teal":
                        Teal = true;
                        break;
                    case "Green":
                        Green = true;
                        break;
                    case "Violet":
                        Violet = true;
                        break;
                    case "DarkRed":
                        DarkRed = true;
                        break;
                    case "DarkYellow":
                        DarkYellow = true;
                        break;
                    case "Gray25":
                        Gray25 = true;
                        break;
                    case "Gray50":
                        Gray50 = true;
                        break;
                    case "Black":
                        Black = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Saves the current highlight settings to persistent storage.
        /// </summary>
        public void SaveHighlights()
        {
            // The names written here must match the cases in LoadHighlights exactly, or a saved
            // colour will not be restored on the next load.
            List<string> selectedColor = new List<string>();
            if (NormalHighlight)
            {
                selectedColor.Add("NormalHighlight");
            }
            if (Yellow)
            {
                selectedColor.Add("Yellow");
            }
            if (BrightGreen)
            {
                selectedColor.Add("BrightGreen");
            }
            if (Turquoise)
            {
                selectedColor.Add("Turquoise");
            }
            if (Pink)
            {
                selectedColor.Add("Pink");
            }
            if (Blue)
            {
                selectedColor.Add("Blue");
            }
            if (Red)
            {
                selectedColor.Add("Red");
            }
            if (DarkBlue)
            {
                selectedColor.Add("DarkBlue");
            }
            if (Teal)
            {
                selectedColor.Add("Teal");
            }
            if (Green)
            {
                selectedColor.Add("Green");
            }
            if (Violet)
            {
                selectedColor.Add("Violet");
            }
            if (DarkRed)
            {
                selectedColor.Add("DarkRed");
            }
            if (DarkYellow)
            {
                selectedColor.Add("DarkYellow");
            }
            if (Gray25)
            {
                selectedColor.Add("Gray25");
            }
            if (Gray50)
            {
                selectedColor.Add("Gray50");
            }
            if (Black)
            {
                selectedColor.Add("Black");
            }

            // With nothing selected, Join gives an empty string, which LoadHighlights reads back
            // as no colours. The order of the names does not affect loading.
            Properties.Settings.Default.Colours = string.Join(";", selectedColor);
            // Until Save is called, the change exists only in the in-memory settings and would be
            // lost when the add-in closes.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Whether the highlight colour yellow is used.
        /// </summary>
        public bool Yellow { get; set; }

        /// <summary>
        /// Whether the highlight colour bright green is used.
        /// </summary>
        public bool BrightGreen { get; set; }

        /// <summary>
        /// Whether the highlight colour turquoise is used.
        /// </summary>
        public bool Turquoise { get; set; }

        /// <summary>
        /// Whether the highlight colour pink is used.
        /// </summary>
        public bool Pink { get; set; }

        /// <summary>
        /// Whether the highlight colour blue is used.
        /// </summary>
        public bool Blue { get; set; }

        /// <summary>
        /// Whether the highlight colour red is used.
        /// </summary>
        public bool Red { get; set; }

        /// <summary>
        /// Whether the highlight colour dark blue is used.
        /// </summary>
        public bool DarkBlue { get; set; }

        /// <summary>
        /// Whether the highlight colour teal is used.
        /// </summary>
        public bool Teal { get; set; }

        /// <summary>
        /// Whether the highlight colour green is used.
        /// </summary>
        public bool Green { get; set; }

        /// <summary>
        /// Whether the highlight colour violet is used.
        /// </summary>
        public bool Violet { get; set; }

        /// <summary>
        /// Whether the highlight colour dark red is used.
        /// </summary>
        public bool DarkRed { get; set; }

        /// <summary>
        /// Whether the highlight colour dark yellow is used.
        /// </summary>
        public bool DarkYellow { get; set; }

        /// <summary>
        /// Whether the highlight colour gray 25% is used.
        /// </summary>
        public bool Gray25 { get; set; }

        /// <summary>
        /// Whether the highlight colour gray 50% is used.
        /// </summary>
        public bool Gray50 { get; set; }

        /// <summary>
        /// Whether the highlight colour black is used.
        /// </summary>
        public bool Black { get; set; }

        /// <summary>
        /// Whether Word's normal highlight is used.
        /// </summary>
        public bool NormalHighlight { get; set; }
    }
}
