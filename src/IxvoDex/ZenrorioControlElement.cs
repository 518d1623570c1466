/*
 * Opens the dialog that suits the chosen element and writes that dialog's output only when the
 * user closes it with OK. Cancel writes nothing, and each dialog is disposed once it closes. The
 * first entry of selection decides the path. Client, Partner and Adviser use ListForm when the
 * second entry is "List" and StringForm otherwise. XTools uses XtoolsForm, while Portfolio and
 * Aegis Tables share PortfolioListForm. Any other first entry only shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxvoDex
{
    /// <summary>
    /// The control (conditional or loop) form of the chosen element: each form asks the user and
    /// writes its tags into the document.
    /// </summary>
    class ZenrorioControlElement
    {
        public static void GenerateOutput(ThisAddIn addin, XwordData xdata, List<String> selection)
        {
            // selection must hold at least one entry. For Client, Partner and Adviser it needs a
            // second entry, or selection[1] throws ArgumentOutOfRangeException before any dialog
            // opens.
            switch (selection[0])
            {
                case "Client":
                case "Partner":
                case "Adviser":
                    if (selection[1] == "List")
                    {
                        using (var f = new ListForm(xdata.GetRow(selection)))
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                f.GenerateOutput(addin, xdata, selection);
                            }
                        }
                    }
                    else
                    {
                        using (var f = new StringForm())
                        {
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                f.GenerateOutput(addin, xdata, selection);
                            }
                        }
                    }
                    break;
                case "XTools":
                    using (var f = new XtoolsForm(xdata, selection, true))
                    {
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            f.GetOutput(addin);
                        }
                    }
                    break;
                case "Portfolio":
                    GeneratePortfolioList(addin, xdata, selection, false);
                    break;
                case "Aegis Tables":
                    GeneratePortfolioList(addin, xdata, selection, true);
                    break;
                default:
                    MessageBox.Show($"Unknown entity type: {selection[0]}");
                    break;
            }
        }

        /// <summary>
        /// Portfolio and Aegis Tables differ only in the isAegis flag that is handed to
        /// PortfolioListForm.
        /// </summary>
        private static void GeneratePortfolioList(ThisAddIn addin, XwordData xdata, List<String> selection, bool isAegis)
        {
            using (var f = new PortfolioListForm(addin, xdata, selection, isAegis))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    f.GetOutput(addin);
                }
            }
        }
    }
}
