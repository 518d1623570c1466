/*
 * Turns a selection of entity, category and element labels from XwordData into template text or
 * document edits. GenerateOutput dispatches on the entity label. Field entities return a "<:= ...
 * :>" tag string, or for the "List" category the text built by TableForm. Report, tool and
 * code-library entities instead open forms or insert into the Word document directly and leave the
 * returned string empty. The static helpers at the end produce the opening and closing halves of
 * conditional and address-loop tags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json.Linq;

namespace IxvoDex
{
    class ZenrorioElement
    {
        /// <summary>
        /// Only Client, Partner and Adviser can return non-empty text. Every other branch acts on
        /// the document itself or shows a message, and the result stays empty.
        /// </summary>
        public static String GenerateOutput(ThisAddIn addin, XwordData xdata, List<String> selection)
        {
            String result = string.Empty;
            switch (selection[0])
            {
                case "Client":
                case "Partner":
                case "Adviser":
                    // The "List" category is built through the TableForm dialog. Any other
                    // category becomes a single field tag from the row.
                    if (selection[1] == "List")
                    {
                        result = GenerateListElementText(xdata, selection);
                    }
                    else
                    {
                        result = GenerateElementText(xdata, selection, "<:=", "", ":> ");
                    }
                    break;
                case "XTools":
                    GenerateXtoolsText(addin, xdata, selection);
                    break;
                case "Portfolio":
                    GeneratePortfolioText(addin, xdata, selection, false, false);
                    break;
                case "Portfolio Values":
                    GeneratePortfolioText(addin, xdata, selection, false, true);
                    break;
                case "Aegis Tables":
                    GeneratePortfolioText(addin, xdata, selection, true, false);
                    break;
                case "Aegis Values":
                    GeneratePortfolioText(addin, xdata, selection, true, true);
                    break;
                case "Aegis PDF":
                    GenerateAegisPDFText(addin, xdata, selection);
                    break;
                case "Aegis Tools":
                    GenerateAegisToolsText(addin, xdata, selection);
                    break;
                case "Code Library":
                    result =  GenerateCodeLibrary(addin, xdata, selection);
                    break;
                default:
                    MessageBox.Show($"Unknown entity type: {selection[0]}");
                    break;
            }

            return result;
        }

        private static String GenerateListElementText(XwordData xdata, List<String> selection)
        {
            // Returns empty when no row matches the selection or when the dialog is not confirmed
            // with OK.
            var row = xdata.GetRow(selection);
            if (row == null)
            {
                     return string.Empty;
            }

            var entity = GetEntity(selection[0]);

            List<Object> tableFormats = xdata.GetData("table_formats");
            using (var tableForm = new TableForm(entity, row, tableFormats))
            {
                if (tableForm.ShowDialog() != DialogResult.OK)
                {
                    return string.Empty;
                }
                return tableForm.GetOutput();
            }
        }

        /// <summary>
        /// Unknown labels fall into the default branch and map to the same prefix as "Client".
        /// </summary>
        public static String GetEntity(String entitychoice)
        {
            var entity = String.Empty;
            switch (entitychoice)
            {
                case "Client":
                default:
                    entity = "$client.";
                    break;
                case "Adviser":
                    entity = "$client.client_adviser.";
                    break;
                case "Partner":
                    entity = "$partner.";
                    break;
            }
            return entity;

        }

        /// <summary>
        /// Joins the parts around the row's first item. For a Partner row whose first item is
        /// "name", the arguments "&lt;:=", "" and ":&gt; " give "&lt;:=$partner.name:&gt; ". If
        /// GetRow returns null, the indexing throws NullReferenceException.
        /// </summary>
        public static String GenerateElementText(XwordData xdata, List<String> selection, String prefix, String middle, String suffix)
        {
            var entity = GetEntity(selection[0]);
            var rowval = (xdata.GetRow(selection) as JArray)[0];
            String result = prefix + entity + middle + rowval + suffix;
            return result;
        }

        private static void GenerateXtoolsText(ThisAddIn addin, XwordData xdata, List<String> selection)
        {
            using (var f = new XtoolsForm(xdata, selection, false))
            {
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                f.GetOutput(addin);
            }
        }

        /// <summary>
        /// Picks one of four report lists from the two flags. Value reports are matched by the
        /// label at index 1. Other reports are matched by category at index 0, then by a sub node
        /// whose index 1 equals the element.
        /// </summary>
        private static void GeneratePortfolioText(ThisAddIn addin, XwordData xdata, List<String> selection, bool isAegis, bool isValue)
        {
            List<Object> reportGroup;
            JArray nodes = null;

            if (isAegis)
            {
                reportGroup = xdata.GetData(isValue ? "aegis_value_reports" : "aegis_reports");
            }
            else
            {
                reportGroup = xdata.GetData(isValue ? "portfolio_value_reports" : "portfolio_reports");
            }

            // GetData returns null for a missing key, and foreach over null throws
            // NullReferenceException.
            foreach (var group in reportGroup)
            {
                if (isValue)
                {
                    // Aegis Values lists the reports' labels as elements under one fixed category.
                    if ((group as JArray)[1].Value<String>() == selection[isAegis ? 2 : 1])
                    {
                        nodes = group as JArray;
                        break;
                    }
                }
                else
                {
                    // Stops after the first matching category even if no sub node matched the
                    // element, leaving nodes null.
                    if ((group as JArray)[0].Value<String>() == selection[1])
                    {
                        foreach (var sub_node in ((group as JArray)[1] as JArray))
                        {
                            if ((sub_node as JArray)[1].Value<String>() == selection[2])
                            {
                                nodes = sub_node as JArray;
                                break;
                            }
                        }
                        break;
                    }
                }
            }

            // No matching report means no form and no output.
            if (nodes == null)
            {
                return;
            }

            using (var f = new PortfolioForm(addin, isAegis, nodes, xdata, false, string.Empty, !isValue))
            {
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                f.GetOutputData(addin);
            }
        }

        public static void GenerateAegisPDFText(ThisAddIn addin, XwordData xdata, List<String> selection)
        {
            MessageBox.Show("TODO - Implement Aegis PDF");
        }

        public static void GenerateAegisToolsText(ThisAddIn addin, XwordData xdata, List<String> selection)
        {
            // Only "Recommendation" changes the document, inserting a fixed tag after the current
            // Word selection. Other categories only show a message.
            if (selection[1] == "Recommendation")
            {
                addin.Application.Selection.InsertAfter("<:=$client.DoReport.aegisrec(\"file\", portfolios=\"CX\"):>");
            }
            else
            {
                MessageBox.Show("TODO - Implement Aegis Tools");
            }
        }

        /// <summary>
        /// Finds the category node by index 0, then the snippet by name at index 0 of its sub
        /// nodes, and hands the HTML at index 1 to HTMLClipboard.InsertHTML. It always returns an
        /// empty string, and nothing is inserted when the category or snippet is not found.
        /// </summary>
        public static String GenerateCodeLibrary(ThisAddIn addin, XwordData xdata, List<String> selection)
        {
            var category = selection[1];
            var element = selection[2];
            List<Object> snippets = xdata.GetData("html_snippets");

            foreach (var node in snippets)
            {
                if ((node as JArray)[0].ToString() == category)
                {
                    foreach (var sub_node in ((node as JArray)[1] as JArray))
                    {
                        if ((sub_node as JArray)[0].ToString() == element)
                        {
                            var html = (sub_node as JArray)[1];

                            HTMLClipboard.InsertHTML(addin, html.ToString());
                            break;
                        }
                    }
                    break;
                }
            }

            return String.Empty;
        }

        // Utils
        public static String GenerateClientSingle(bool before)
        {
            // Called with true for the opening tag of text kept only when there is no partner, and
            // with false for the closing tag.
            return before ? $"<:if not $partner:> " : " <:end:> ";

        }

        public static String GenerateClientPartner(bool before)
        {
            // Same pairing as GenerateClientSingle, but the enclosed text is kept only when a
            // partner exists.
            return before ? $"<:if $partner:> " : " <:end:> ";
        }

        /// <summary>
        /// With before true, opens a loop over the entity's addresses and emits a street line and a
        /// suburb, state and postcode line. With false, it only closes the loop. For example,
        /// "Partner" with type "home" gives " &lt;:for item in
        /// $partner.address.filter('type=home'):&gt;" and then the two lines. "Preferred", the
        /// value GetAddressTypes adds for itself, filters on preferred=True instead.
        /// </summary>
        public static String GenerateAddress(String entity, String addressType, bool before)
        {
            var entityString = GetEntity(entity);

            if (addressType == "Preferred")
            {
                return before ? $" <:for item in {entityString}address.filter('preferred=True'):>\r\n <:=item.street:>\r\n <:=item.suburb:> <:=item.state:> <:=item.postcode:>\r\n" : $" <:end:> ";
            }
            else
            {
                return before ? $" <:for item in {entityString}address.filter('type={addressType}'):>{Environment.NewLine} <:=item.street:>{Environment.NewLine} <:=item.suburb:> <:=item.state:> <:=item.postcode:>{Environment.NewLine}" : $" <:end:> ";
            }
        }
    }
}
