using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

namespace IxvoDex
{
    public partial class PortfolioForm : Form
    {
        private bool _isAegis;
        private JArray _data;
        private bool _fullReport;
        /// <summary>
        /// data[2]: "none", "single", or anything else for a date range.
        /// </summary>
        private string _dateMode;

        /// <summary>
        /// In list mode the entity choice is hidden because PortfolioListForm chooses the
        /// entities. A full report shows the sort, group, format and option boxes; a value report
        /// of the fumfee category, the only one that carries a period, shows the period box.
        /// </summary>
        public PortfolioForm(ThisAddIn addin, bool isAegis, JArray data, XwordData xdata, bool listMode, string reportName, bool fullReport)
        {
            this.InitializeComponent();

            this._isAegis = isAegis;
            this._data = data;
            this._fullReport = fullReport;
            this._dateMode = data[2].ToString();

            this.Text = "Portfolio Report - " + data[1].ToString();

            this.entityComboBox.Items.AddRange(new string[] { "Client", "Partner", "Joint" });
            this.entityComboBox.SelectedIndex = 0;

            this.dateComboBox.Items.AddRange(new string[] { "Today", "Last Month End", "Last Quarter End", "Last Financial Year End", "Other" });
            this.dateComboBox.SelectedIndex = 0;

            if (fullReport)
            {
                this.sortComboBox.Items.Add(string.Empty);
                foreach (var item in data[3] as JArray)
                {
                    this.sortComboBox.Items.Add((item as JArray)[0].ToString());
                }
                this.sortComboBox.SelectedIndex = 0;

                this.groupComboBox.Items.Add(string.Empty);
                foreach (var item in data[4] as JArray)
                {
                    this.groupComboBox.Items.Add((item as JArray)[0].ToString());
                }
                this.groupComboBox.SelectedIndex = 0;

                this.formatComboBox.Items.Add(string.Empty);
                List<object> tableFormats = xdata.GetData("table_formats");
                if (tableFormats != null)
                {
                    foreach (var item in tableFormats)
                    {
                        this.formatComboBox.Items.Add(item.ToString());
                    }
                }
                this.formatComboBox.SelectedIndex = 0;
            }

            // Shows only the rows that apply and stacks them without gaps.
            bool hasDates = this._dateMode != "none";
            int top = this.entityComboBox.Top;
            top = this.PlaceRow(top, !listMode, this.entityLabel, this.entityComboBox);
            top = this.PlaceRow(top, hasDates, this.dateLabel, this.dateComboBox);
            top = this.PlaceRow(top, hasDates, this.startDateLabel, this.startDateTextBox);
            top = this.PlaceRow(top, true, this.endDateLabel, this.endDateTextBox);
            top = this.PlaceRow(top, true, this.endDateVariableCheckBox);
            top = this.PlaceRow(top, !isAegis, this.excludeSubfundsCheckBox);
            top = this.PlaceRow(top, !fullReport && data[0].ToString() == "fumfee", this.periodLabel, this.periodTextBox);
            top = this.PlaceRow(top, fullReport, this.sortLabel, this.sortComboBox);
            top = this.PlaceRow(top, fullReport, this.groupLabel, this.groupComboBox);
            top = this.PlaceRow(top, fullReport, this.formatLabel, this.formatComboBox);
            top = this.PlaceRow(top, fullReport, this.reportBasisLabel, this.reportBasisTextBox);
            top = this.PlaceRow(top, fullReport, this.feesLabel, this.feesTextBox);
            top = this.PlaceRow(top, fullReport, this.taxesLabel, this.taxesTextBox);
            top = this.PlaceRow(top, fullReport, this.enhancedCashLabel, this.enhancedCashTextBox);
            top = this.PlaceRow(top, fullReport, this.irrLabel, this.irrTextBox);
            top = this.PlaceRow(top, fullReport, this.assetClassLabel, this.assetClassTextBox);
            this.okbutton.Top = top + 8;
            this.cancelbutton.Top = top + 8;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.okbutton.Bottom + 12);

            this.UpdateDateControls();
        }

        /// <summary>
        /// Builds the report tag and inserts it after the selection; single mode only.
        /// </summary>
        public void GetOutputData(ThisAddIn addin)
        {
            // Mapped as PortfolioListForm.GetOutput maps the entities.
            string entity = "$client";
            string portfolio = "CX";
            switch (GetComboText(this.entityComboBox))
            {
                case "Partner":
                    entity = "$partner";
                    break;
                case "Joint":
                    portfolio = "JX";
                    break;
            }

            string subfundExcluded = this.excludeSubfundsCheckBox.Checked.ToString();
            string text;
            if (this._fullReport)
            {
                text = PortfolioBuilder.BuildPortfolioReport(
                    this._isAegis,
                    this._data,
                    entity,
                    portfolio,
                    GetComboText(this.dateComboBox),
                    this.startDateTextBox.Text,
                    this.endDateTextBox.Text,
                    GetComboText(this.sortComboBox),
                    GetComboText(this.groupComboBox),
                    GetComboText(this.formatComboBox),
                    subfundExcluded,
                    this.endDateVariableCheckBox.Checked,
                    this.reportBasisTextBox.Text,
                    this.feesTextBox.Text,
                    this.taxesTextBox.Text,
                    this.enhancedCashTextBox.Text,
                    this.irrTextBox.Text,
                    this.assetClassTextBox.Text,
                    string.Empty);
            }
            else
            {
                text = PortfolioBuilder.BuildPortfolioValueReport(
                    this._isAegis,
                    this._data,
                    entity,
                    portfolio,
                    GetComboText(this.dateComboBox),
                    this.startDateTextBox.Text,
                    this.endDateTextBox.Text,
                    this.endDateVariableCheckBox.Checked,
                    this.periodTextBox.Text,
                    subfundExcluded);
            }

            addin.Application.Selection.InsertAfter(text);
        }

        /// <summary>
        /// Returns the 17-slot list read by PortfolioListForm.GetOutput: category, report, sort,
        /// group, format, subfund excluded, date choice, start date, end date, end date variable
        /// (a boxed bool), report basis, fees, taxes, enhanced cash, IRR, asset class and chart.
        /// </summary>
        public List<object> GetReportData(string category, string report)
        {
            return new List<object>
            {
                category,
                report,
                GetComboText(this.sortComboBox),
                GetComboText(this.groupComboBox),
                GetComboText(this.formatComboBox),
                this.excludeSubfundsCheckBox.Checked.ToString(),
                GetComboText(this.dateComboBox),
                this.startDateTextBox.Text,
                this.endDateTextBox.Text,
                this.endDateVariableCheckBox.Checked,
                this.reportBasisTextBox.Text,
                this.feesTextBox.Text,
                this.taxesTextBox.Text,
                this.enhancedCashTextBox.Text,
                this.irrTextBox.Text,
                this.assetClassTextBox.Text,
                string.Empty,
            };
        }

        /// <summary>
        /// Fills the controls from a list in the GetReportData layout. A stored combo value that
        /// is no longer offered leaves that combo unchanged.
        /// </summary>
        public void SetData(List<object> reportData)
        {
            this.sortComboBox.SelectedItem = reportData[2].ToString();
            this.groupComboBox.SelectedItem = reportData[3].ToString();
            this.formatComboBox.SelectedItem = reportData[4].ToString();
            this.excludeSubfundsCheckBox.Checked = reportData[5].ToString() == "True";
            this.dateComboBox.SelectedItem = reportData[6].ToString();
            this.startDateTextBox.Text = reportData[7].ToString();
            this.endDateTextBox.Text = reportData[8].ToString();
            this.endDateVariableCheckBox.Checked = (bool)reportData[9];
            this.reportBasisTextBox.Text = reportData[10].ToString();
            this.feesTextBox.Text = reportData[11].ToString();
            this.taxesTextBox.Text = reportData[12].ToString();
            this.enhancedCashTextBox.Text = reportData[13].ToString();
            this.irrTextBox.Text = reportData[14].ToString();
            this.assetClassTextBox.Text = reportData[15].ToString();
        }

        private static string GetComboText(ComboBox comboBox)
        {
            return comboBox.SelectedItem == null ? string.Empty : comboBox.SelectedItem.ToString();
        }

        /// <summary>
        /// Shows or hides one row of controls at top; returns the top of the next row.
        /// </summary>
        private int PlaceRow(int top, bool show, params Control[] controls)
        {
            foreach (var control in controls)
            {
                // Labels sit 3 pixels lower to line up with the text in their input box.
                control.Visible = show;
                control.Top = control is Label ? top + 3 : top;
            }

            return show ? top + 27 : top;
        }

        /// <summary>
        /// The typed dates are used only with "Other"; the end date only in a range mode, or as
        /// the variable name when the end date is a variable.
        /// </summary>
        private void UpdateDateControls()
        {
            bool other = this._dateMode != "none" && GetComboText(this.dateComboBox) == "Other";
            this.startDateTextBox.Enabled = other;
            this.endDateTextBox.Enabled = (other && this._dateMode != "single") || this.endDateVariableCheckBox.Checked;
        }

        private void dateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateDateControls();
        }

        private void endDateVariableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateDateControls();
        }
    }
}
