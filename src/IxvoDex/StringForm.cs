/*
 * Shows a dialog of six optional string tests plus an else option, and turns the checked tests
 * into a conditional tag wrapped around the current Word selection. Each condition checkbox
 * enables its own text box and then re-evaluates whether OK may be pressed. GenerateOutput passes
 * the tests in a fixed order to FormHelper.BuildStringCondition, which shares the needsAnd flag
 * and the growing text between calls. It then inserts the opening tag before the selection and the
 * else and end tags after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxvoDex
{
    public partial class StringForm : Form
    {
        public StringForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each of the six handlers follows this pattern: a text box is editable only while its
        /// test is checked, and then the OK state is refreshed.
        /// </summary>
        private void equalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            equalTextBox.Enabled = equalCheckBox.Checked;
            checkOKButton();
        }
        private void notEqualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            notEqualTextBox.Enabled = notEqualCheckBox.Checked;
            checkOKButton();
        }
        private void beginCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            beginsTextBox.Enabled = beginsCheckBox.Checked;
            checkOKButton();
        }
        private void endsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            endsTextBox.Enabled = endsCheckBox.Checked;
            checkOKButton();
        }
        private void containsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            containsTextBox.Enabled = containsCheckBox.Checked;
            checkOKButton();
        }
        private void notContainsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            notContainsTextBox.Enabled = notContainsCheckBox.Checked;
            checkOKButton();
        }
        /// <summary>
        /// OK is enabled while at least one of the six tests is checked; the else checkbox on its
        /// own does not count.
        /// </summary>
        private void checkOKButton()
        {
            okbutton.Enabled = equalCheckBox.Checked || notEqualCheckBox.Checked
                || beginsCheckBox.Checked || endsCheckBox.Checked
                || containsCheckBox.Checked || notContainsCheckBox.Checked;
        }
        /// <summary>
        /// needsAnd and text are passed by reference, so each call sees what earlier calls added.
        /// The pieces around each value, such as ".find('" with "') &gt;= 0 ", form the expression
        /// for that test.
        /// </summary>
        public void GenerateOutput(ThisAddIn addin, XwordData xdata, List<string> selection)
        {
            bool needsAnd = false;
            string text = "<:if ";
            if (!FormHelper.BuildStringCondition(addin, xdata, selection, ref needsAnd, ref text,
                    equalCheckBox.Checked, GetText(equalTextBox), equalTextBox.Text,
                    " == '", "' "))
            {
                // If the helper reports failure for any test, the method returns and nothing is
                // inserted into the document.
                return;
            }
            if (!FormHelper.BuildStringCondition(addin, xdata, selection, ref needsAnd, ref text,
                    notEqualCheckBox.Checked, GetText(notEqualTextBox), notEqualTextBox.Text,
                    " != '", "' "))
            {
                return;
            }
            if (!FormHelper.BuildStringCondition(addin, xdata, selection, ref needsAnd, ref text,
                    beginsCheckBox.Checked, GetText(beginsTextBox), beginsTextBox.Text,
                    ".startswith('", "') "))
            {
                return;
            }
            if (!FormHelper.BuildStringCondition(addin, xdata, selection, ref needsAnd, ref text,
                    endsCheckBox.Checked, GetText(endsTextBox), endsTextBox.Text,
                    ".endswith('", "') "))
            {
                return;
            }
            if (!FormHelper.BuildStringCondition(addin, xdata, selection, ref needsAnd, ref text,
                    containsCheckBox.Checked, GetText(containsTextBox), containsTextBox.Text,
                    ".find('", "') >= 0 "))
            {
                return;
            }
            if (!FormHelper.BuildStringCondition(addin, xdata, selection, ref needsAnd, ref text,
                    notContainsCheckBox.Checked, GetText(notContainsTextBox), notContainsTextBox.Text,
                    ".find('", "') < 0 "))
            {
                return;
            }
            // Put the result in Word
            addin.Application.Selection.InsertBefore(text + ":> ");
            // The else marker is added after the selection before the end marker is, so the
            // selected content stays in the if branch.
            if (elseCheckBox.Checked)
            {
                addin.Application.Selection.InsertAfter("<:else:> ");
            }
            addin.Application.Selection.InsertAfter("<:end:> ");
        }
        /// <summary>
        /// Each test passes both the raw Text and this converted form; the conversion itself is
        /// done by FormHelper.GetPythonString.
        /// </summary>
        private string GetText(TextBox tb)
        {
            return FormHelper.GetPythonString(tb.Text);
        }
    }
}
