/*
 * Lets the user walk down a tree of xtool path elements, then writes a template expression for the
 * chosen path into the add-in's current selection. The constructor takes the tool name and root
 * path from the selection list, fills the option lists and calls BuildChildList. BuildChildList
 * asks ZenrorioClient for the children of the current path. The Add and Remove buttons append or
 * trim one segment and rebuild that list. OK is enabled only once the current path has no
 * children. GetOutput then maps the path prefix to an address, appends GetExtraParams and inserts
 * the result as a plain value or as a conditional block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxvoDex
{
    public partial class XtoolsForm : Form
    {
        private string _xtoolName;
        private string _xtoolPath;
        /// <summary>
        /// Starts equal to _xtoolPath, which is not changed after construction, and grows or
        /// shrinks one segment at a time.
        /// </summary>
        private string _currentXtoolPath;
        /// <summary>
        /// When true, GetOutput writes an if/end block that compares the value with
        /// conditionalValueTextBox, except for chart paths.
        /// </summary>
        private bool _control;
        private XwordData _xdata;

        public XtoolsForm(XwordData xdata, List<string> selection, bool control)
        {
            InitializeComponent();
            // The selection must hold at least three entries: index 1 is the tool name and index 2
            // its root path.
            _xtoolName = selection[1];
            _xtoolPath = selection[2];
            _xdata = xdata;

            xtoolTextBox.Text = _xtoolName;
            xpathTextBox.Text = _xtoolPath;
            _currentXtoolPath = _xtoolPath;

            if (_xtoolName != "Needs Analysis")
            {
                domainLabel.Visible = false;
                domainTextBox.Visible = false;
            }

            BuildChildList();

            _control = control;
            if (!control)
            {
                conditionalValueLabel.Visible = false;
                conditionalValueTextBox.Visible = false;
            }

            // Items are the strings "1" to "50". Selecting index 0 below makes "1" the default, so
            // a checked Start or End box always has an item to read.
            for (int i = 1; i <= 50; ++i)
            {
                startComboBox.Items.Add(i.ToString());
                endComboBox.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 10; ++i)
            {
                frequencyComboBox.Items.Add(i.ToString());
            }

            startComboBox.SelectedIndex = 0;
            endComboBox.SelectedIndex = 0;
            frequencyComboBox.SelectedIndex = 0;
        }

        private void BuildChildList()
        {
            pathComboBox.Items.Clear();
            pathComboBox.Items.AddRange(ZenrorioClient.GetXtoolsChildren(_xtoolName, _currentXtoolPath).ToArray());
            if (pathComboBox.Items.Count > 0)
            {
                pathComboBox.SelectedIndex = 0;
            }
            // Disabled at the root, so the path can never be trimmed above where it began.
            removePathButton.Enabled = _currentXtoolPath != _xtoolPath;
            // A leaf is reached when the service returns no children. For example, "Output/Table1"
            // with no children enables OK.
            okbutton.Enabled = pathComboBox.Items.Count == 0;
        }

        private void addPathButton_Click(object sender, EventArgs e)
        {
            // An empty child list leaves SelectedItem null.
            if (pathComboBox.SelectedItem == null || pathComboBox.SelectedItem.ToString() == "")
            {
                return;
            }
            _currentXtoolPath += "/" + pathComboBox.SelectedItem;
            xpathTextBox.Text = _currentXtoolPath;
            BuildChildList();
        }

        private void removePathButton_Click(object sender, EventArgs e)
        {
            // xpathTextBox always mirrors _currentXtoolPath, so this index is valid for both. For
            // example, "Output/Chart/Sales" gives position 12 and trims to "Output/Chart".
            int position = xpathTextBox.Text.LastIndexOf("/");
            if (position == -1)
            {
                return;
            }
            _currentXtoolPath = _currentXtoolPath.Substring(0, position);
            xpathTextBox.Text = _currentXtoolPath;
            BuildChildList();
        }

        private void viewAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            startCheckBox.Enabled = !viewAllCheckBox.Checked;
            startComboBox.Enabled = !viewAllCheckBox.Checked;

            endCheckBox.Enabled = !viewAllCheckBox.Checked;
            endComboBox.Enabled = !viewAllCheckBox.Checked;

            frequencyCheckBox.Enabled = !viewAllCheckBox.Checked;
            frequencyComboBox.Enabled = !viewAllCheckBox.Checked;
        }

        public void GetOutput(ThisAddIn addin)
        {
            string domainSegment = string.Empty;
            string extraParams = GetExtraParams();

            string outputText;

            string inputXtoolPath = "Generic/Input";
            string scenarioParamsXtoolPath = "ScenarioParams";
            string outputXtoolPath = "Output";
            string chartXtoolPath = "Output/Chart";

            // A Needs Analysis domain is its own path segment before the scenario.
            if (_xtoolName == "Needs Analysis" && domainTextBox.Text.Trim() != string.Empty)
            {
                domainSegment = domainTextBox.Text.Trim() + "/";
            }

            // The Substring calls drop the prefix and its slash, so "Output/Table1" becomes
            // "Table1". The chart test must come before the output test because "Output/Chart"
            // also starts with "Output".
            if (_currentXtoolPath.StartsWith(inputXtoolPath))
            {
                outputText = "'redirect/client %clientid%/Input/" +
                    _currentXtoolPath.Substring(inputXtoolPath.Length + 1) + "'" + extraParams;
            }
            else if (_currentXtoolPath.StartsWith(scenarioParamsXtoolPath))
            {
                outputText = "'redirect/client %clientid%/" + _xtoolName + "/" + domainSegment + "scenario %scenario%/" +
                    _currentXtoolPath.Substring(scenarioParamsXtoolPath.Length + 1) + "'" + extraParams;
            }
            else if (_currentXtoolPath.StartsWith(chartXtoolPath))
            {
                outputText = "'xtools/output/client %clientid%/" + _xtoolName + "/scenario %scenario%/Chart/" +
                    _currentXtoolPath.Substring(chartXtoolPath.Length + 1) + "', 'image'" + extraParams;
            }
            else if (_currentXtoolPath.StartsWith(outputXtoolPath))
            {
                outputText = "'xtools/output/client %clientid%/" + _xtoolName + "/scenario %scenario%/" +
                    _currentXtoolPath.Substring(outputXtoolPath.Length + 1) + "'" + extraParams;
            }
            else
            {
                // A path that matches none of the prefixes inserts nothing.
                return;
            }


            // Inserting before and after the current selection wraps the selected content as the
            // body of the conditional block.
            if (_control && !_currentXtoolPath.StartsWith(chartXtoolPath))
            {
                addin.Application.Selection.InsertBefore("<:if str($uda(" + outputText + ").value) == '" +
                    FormHelper.GetPythonString(conditionalValueTextBox.Text) + "':> ");
                addin.Application.Selection.InsertAfter("<:end:> ");
            }
            else
            {
                addin.Application.Selection.InsertAfter("<:=$uda(" + outputText + "):> ");
            }
        }

        /// <summary>
        /// Produces text such as ", View_All=1, Hide_Nulls=2, Start=3", using 2 for checked and 1
        /// for unchecked. Start, End and Frequency appear only when their box is checked. View All
        /// only disables those controls, so a box that is already checked is still read.
        /// </summary>
        private string GetExtraParams()
        {
            string s = string.Empty;

            if (viewAllCheckBox.Checked)
            {
                s += ", View_All=2";
            }
            else
            {
                s += ", View_All=1";
            }

            if (hideNullsCheckBox.Checked)
            {
                s += ", Hide_Nulls=2";
            }
            else
            {
                s += ", Hide_Nulls=1";
            }

            if (startCheckBox.Checked)
            {
                s += ", Start=" + startComboBox.SelectedItem;
            }

            if (endCheckBox.Checked)
            {
                s += ", End=" + endComboBox.SelectedItem;
            }

            if (frequencyCheckBox.Checked)
            {
                s += ", Frequency=" + frequencyComboBox.SelectedItem;
            }

            return s;
        }
    }
}
