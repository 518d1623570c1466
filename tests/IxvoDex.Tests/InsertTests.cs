/*
 * Checks what each insert command on the ribbon writes into the document. A test seeds the text,
 * usually calls LoadData, and picks a category, group and element with Choose, or an entity with
 * Pick. It then places the selection and registers with Answer how to fill each dialog before
 * clicking the control that opens it. The assertions compare the whole document text, so where the
 * field lands relative to the selection and the spaces added around it are checked too. NL marks
 * the line breaks inside multi-line inserts, while the document's own paragraph mark stays "\r".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;

namespace IxvoDex.Tests
{
    public class InsertTests
    {
        /// <summary>
        /// Environment.NewLine is "\r\n" on Windows. Expected loop and if blocks are built with it,
        /// not with the "\r" that ends a Word paragraph.
        /// </summary>
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void InsertElementPutsTheFieldAfterTheSelection()
        {
            using (var word = new Word("Name: \r"))
            {
                word.LoadData();
                word.Choose("Partner", "Personal", "First Name");
                // The caret at 6 sits right after "Name: "; the field lands there followed by one
                // space, before the paragraph mark.
                word.Select(6, 6);
                word.Click("insertElement");
                Assert.Equal("Name: <:=$partner.first_name:> \r", word.Text);
            }
        }

        [Fact]
        public void InsertElementOnAListInsertsTheChosenTable()
        {
            using (var word = new Word("Addresses\r"))
            {
                word.LoadData();
                word.Choose("Client", "List", "Address");
                // The selected word "Addresses" is kept, and the table field goes right after it.
                word.Select(0, 9);
                var okEnabled = new List<bool>();
                word.Answer<TableForm>(f =>
                {
                    var available = Word.Get<ListBox>(f, "availableListBox");
                    okEnabled.Add(Word.Get<Button>(f, "okbutton").Enabled);
                    // Adding item 1, then item 0, gives the chosen list [1, 0]. Moving the second
                    // entry up restores [0, 1], which the expected 'type,street' shows to be type
                    // then street.
                    available.SelectedIndex = 1;
                    Word.Get<Button>(f, "addButton").PerformClick();
                    available.SelectedIndex = 0;
                    Word.Get<Button>(f, "addButton").PerformClick();
                    okEnabled.Add(Word.Get<Button>(f, "okbutton").Enabled);
                    Word.Get<ListBox>(f, "chosenListBox").SelectedIndex = 1;
                    Word.Get<Button>(f, "moveUpButton").PerformClick();
                    // The chosen format is appended after the columns as table_format='striped'.
                    Word.Get<ComboBox>(f, "formatComboBox").SelectedItem = "striped";
                    Word.Ok(f);
                });
                word.Click("insertElement");
                Assert.Equal("Addresses<:=$client.address.table('type,street', table_format='striped'):> \r", word.Text);
                // OK stays disabled until a column is chosen.
                Assert.Equal(new[] { false, true }, okEnabled);
            }
        }

        [Fact]
        public void InsertElementOnXToolsWalksDownToALeaf()
        {
            using (var word = new Word("Age: \r"))
            {
                word.LoadData();
                word.Choose("XTools", "Needs Analysis", "Generic/Input");
                word.Select(5, 5);
                var children = new List<string>();
                bool okAtStart = true, okAtLeaf = false;
                word.Answer<XtoolsForm>(f =>
                {
                    var path = Word.Get<ComboBox>(f, "pathComboBox");
                    // The path box first lists the children of the chosen node, Age and Income. OK
                    // stays disabled until adding Age reaches a leaf.
                    children.AddRange(path.Items.Cast<object>().Select(i => i.ToString()));
                    okAtStart = Word.Get<Button>(f, "okbutton").Enabled;
                    path.SelectedItem = "Age";
                    Word.Get<Button>(f, "addPathButton").PerformClick();
                    okAtLeaf = Word.Get<Button>(f, "okbutton").Enabled;
                    Word.Ok(f);
                });
                word.Click("insertElement");
                Assert.Equal(new[] { "Age", "Income" }, children);
                Assert.False(okAtStart);
                Assert.True(okAtLeaf);
                // The chosen path Age closes the quoted redirect string, and %clientid% stays in
                // it as plain text.
                Assert.Equal("Age: <:=$uda('redirect/client %clientid%/Input/Age', View_All=1, Hide_Nulls=1):> \r", word.Text);
            }
        }

        [Fact]
        public void InsertElementOnPortfolioAndAegisValuesInsertsTheReport()
        {
            using (var word = new Word("\r"))
            {
                word.LoadData();
                word.Choose("Portfolio", "Holdings", "Holdings Summary");
                word.Answer<PortfolioForm>(f =>
                {
                    // Partner, Value and Sector become $partner, sort='value' and group='sector'.
                    // The arguments left alone appear as portfolios='CX', date='Today' and
                    // exclude_subfunds='false'.
                    Word.Get<ComboBox>(f, "entityComboBox").SelectedItem = "Partner";
                    Word.Get<ComboBox>(f, "sortComboBox").SelectedItem = "Value";
                    Word.Get<ComboBox>(f, "groupComboBox").SelectedItem = "Sector";
                    Word.Ok(f);
                });
                word.Click("insertElement");
                Assert.Equal("<:=$partner.DoReport.ips.holdings(portfolios='CX', date='Today', exclude_subfunds='false', sort='value', group='sector'):> \r", word.Text);

                // The Aegis Values label is the element (selection[2]), not the category.
                word.App.ActiveDocument.Range().Text = "\r";
                // Clearing the document to a bare paragraph mark and putting the caret at 0 gives
                // each part the same empty start.
                word.Select(0, 0);
                word.Choose("Aegis Values", "Aegis Value", "Aegis Portfolio Value");
                var periodShown = new List<bool>();
                word.Answer<PortfolioForm>(f =>
                {
                    // Joint turns the entity into $client and the portfolios into 'JX'. The avalue
                    // report carries no date, sort or period arguments.
                    Word.Get<ComboBox>(f, "entityComboBox").SelectedItem = "Joint";
                    periodShown.Add(Word.Get<TextBox>(f, "periodTextBox").Visible);
                    Word.Ok(f);
                });
                word.Click("insertElement");
                Assert.Equal("<:=$client.DoReport.aegisv.avalue(portfolios='JX'):> \r", word.Text);

                // Only the fumfee report carries a period, so only its form offers one.
                word.App.ActiveDocument.Range().Text = "\r";
                word.Select(0, 0);
                word.Choose("Portfolio Values", "Funds Under Management Fee", "Value");
                word.Answer<PortfolioForm>(f =>
                {
                    periodShown.Add(Word.Get<TextBox>(f, "periodTextBox").Visible);
                    Word.Get<TextBox>(f, "periodTextBox").Text = "monthly";
                    Word.Ok(f);
                });
                word.Click("insertElement");
                Assert.Equal(new[] { false, true }, periodShown);
                // Only the tail is checked. The period follows the other arguments and, unlike
                // them, is quoted with double quotes.
                Assert.Contains("fumfee(portfolios='CX', date='Today', exclude_subfunds='false', period=\"monthly\"):> ", word.Text);
            }
        }

        [Fact]
        public void InsertElementOnCodeLibraryInsertsTheSnippet()
        {
            using (var word = new Word("Hello\r"))
            {
                word.LoadData();
                word.Choose("Code Library", "Letters", "Greeting");
                // The selected "Hello" is replaced by the snippet, not kept as with the field
                // inserts above.
                word.Select(0, 5);
                word.Click("insertElement");
                Assert.Equal("Dear client,\r", word.Text);
            }
        }

        [Fact]
        public void InsertElementOnAegisToolsInsertsTheRecommendation()
        {
            using (var word = new Word("\r"))
            {
                word.LoadData();
                word.Choose("Aegis Tools", "Recommendation", "Report");
                // The field ends up at the start of the empty document and, unlike the other
                // fields, with no space after it; its arguments use double quotes.
                word.Click("insertElement");
                Assert.Equal("<:=$client.DoReport.aegisrec(\"file\", portfolios=\"CX\"):>\r", word.Text);
            }
        }

        [Fact]
        public void InsertControlElementOnAFieldWrapsTheSelectionInAnIf()
        {
            using (var word = new Word("Hi\r"))
            {
                word.LoadData();
                word.Choose("Client", "Personal", "First Name");
                word.Select(0, 2);
                word.Answer<StringForm>(f =>
                {
                    // Equal plus else builds an if on valueOf('first_name') == 'Jane' around the
                    // selected "Hi", with an empty else branch before <:end:>.
                    Word.Get<CheckBox>(f, "equalCheckBox").Checked = true;
                    Word.Get<TextBox>(f, "equalTextBox").Text = "Jane";
                    Word.Get<CheckBox>(f, "elseCheckBox").Checked = true;
                    Word.Ok(f);
                });
                word.Click("insertControlElement");
                Assert.Equal("<:if $client.valueOf('first_name') == 'Jane' :> Hi<:else:> <:end:> \r", word.Text);
            }
        }

        [Fact]
        public void InsertControlElementOnAListInsertsTheLoop()
        {
            using (var word = new Word("\r"))
            {
                word.LoadData();
                word.Choose("Client", "List", "Assets");
                // Confirming the ListForm unchanged gives a loop over $client.assets. Its fields
                // asset_type, description and amount sit on one line between NL breaks.
                word.Answer<ListForm>(f => Word.Get<Button>(f, "okButton").PerformClick());
                word.Click("insertControlElement");
                Assert.Equal("<:for item in $client.assets:> " + NL + "<:=item.asset_type:> <:=item.description:> <:=item.amount:> "
                    + NL + "<:end:> \r", word.Text);
            }
        }

        [Fact]
        public void InsertControlElementOnXToolsWrapsTheSelectionInAnIf()
        {
            using (var word = new Word("Retired\r"))
            {
                word.LoadData();
                word.Choose("XTools", "Needs Analysis", "Generic/Input");
                word.Select(0, 7);
                word.Answer<XtoolsForm>(f =>
                {
                    Word.Get<ComboBox>(f, "pathComboBox").SelectedItem = "Age";
                    Word.Get<Button>(f, "addPathButton").PerformClick();
                    // The value is compared as text: the uda call's .value is wrapped in str() and
                    // compared with '65'.
                    Word.Get<TextBox>(f, "conditionalValueTextBox").Text = "65";
                    Word.Ok(f);
                });
                word.Click("insertControlElement");
                Assert.Equal("<:if str($uda('redirect/client %clientid%/Input/Age', View_All=1, Hide_Nulls=1).value) == '65':> Retired<:end:> \r", word.Text);
            }
        }

        [Fact]
        public void InsertControlElementOnPortfolioInsertsTheReportsPerEntity()
        {
            using (var word = new Word("\r"))
            {
                word.LoadData();
                word.Choose("Portfolio", "Holdings", "Holdings Summary");
                // Keeps any NullReferenceException from Move Down so that it fails the assertion
                // below rather than escaping the callback.
                Exception moveDown = null;
                word.Answer<PortfolioListForm>(f =>
                {
                    Word.Get<ListBox>(f, "availableListBox").SelectedItem = "Partner";
                    Word.Get<Button>(f, "addButton").PerformClick();
                    // The report added here takes its options from the PortfolioForm answer set up
                    // below before the click, which is where sort='name' comes from.
                    Word.Get<Button>(f, "addReportButton").PerformClick();
                    // Move Down with no report selected does nothing.
                    try
                    {
                        Word.Get<Button>(f, "reportDownButton").PerformClick();
                    }
                    catch (NullReferenceException ex)
                    {
                        moveDown = ex;
                    }
                    Word.Ok(f);
                });
                word.Answer<PortfolioForm>(f =>
                {
                    Word.Get<ComboBox>(f, "sortComboBox").SelectedItem = "Name";
                    Word.Ok(f);
                });
                word.Click("insertControlElement");
                // The chosen entity gets one if block on itself holding its report, with an empty
                // line after the report. The NL after <:end:> comes before the document's own
                // "\r".
                Assert.Equal("<:if $partner:>" + NL
                    + "<:=$partner.DoReport.ips.holdings(portfolios='CX', date='Today', exclude_subfunds='false', sort='name'):> " + NL + NL
                    + "<:end:>" + NL + "\r", word.Text);
                Assert.Null(moveDown);
            }
        }

        [Fact]
        public void SumListIsOfferedOnListsAndInsertsTheSum()
        {
            using (var word = new Word("Total: \r"))
            {
                word.LoadData();
                // SumListEnabled gives the enabled state of the sumList control: false for a plain
                // field, true once a list element is chosen.
                var sumList = new RibbonControl("sumList");
                word.Choose("Client", "Personal", "First Name");
                Assert.False(word.Ribbon.SumListEnabled(sumList));
                word.Choose("Client", "List", "Assets");
                Assert.True(word.Ribbon.SumListEnabled(sumList));

                word.Select(7, 7);
                // Amount, the list's only numeric field, is summed without being picked.
                word.Answer<ListSumForm>(f =>
                {
                    // Shares is written into the filter in lower case as 'asset_type=shares'.
                    Word.Get<ComboBox>(f, "valueComboBox").SelectedItem = "Shares";
                    Word.Get<Button>(f, "okButton").PerformClick();
                });
                word.Click("sumList");
                Assert.Equal("Total: <:=$client.assets.filter('asset_type=shares').sum('amount'):> \r", word.Text);
            }
        }

        [Fact]
        public void ClientSingleAndClientPartnerWrapTheSelection()
        {
            using (var word = new Word("A B\r"))
            {
                // Wrapping puts a space on each side of the selection and one after <:end:>, so "
                // B" ends up with two spaces before B.
                word.Select(0, 1);
                word.Click("clientSingle");
                Assert.Equal("<:if not $partner:> A <:end:>  B\r", word.Text);

                // The first wrap shifted B, so its offset is looked up again in the new text.
                int b = word.Text.IndexOf('B');
                word.Select(b, b + 1);
                word.Click("clientPartner");
                Assert.Equal("<:if not $partner:> A <:end:>  <:if $partner:> B <:end:> \r", word.Text);
            }
        }

        [Fact]
        public void InsertAddressOffersTheDataTypesAndWrapsTheSelection()
        {
            using (var word = new Word("Dear\r"))
            {
                word.LoadData();
                // Pick sets the entity to Partner, which becomes $partner in the address loop.
                word.Pick("entity", "Partner");
                word.Select(0, 4);
                var types = new List<string>();
                word.Answer<AddressForm>(f =>
                {
                    var combo = Word.Get<ComboBox>(f, "addressTypeComboBox");
                    types.AddRange(combo.Items.Cast<object>().Select(i => i.ToString()));
                    // Work is chosen by its index among the offered types and becomes
                    // filter('type=work').
                    combo.SelectedIndex = types.IndexOf("Work");
                    Word.Ok(f);
                });
                word.Click("insertAddress");
                Assert.Equal(new[] { "Home", "Postal", "Work", "Preferred" }, types);
                // The address lines sit inside the loop, each preceded by a space, with NL between
                // them. The selected "Dear" moves to the loop's last line, just before <:end:>.
                Assert.Equal(" <:for item in $partner.address.filter('type=work'):>" + NL + " <:=item.street:>" + NL
                    + " <:=item.suburb:> <:=item.state:> <:=item.postcode:>" + NL + "Dear <:end:> \r", word.Text);
            }
        }
    }
}
