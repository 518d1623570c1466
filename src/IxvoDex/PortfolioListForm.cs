/*
 * Lets the user choose entities and configured reports, then builds a portfolio template from them
 * and writes it into the document. Report definitions come from _xdata under one of two keys
 * picked by the isAegis flag: each category is a JArray of name and report array, and each report
 * a JArray whose [1] is its name. Chosen reports live in _reports, kept index-aligned with
 * reportListBox by every button handler. GetOutput is public and separate from the OK button,
 * which only closes the dialog with DialogResult.OK; it crosses each chosen entity with each
 * chosen report, in displayed order.
 */
namespace IxvoDex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Newtonsoft.Json.Linq;

    public partial class PortfolioListForm : Form
    {
        private bool _isAegis;
        /// <summary>
        /// Each inner list holds category at [0], report name at [1] and settings at [2] to [16],
        /// read by position in GetOutput, where [9] must be a bool; entry i belongs to
        /// reportListBox item i.
        /// </summary>
        private List<List<object>> _reports = new List<List<object>>();
        private XwordData _xdata;
        private string _portfolio_data_key;
        private ThisAddIn _addin;

        /// <summary>
        /// selection must hold at least three entries; [1] and [2] name the category and report to
        /// preselect.
        /// </summary>
        public PortfolioListForm(ThisAddIn addin, XwordData xdata, List<string> selection, bool isAegis)
        {
            this.InitializeComponent();

            this._addin = addin;
            this._isAegis = isAegis;
            this._xdata = xdata;
            this._portfolio_data_key = isAegis ? "aegis_reports" : "portfolio_reports";

            this.availableListBox.Items.AddRange(new string[] { "Client", "Partner", "Joint", "List of Companies", "List of Superfunds", "List of Trusts" });

            foreach (var item in xdata.GetData(this._portfolio_data_key))
            {
                this.categoriesComboBox.Items.Add((item as JArray)[0].ToString());
            }

            if (this.categoriesComboBox.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which rebuilds the report list.
                this.categoriesComboBox.SelectedIndex = 0;
            }

            // With no categories this still runs and leaves reportsComboBox empty; otherwise it
            // repeats the rebuild the event already did.
            this.BuildReportList();

            // The category must be set before the report: a changed category raises
            // SelectedIndexChanged, which clears and refills reportsComboBox and would drop a
            // report chosen earlier.
            this.categoriesComboBox.SelectedItem = selection[1];
            this.reportsComboBox.SelectedItem = selection[2];
        }

        /// <summary>
        /// Fills reportsComboBox from the first category whose name matches the selection. Later
        /// duplicates are ignored, and an unmatched name or no category leaves the list empty.
        /// </summary>
        public void BuildReportList()
        {
            string category = this.categoriesComboBox.SelectedItem?.ToString();
            this.reportsComboBox.Items.Clear();
            foreach (var item in this._xdata.GetData(this._portfolio_data_key))
            {
                if ((item as JArray)[0].ToString() == category)
                {
                    foreach (var report in (item as JArray)[1] as JArray)
                    {
                        this.reportsComboBox.Items.Add((report as JArray)[1].ToString());
                    }

                    break;
                }
            }
            // Preselecting the first report lets Add work without the user touching that combo
            // box.
            if (this.reportsComboBox.Items.Count > 0)
            {
                this.reportsComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Entities are taken in chosenListBox order and, for each, every chosen report is rendered
        /// once. With Client then Partner chosen and reports R1, R2, the text is R1 and R2 for
        /// $client, then "&lt;:if $partner:&gt;", R1 and R2 for $partner, then "&lt;:end:&gt;",
        /// each report followed by two line breaks.
        /// </summary>
        public void GetOutput(ThisAddIn addin)
        {
            string output = string.Empty;

            string entity = string.Empty;
            string entity_if_code = string.Empty;
            string entity_end_if = string.Empty;
            string flag = string.Empty;

            foreach (string entry in this.chosenListBox.Items)
            {
                entity_if_code = string.Empty;
                entity_end_if = string.Empty;
                // Wrapper and flag are reset for each entity, so only Joint carries "JX".
                flag = "CX";

                switch (entry)
                {
                    case "Client":
                        entity = "$client";
                        break;
                    case "Partner":
                        entity_if_code = "<:if $partner:>" + Environment.NewLine;
                        entity_end_if = "<:end:>" + Environment.NewLine;
                        entity = "$partner";
                        break;
                    // Joint renders the client as entity with flag "JX", guarded by the same
                    // partner test as Partner.
                    case "Joint":
                        entity_if_code = "<:if $partner:>" + Environment.NewLine;
                        entity_end_if = "<:end:>" + Environment.NewLine; ;
                        entity = "$client";
                        flag = "JX";
                        break;
                    // List entries wrap the reports in a loop, and the loop variable name becomes
                    // the entity.
                    case "List of Companies":
                        entity_if_code = "<:for company in $company:>" + Environment.NewLine;
                        entity_end_if = "<:end:>" + Environment.NewLine;
                        entity = "company";
                        break;
                    case "List of Superfunds":
                        entity_if_code = "<:for superfund in $superfund:>" + Environment.NewLine;
                        entity_end_if = "<:end:>" + Environment.NewLine;
                        entity = "superfund";
                        break;
                    case "List of Trusts":
                        entity_if_code = "<:for trust in $trust:>" + Environment.NewLine;
                        entity_end_if = "<:end:>" + Environment.NewLine;
                        entity = "trust";
                        break;
               }

                output += entity_if_code;

                foreach (List<object> report_list in this._reports)
                {
                    string category = report_list[0].ToString();
                    string report = report_list[1].ToString();

                    JArray reportData = this.GetReportData(category, report);
                    // A report missing from _xdata ends the method before anything is inserted, so
                    // all text built so far is dropped.
                    if (reportData == null)
                    {
                        return;
                    }
                    output += PortfolioBuilder.BuildPortfolioReport(
                        this._isAegis,
                        reportData,
                        entity,
                        flag,
                        report_list[6].ToString(),
                        report_list[7].ToString(),
                        report_list[8].ToString(),
                        report_list[2].ToString(),
                        report_list[3].ToString(),
                        report_list[4].ToString(),
                        report_list[5].ToString(),
                        (bool)report_list[9],
                        report_list[10].ToString(),
                        report_list[11].ToString(),
                        report_list[12].ToString(),
                        report_list[13].ToString(),
                        report_list[14].ToString(),
                        report_list[15].ToString(),
                        report_list[16].ToString());

                    output += Environment.NewLine;
                    output += Environment.NewLine;
                }

                output += entity_end_if;
            }

            // The whole template goes into the document in one insertion after the current
            // selection.
            addin.Application.Selection.InsertAfter(output);
        }

        private void categoriesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BuildReportList();
        }

        /// <summary>
        /// Selected names are copied first because moving items changes the collections being
        /// enumerated; moved items go to the end of the other list.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            var temp = new List<string>();
            foreach (var item in this.availableListBox.SelectedItems)
            {
                temp.Add(item.ToString());
            }

            foreach (var item in temp)
            {
                this.chosenListBox.Items.Add(item);
                this.availableListBox.Items.Remove(item);
            }
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            var temp = new List<string>();
            foreach (var item in this.chosenListBox.SelectedItems)
            {
                temp.Add(item.ToString());
            }

            foreach (var item in temp)
            {
                this.availableListBox.Items.Add(item);
                this.chosenListBox.Items.Remove(item);
            }
        }

        /// <summary>
        /// SelectedItems comes in index order. Tracing [A,B,C,D] with B and D selected: B leaves
        /// index 1 and goes to 0, top becomes 1; D leaves index 3, top becomes 2, giving [B,A,D,C].
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            var temp = new List<string>();
            foreach (var item in this.chosenListBox.SelectedItems)
            {
                temp.Add(item.ToString());
            }

            // Items are moved top-down so a selected block shifts up together; top keeps a block
            // already at the top in place, and what follows it below it.
            int top = 0;
            foreach (var item in temp)
            {
                // Lookup by text relies on the six entity names being distinct.
                int i = this.chosenListBox.FindStringExact(item);
                this.chosenListBox.Items.RemoveAt(i);
                top = Math.Max(top, i - 1);
                this.chosenListBox.Items.Insert(top++, item);
            }
        }

        /// <summary>
        /// Mirror of the upward move, handled bottom-up. Tracing [A,B,C,D] with A and C selected: C
        /// goes from 2 to 3, bottom becomes 2; A leaves 0, bottom becomes 1, giving [B,A,D,C].
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            var temp = new List<string>();
            foreach (var item in this.chosenListBox.SelectedItems)
            {
                temp.Add(item.ToString());
            }
            temp.Reverse();

            // bottom keeps a block already at the bottom in place, and what follows it above it.
            int bottom = this.chosenListBox.Items.Count - 1;
            foreach (var item in temp)
            {
                int i = this.chosenListBox.FindStringExact(item);
                this.chosenListBox.Items.RemoveAt(i);
                bottom = Math.Min(bottom, i + 1);
                this.chosenListBox.Items.Insert(bottom--, item);
            }
        }

        private void addReportButton_Click(object sender, EventArgs e)
        {
            // Either value can be null when nothing is selected; GetReportData then finds no match
            // and EditReport does nothing.
            string category = this.categoriesComboBox.SelectedItem?.ToString();
            string report = this.reportsComboBox.SelectedItem?.ToString();
            this.EditReport(category, report);
        }

        private void reportUpButton_Click(object sender, EventArgs e)
        {
            // Both the list box and _reports are reordered the same way to keep their indexes
            // aligned.
            int index = this.reportListBox.SelectedIndex;
            if (index <= 0)
            {
                // Cannot move up.
                return;
            }

            string temp_s = this.reportListBox.SelectedItem.ToString();
            this.reportListBox.Items.RemoveAt(index);
            this.reportListBox.Items.Insert(index - 1, temp_s);

            List<object> temp_l = this._reports[index];
            this._reports.RemoveAt(index);
            this._reports.Insert(index - 1, temp_l);
        }

        private void reportDownButton_Click(object sender, EventArgs e)
        {
            int index = this.reportListBox.SelectedIndex;
            if (index == -1 || index >= (this.reportListBox.Items.Count - 1))
            {
                // No report selected, or already at the bottom.
                return;
            }

            string temp_s = this.reportListBox.SelectedItem.ToString();
            this.reportListBox.Items.RemoveAt(index);
            this.reportListBox.Items.Insert(index + 1, temp_s);
            
            List<object> temp_l = this._reports[index];
            this._reports.RemoveAt(index);
            this._reports.Insert(index + 1, temp_l);
        }

        private void reportRemoveButton_Click(object sender, EventArgs e)
        {
            int index = this.reportListBox.SelectedIndex;
            if (index == -1)
            {
                // No report selected.
                return;
            }

            this.reportListBox.Items.RemoveAt(index);
            this._reports.RemoveAt(index);
        }

        private void reportEditButton_Click(object sender, EventArgs e)
        {
            int index = this.reportListBox.SelectedIndex;
            if (index == -1)
            {
                // No report selected.
                MessageBox.Show("You must select a report to edit");
                return;
            }

            var report_list = this._reports[index];
            this.EditReport(report_list[0].ToString(), report_list[1].ToString(), index);
        }

        /// <summary>
        /// index of -1 adds a new report; any other index edits that entry of _reports.
        /// </summary>
        private void EditReport(string category, string report, int index=-1)
        {
            JArray report_data = this.GetReportData(category, report);
            if (report_data == null)
            {
                return;
            }

            using (var form = new PortfolioForm(this._addin, this._isAegis, report_data, this._xdata, true, report, true))
            {
                if (index != -1)
                {
                    // Loads the stored settings so the dialog opens with the earlier choices.
                    form.SetData(this._reports[index]);
                }

                // Cancelling leaves _reports and reportListBox unchanged.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // This list is what GetOutput later reads by position.
                var report_list = form.GetReportData(category, report);

                if (index != -1)
                {
                    // Editing replaces the settings in place; the list box text stays as it is,
                    // since category and report name do not change.
                    this._reports.RemoveAt(index);
                    this._reports.Insert(index, report_list);
                }
                else
                {
                    this._reports.Add(report_list);
                    this.reportListBox.Items.Add(report);
                }
            }
        }

        /// <summary>
        /// Only the first category with a matching name is searched, as in BuildReportList; a
        /// missing category or report gives null.
        /// </summary>
        private JArray GetReportData(string category, string report)
        {
            foreach (var item in this._xdata.GetData(this._portfolio_data_key))
            {
                var temp_category = item as JArray;
                if (temp_category[0].ToString() == category)
                {
                    temp_category = temp_category[1] as JArray;
                    foreach (var temp_report in temp_category)
                    {
                        var temp_array = temp_report as JArray;
                        if (temp_array[1].ToString() == report)
                        {
                            return temp_array;
                        }
                    }

                    return null;
                }
            }

            return null;
        }
    }
}
