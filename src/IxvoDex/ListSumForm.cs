/*
 * Builds a single sum expression for a list. The user picks a numeric field to sum and optional
 * filter values per field, and GenerateOutput returns the template text instead of inserting it.
 * The constructor reads the row description from xdata.GetRow(selection), using the same layout as
 * the list form (element at index 0, fields at index 3). Every field label goes into the filter
 * combo box, and only numeric fields go into the sum combo box. Filter choices are kept per label
 * in _filters and shown in the criteria list as they change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using log4net;

namespace IxvoDex
{
	class ListSumForm : Form
	{
		private Dictionary<string, string> _filters = new Dictionary<string, string>();

		private XwordData _xdata;
		private string _entity;
		private string _element;
		private JArray _rows = null;

		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private ComboBox sumFieldComboBox;
		private Label label2;
		private ListBox filterElementsListBox;
		private ComboBox fieldComboBox;
		private ComboBox valueComboBox;
		private Button okButton;

		public ListSumForm(XwordData xdata, List<string> selection)
		{
			InitializeComponent();

			_xdata = xdata;

			// The entity comes from the first selection entry and the element from the third.
			_entity = ZenrorioElement.GetEntity(selection[0]);
			_element = selection[2];

			_rows = xdata.GetRow(selection) as JArray;

			foreach (JArray field in _rows[3] as JArray)
			{
				AddItem(field[2]);	// label

				// field[4] holds the type name that IsNumericType checks.
				string fieldType = field[4].ToString();

				if (IsNumericType(fieldType))
				{
					AddSum(field[2]);	// label
				}
			}

			if (fieldComboBox.Items.Count > 0)
			{
				fieldComboBox.SelectedIndex = 0;
			}

			if (sumFieldComboBox.Items.Count > 0)
			{
				sumFieldComboBox.SelectedIndex = 0;
			}
		}

		private bool IsNumericType(string fieldType)
		{
			// The match is exact and case-sensitive, so any other type name counts as non-numeric.
			List<string> numericTypes = new List<string>() { "numeric", "currency", "multicurrency", "integer", "float" };

			return numericTypes.IndexOf(fieldType) != -1;
		}

		private void AddItem(object obj)
		{
			string item = (obj as JToken).Value<string>();

			fieldComboBox.Items.Add(item);

			// Fields with the same label share one filter entry.
			if (!_filters.ContainsKey(item))
			{
				_filters.Add(item, "No Filter");
			}
		}

		private void AddSum(object obj)
		{
			string item = (obj as JToken).Value<string>();

			sumFieldComboBox.Items.Add(item);
		}

		/// <summary>
		/// Sums the chosen field, the first numeric field unless another is picked. Returns an empty
		/// string when no numeric field carries the chosen label, as when the list has none.
		/// </summary>
		public string GenerateOutput()
		{
			// sumFieldComboBox holds only numeric fields, so its indexes do not line up with
			// _rows[3], and the field is found by its label instead.
			string sum = sumFieldComboBox.SelectedItem?.ToString();

			foreach (JArray field in _rows[3] as JArray)
			{
				// find the matching label
				if (field[2].Value<string>() != sum)	// label
				{
					continue;
				}

				string fieldType = field[4].Value<string>();

				if (!IsNumericType(fieldType))
				{
					continue;
				}

				// For example, entity E, element lines and a sum of the field with element amount,
				// with no filters, give "<:=Elines.sum('amount'):> ". Filters go between the
				// element and the sum.
				string result = "<:=" + _entity + _rows[0].Value<string>();

				string filter = "";

				foreach (JArray row in _rows[3] as JArray)
				{
					string valueLabel = _filters[row[2].Value<string>()];

					if (valueLabel == null || valueLabel == "No Filter")
					{
						continue;
					}

					// Change the label to the corresponding value
					string value = valueLabel;

					// If no value pair carries the chosen label, the label itself is used as the
					// value.
					foreach (JArray fv in row[3] as JArray)
					{
						if (fv[1].Value<string>() == valueLabel)
						{
							value = fv[0].Value<string>();	// value
							break;
						}
					}

					filter += ".filter('" + row[0].Value<string>() + "=";	// element
					filter += FormHelper.GetPythonString(value) + "')";
				}

				result += filter;

				foreach (JArray row in _rows[3] as JArray)
				{
					if (row[2].Value<string>() == sum)	// label
					{
						result = result + ".sum('" + row[0].Value<string>() + "')";	// element
						break;
					}
				}

				result += ":> ";

				return result;
			}

			return string.Empty;
		}

		private void fieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			string s = fieldComboBox.SelectedItem.ToString();
			string last = _filters[s];

			valueComboBox.Items.Clear();
			valueComboBox.Items.Add("No Filter");

			// Every field was added to fieldComboBox in _rows[3] order, so its index picks the
			// same field here.
			foreach (JArray field in (_rows[3] as JArray)[fieldComboBox.SelectedIndex][3] as JArray)
			{
				valueComboBox.Items.Add(field[1].Value<string>());
			}

			// Restoring the stored label raises valueComboBox_SelectedIndexChanged, which writes
			// the same label back and rebuilds the criteria list.
			valueComboBox.SelectedItem = last;
		}

		private void valueComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			_filters[fieldComboBox.SelectedItem.ToString()] = valueComboBox.SelectedItem.ToString();

			filterElementsListBox.Items.Clear();

			foreach (JArray row in _rows[3] as JArray)
			{
				// Labels are read in _rows[3] order, so the criteria lines follow field order and
				// not the order in which the filters were chosen.
				string filter = _filters[row[2].Value<string>()];

				if (filter == null || filter == "No Filter")
				{
					continue;
				}

				filterElementsListBox.Items.Add(row[2].Value<string>() + " == " + filter);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.sumFieldComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.filterElementsListBox = new System.Windows.Forms.ListBox();
			this.fieldComboBox = new System.Windows.Forms.ComboBox();
			this.valueComboBox = new System.Windows.Forms.ComboBox();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sum Field";
			// 
			// sumFieldComboBox
			// 
			this.sumFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sumFieldComboBox.FormattingEnabled = true;
			this.sumFieldComboBox.Location = new System.Drawing.Point(6, 25);
			this.sumFieldComboBox.Name = "sumFieldComboBox";
			this.sumFieldComboBox.Size = new System.Drawing.Size(199, 21);
			this.sumFieldComboBox.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(218, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Filter Criteria";
			// 
			// filterElementsListBox
			// 
			this.filterElementsListBox.FormattingEnabled = true;
			this.filterElementsListBox.Location = new System.Drawing.Point(221, 25);
			this.filterElementsListBox.Name = "filterElementsListBox";
			this.filterElementsListBox.Size = new System.Drawing.Size(186, 82);
			this.filterElementsListBox.TabIndex = 3;
			// 
			// fieldComboBox
			// 
			this.fieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fieldComboBox.FormattingEnabled = true;
			this.fieldComboBox.Location = new System.Drawing.Point(221, 113);
			this.fieldComboBox.Name = "fieldComboBox";
			this.fieldComboBox.Size = new System.Drawing.Size(186, 21);
			this.fieldComboBox.TabIndex = 4;
			this.fieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);
			// 
			// valueComboBox
			// 
			this.valueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.valueComboBox.FormattingEnabled = true;
			this.valueComboBox.Location = new System.Drawing.Point(221, 140);
			this.valueComboBox.Name = "valueComboBox";
			this.valueComboBox.Size = new System.Drawing.Size(186, 21);
			this.valueComboBox.TabIndex = 5;
			this.valueComboBox.SelectedIndexChanged += new System.EventHandler(this.valueComboBox_SelectedIndexChanged);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(41, 88);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(133, 38);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "Add Sum List";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// ListSumForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(425, 185);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.valueComboBox);
			this.Controls.Add(this.fieldComboBox);
			this.Controls.Add(this.filterElementsListBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.sumFieldComboBox);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ListSumForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select List Contents";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
