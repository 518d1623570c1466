/*
 * Checks the merge-syntax text the add-in builds: portfolio value and report tags from a JSON row,
 * escaping for Python string literals, conversion of day/month/year dates, chart legend options,
 * and the if and for tags the string and list forms insert. The form tests open a test document,
 * load site data, set the forms' private controls through Word.Get and call GenerateOutput. They
 * then compare the whole document text, so any extra space or newline fails them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IxvoDex.Tests
{
    public class MergeSyntaxTests
    {
        /// <summary>
        /// Fixes the entity variable to "$client" and the portfolio to "CX". The empty defaults
        /// stand for options the caller leaves unset, and excluded is passed on as the text "False"
        /// or "True".
        /// </summary>
        private static string Value(bool isAegis, string data, string dateChoice, string start = "", string end = "",
            bool endVariable = false, string period = "", string excluded = "False")
        {
            return PortfolioBuilder.BuildPortfolioValueReport(isAegis, JArray.Parse(data), "$client", "CX", dateChoice, start, end,
                endVariable, period, excluded);
        }

        [Fact]
        public void PortfolioDatesFollowTheReportsDateMode()
        {
            // The row's third item is the date mode. With "none", no date argument is written even
            // though a start date is given.
            Assert.Equal("<:=$client.DoReport.aegisv.avalue(portfolios='CX'):> ", Value(true, "['avalue', 'A', 'none']", "Other", "5/3/2021"));
            // In "single" mode a named choice such as "Last Month End" is quoted as it is.
            Assert.Equal("<:=$client.DoReport.aegisv.value(portfolios='CX', date='Last Month End'):> ",
                Value(true, "['value', 'V', 'single']", "Last Month End"));
            // "Other" in single mode uses only the start date, turned from 5/3/2021
            // (day/month/year) into 20210305. The end date is ignored.
            Assert.Equal("<:=$client.DoReport.aegisv.value(portfolios='CX', date='20210305'):> ",
                Value(true, "['value', 'V', 'single']", "Other", "5/3/2021", "30/6/2021"));
            // Range mode joins the converted start and end with a hyphen: 1/7/2020 and 30/6/2021
            // give 20200701-20210630.
            Assert.Equal("<:=$client.DoReport.aegisv.value(portfolios='CX', date='20200701-20210630'):> ",
                Value(true, "['value', 'V', 'range']", "Other", "1/7/2020", "30/6/2021"));
        }

        [Fact]
        public void PortfolioValueOptionsApplyOnlyWhereTheyBelong()
        {
            // Exclusions only outside Aegis; the end date as a variable; the period only for fumfee.
            Assert.Equal("<:=$client.DoReport.ipsv.fumfee(portfolios='CX', date='Today', exclude_subfunds='true', end_date='%EndDate%', period=\"monthly\"):> ",
                Value(false, "['fumfee', 'F', 'range']", "Today", "", "EndDate", true, "monthly", "True"));
            // With endVariable false and a non-fumfee report, the end and the period add nothing.
            // Outside Aegis an unticked exclusion is still written, as 'false'.
            Assert.Equal("<:=$client.DoReport.ipsv.value(portfolios='CX', date='Today', exclude_subfunds='false'):> ",
                Value(false, "['value', 'V', 'single']", "Today", "", "EndDate", false, "monthly"));
            // The same fumfee row under Aegis uses the aegisv prefix and writes neither the
            // exclusion nor the period.
            Assert.Equal("<:=$client.DoReport.aegisv.fumfee(portfolios='CX', date='Today'):> ",
                Value(true, "['fumfee', 'F', 'range']", "Today"));
        }

        [Fact]
        public void PortfolioReportMapsSortAndGroupLabelsToValues()
        {
            // Item four maps sort labels to values and item five maps group labels to values. The
            // apostrophe in "va'lue" comes out escaped as \x27.
            var data = JArray.Parse("['holdings', 'H', 'single', [['Name', 'name'], ['Value', 'va\\'lue']], [['Sector', 'sector']]]");
            // The six trailing option values are passed as "3", "1", "2", "4", "5", "6" but come
            // out as fees='1', taxes='2', marketdate='3', so the argument order differs from the
            // order they are written in.
            Assert.Equal("<:=$partner.DoReport.ips.holdings(portfolios='JX', date='Today', exclude_subfunds='false', sort='va\\x27lue', group='sector', "
                + "table_format='striped', fees='1', taxes='2', marketdate='3', enhanced_cash='4', irr='5', dominate_asset='6'):> ",
                PortfolioBuilder.BuildPortfolioReport(false, data, "$partner", "JX", "Today", "", "", "Value", "Sector", "striped", "False",
                    false, "3", "1", "2", "4", "5", "6", ""));
            // A label not in the map, and empty options, add nothing.
            Assert.Equal("<:=$client.DoReport.aegisx.holdings(portfolios='CX', date='Today'):> ",
                PortfolioBuilder.BuildPortfolioReport(true, data, "$client", "CX", "Today", "", "", "value", "", "", "False",
                    false, "", "", "", "", "", "", ""));
        }

        [Fact]
        public void PythonStringsEscapeQuotesAndDropUnprintables()
        {
            // Double quote, single quote, backslash, < and > each become \x plus two hex digits of
            // the character code, while letters pass through.
            Assert.Equal("a\\x22b\\x27c\\x5cd\\x3ce\\x3ef", FormHelper.GetPythonString("a\"b'c\\d<e>f"));
            // Tab, CR, LF and é are removed, and the plain space stays, giving "x y".
            Assert.Equal("x y", FormHelper.GetPythonString("x\t \r\ny\u00e9"));
        }

        [Fact]
        public void DatesBecomeYearMonthDayNumbers()
        {
            // The input is day/month/year with optional leading zeros, and the output is always an
            // eight-digit yyyyMMdd: 5/3/2021 and 05/03/2021 both give 20210305.
            Assert.Equal("20210305", FormHelper.GetDateString("5/3/2021"));
            Assert.Equal("20211215", FormHelper.GetDateString("15/12/2021"));
            Assert.Equal("20210305", FormHelper.GetDateString("05/03/2021"));
            // Null, empty, another date format, a missing part, day 32 or 0, month 13 or 0,
            // non-numbers and an oversized year all give an empty string rather than an exception.
            foreach (var invalid in new[] { null, "", "2021-03-05", "5/3", "32/1/2021", "0/1/2021", "1/13/2021", "1/0/2021", "a/b/c", "1/1/99999999" })
            {
                Assert.Equal("", FormHelper.GetDateString(invalid));
            }
        }

        [Fact]
        public void ChartOptionsNeedACustomLegend()
        {
            // The list holds id, label, chart type and a null fourth item. Only the id "c1" shows
            // up in the syntax.
            var chart = new ReportChart(new List<object> { "c1", "Chart", "pie", null });
            // Without a custom legend the chart adds nothing to the merge syntax.
            Assert.Equal("", chart.GetMergeSyntax());

            chart.CustomLegend = true;
            // The defaults are a 3.5cm square chart and a legend at the bottom.
            Assert.Equal("'c1':{'custom_legend':1, 'width':'3.5cm', 'height':'3.5cm', 'legend_options':{'position':'bottom'}}",
                chart.GetMergeSyntax());

            chart.LegendPosition = "right";
            chart.LegendWidth = 2.5;
            chart.LegendColumn = 2;
            chart.DataFields = new List<string> { "name", "value" };
            // Sizes keep a decimal point under regional settings with a decimal comma.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Columns are written as a bare integer, and the data fields are joined with a
                // comma and no space.
                Assert.Equal("'c1':{'custom_legend':1, 'width':'3.5cm', 'height':'3.5cm', "
                    + "'legend_options':{'position':'right', 'width':'2.5cm', 'columns':2, 'fields':'name,value'}}", chart.GetMergeSyntax());
            }
            finally
            {
                // Restored in finally so that a failed assert does not leave the German culture on
                // this thread for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void StringConditionsAreJoinedWithAndOrNothingIsInserted()
        {
            using (var word = new Word("Hi\r"))
            {
                word.LoadData();
                var xdata = Word.Get<XwordData>(word.Ribbon, "_xwordData");
                var selection = new List<string> { "Client", "Personal", "First Name" };
                // Selects the two characters "Hi", which the if/end tags then wrap.
                word.Select(0, 2);
                using (var form = new StringForm())
                {
                    Word.Get<CheckBox>(form, "equalCheckBox").Checked = true;
                    Word.Get<TextBox>(form, "equalTextBox").Text = "Jane";
                    Word.Get<CheckBox>(form, "endsCheckBox").Checked = true;
                    Word.Get<TextBox>(form, "endsTextBox").Text = "ne";
                    Word.Get<CheckBox>(form, "notContainsCheckBox").Checked = true;
                    Word.Get<TextBox>(form, "notContainsTextBox").Text = "x";
                    // Each ticked check box adds one condition on the selected field, and
                    // GenerateOutput joins them with "and".
                    form.GenerateOutput(word.AddIn, xdata, selection);
                }
                // Equals becomes ==, ends-with becomes endswith(), and does-not-contain becomes
                // find() < 0. A space follows each tag, and the paragraph mark stays outside the
                // block.
                Assert.Equal("<:if $client.valueOf('first_name') == 'Jane' and $client.valueOf('first_name').endswith('ne') "
                    + "and $client.valueOf('first_name').find('x') < 0 :> Hi<:end:> \r", word.Text);

                string before = word.Text;
                using (var form = new StringForm())
                {
                    Word.Get<CheckBox>(form, "equalCheckBox").Checked = true;
                    Word.Get<TextBox>(form, "equalTextBox").Text = "Jane";
                    Word.Get<CheckBox>(form, "beginsCheckBox").Checked = true;
                    Word.Get<TextBox>(form, "beginsTextBox").Text = "\u00e9";
                    // A begins-with value of é is rejected, which blocks the whole insertion.
                    form.GenerateOutput(word.AddIn, xdata, selection);
                }
                // The document is unchanged, and the message names the rejected value.
                Assert.Equal(before, word.Text);
                Assert.Contains("\u00e9 is not valid.", word.Messages);
            }
        }

        [Fact]
        public void ListLoopsCarryFiltersSortsAndDisplayOrder()
        {
            using (var word = new Word("\r"))
            {
                word.LoadData();
                var xdata = Word.Get<XwordData>(word.Ribbon, "_xwordData");
                var selection = new List<string> { "Partner", "List", "Assets" };
                // The form is built from the JSON row for Partner/List/Assets, which lists the
                // fields it offers.
                using (var form = new ListForm(xdata.GetRow(selection)))
                {
                    form.Show();    // buttons click only when visible
                    Word.Get<ComboBox>(form, "fieldComboBox").SelectedItem = "Asset Type";
                    // The label "Asset Type" and value "Shares" come out as
                    // filter('asset_type=shares'): the label is mapped to its field name and the
                    // value is written in lower case.
                    Word.Get<ComboBox>(form, "valueComboBox").SelectedItem = "Shares";

                    var sortField = Word.Get<ComboBox>(form, "sortFieldComboBox");
                    var addSort = Word.Get<Button>(form, "sortOrderAddButton");
                    sortField.SelectedItem = "Amount";
                    addSort.PerformClick();
                    // Adding Amount twice still yields a single sort('amount').
                    addSort.PerformClick();
                    sortField.SelectedItem = "Description";
                    addSort.PerformClick();

                    var display = Word.Get<ListBox>(form, "displayOrderListBox");
                    display.SelectedIndex = 0;
                    Word.Get<Button>(form, "displayOrderRemoveButton").PerformClick();
                    display.ClearSelected();
                    display.SelectedItem = "Amount";
                    // After the first display field is removed and Amount is moved up, Amount
                    // comes before Description in the output.
                    Word.Get<Button>(form, "displayOrderMoveUpButton").PerformClick();

                    form.GenerateOutput(word.AddIn, xdata, selection);
                }
                // Lines inside the loop end in Environment.NewLine, while the document's own
                // paragraph mark stays "\r".
                string nl = Environment.NewLine;
                Assert.Equal("<:for item in $partner.assets.filter('asset_type=shares').sort('amount').sort('description'):> " + nl
                    + "<:=item.amount:> <:=item.description:> " + nl + "<:end:> \r", word.Text);
            }
        }
    }
}
