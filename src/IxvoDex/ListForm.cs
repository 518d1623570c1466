/*
 * Builds a list template from a JSON row description: the element name is at index 0 and the
 * fields are at index 3, and each field has its element at 0, its label at 2 and pairs of value
 * and label at 3. The constructor puts every field label into the display order list, the filter
 * field combo box and the sort field combo box, and it seeds _filters with "No Filter" for each
 * label. The user moves labels between the unused list and the display order list, reorders them,
 * picks sort fields and sets a filter value per field. GenerateOutput maps those labels back to
 * element names and inserts the template text after the add-in's current selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using log4net;

namespace IxvoDex
{
	public class ListForm : Form
	{
		/// <summary>
		/// Maps each field label to the label of its chosen filter value, and "No Filter" marks an
		/// unfiltered field. The handlers and GenerateOutput read it with the indexer, so every
		/// label must first have been added through AddItem.
		/// </summary>
		private Dictionary<string, string> _filters = new Dictionary<string, string>();

		private JArray _row = null;

		private System.ComponentModel.IContainer components = null;
		private Button displayOrderRemoveButton;
		private Button displayOrderMoveDownButton;
		private Button displayOrderMoveUpButton;
		private ListBox displayOrderListBox;
		private Label label2;
		private Button unusedAddButton;
		private ListBox unusedListBox;
		private Label label1;
		private ComboBox valueComboBox;
		private ComboBox fieldComboBox;
		private ListBox filterElementsListBox;
		private Label label3;
		private Button sortOrderRemoveButton;
		private ListBox sortOrderListBox;
		private Label label4;
		private ComboBox sortFieldComboBox;
		private Button sortOrderAddButton;
		private Button okButton;

		public ListForm(object row)
		{
			InitializeComponent();

			_row = row as JArray;

			// Clear runs before the fields are added, so every list starts empty, and the unused
			// list stays empty until labels are removed from the display order.
			Clear();

			foreach (JArray field in _row[3] as JArray)
			{
				AddItem(field[2].ToString());	// label
			}

			// Setting index 0 raises fieldComboBox_SelectedIndexChanged. That handler fills the
			// value combo box and selects the stored "No Filter", so _filters must already hold
			// every label at this point.
			if (fieldComboBox.Items.Count > 0)
			{
				fieldComboBox.SelectedIndex = 0;
			}

			if (sortFieldComboBox.Items.Count > 0)
			{
				sortFieldComboBox.SelectedIndex = 0;
			}
		}

		private void Clear()
		{
			unusedListBox.Items.Clear();
			displayOrderListBox.Items.Clear();
			sortOrderListBox.Items.Clear();
			filterElementsListBox.Items.Clear();
			fieldComboBox.Items.Clear();
			valueComboBox.Items.Clear();
			sortFieldComboBox.Items.Clear();

			_filters = new Dictionary<string, string>();
		}

		private void AddItem(string item)
		{
			displayOrderListBox.Items.Add(item);
			fieldComboBox.Items.Add(item);
			sortFieldComboBox.Items.Add(item);

			// Fields with the same label share one filter entry, while the combo boxes still get
			// one item per field.
			if (!_filters.ContainsKey(item))
			{
				_filters.Add(item, "No Filter");
			}
		}

		private void unusedAddButton_Click(object sender, EventArgs e)
		{
			int index = unusedListBox.SelectedIndex;

			if (index == -1)
			{
				return;
			}

			string item = unusedListBox.Items[index].ToString();
			unusedListBox.Items.RemoveAt(index);

			displayOrderListBox.Items.Add(item);
		}

		// move the selected item in a listbox up or down and sets
		// the new position as selected
		private void move(ListBox lbox, bool up)
		{
			// In a multi-select list box SelectedIndex is the lowest selected index, so only that
			// item moves.
			int index = lbox.SelectedIndex;

			if (index == -1)
			{
				return;
			}

			string item = lbox.Items[index].ToString();
			lbox.Items.RemoveAt(index);

			if (up)
			{
				// Moving up from index 0 reinserts the item at 0, so it stays in place.
				lbox.Items.Insert(Math.Max(0, index - 1), item);
			}
			else
			{
				// After the removal the list is one item shorter, so the clamp keeps the last item
				// at the end. With three items and index 2, the count is 2 and the item goes back
				// to index 2.
				lbox.Items.Insert(Math.Min(lbox.Items.Count, index + 1), item);
			}

			lbox.SelectedItem = item;
		}

		private void displayOrderMoveUpButton_Click(object sender, EventArgs e)
		{
			move(displayOrderListBox, true);
		}

		private void displayOrderMoveDownButton_Click(object sender, EventArgs e)
		{
			move(displayOrderListBox, false);
		}

		private void displayOrderRemoveButton_Click(object sender, EventArgs e)
		{
			// Only the lowest selected item goes back to the unused list, even when several items
			// are selected.
			int index = displayOrderListBox.SelectedIndex;

			if (index == -1)
			{
				return;
			}

			string item = displayOrderListBox.Items[index].ToString();
			displayOrderListBox.Items.RemoveAt(index);

			unusedListBox.Items.Add(item);
		}

		private void sortOrderAddButton_Click(object sender, EventArgs e)
		{
			string item = sortFieldComboBox.SelectedItem.ToString();

			// A field that is already in the sort order is not added a second time.
			if (sortOrderListBox.Items.Contains(item))
			{
				return;
			}

			sortOrderListBox.Items.Add(item);
		}

		private void sortOrderRemoveButton_Click(object sender, EventArgs e)
		{
			if (sortOrderListBox.SelectedIndex == -1)
			{
				return;
			}

			sortOrderListBox.Items.Remove(sortOrderListBox.SelectedItem);
		}

		private void fieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			string s = fieldComboBox.SelectedItem.ToString();
			string last = _filters[s];

			valueComboBox.Items.Clear();
			valueComboBox.Items.Add("No Filter");

			// The combo box index reaches into _row[3] directly, which works because AddItem added
			// the fields in _row[3] order.
			foreach (JArray field in (_row[3] as JArray)[fieldComboBox.SelectedIndex][3] as JArray)
			{
				valueComboBox.Items.Add(field[1].Value<string>());
			}
			
			// Selecting the stored label restores the field's earlier choice. It also raises
			// valueComboBox_SelectedIndexChanged, which writes that same label back.
			valueComboBox.SelectedItem = last;
		}

		private void valueComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			_filters[fieldComboBox.SelectedItem.ToString()] = valueComboBox.SelectedItem.ToString();

			// The criteria list is rebuilt in field order, with one "label == value label" line
			// for each filtered field.
			filterElementsListBox.Items.Clear();

			foreach (JArray row in _row[3] as JArray)
			{
				string filter = _filters[row[2].Value<string>()];

				if (filter == null || filter == "No Filter")
				{
					continue;
				}

				filterElementsListBox.Items.Add(row[2].Value<string>() + " == " + filter);
			}
		}

		public void GenerateOutput(ThisAddIn addin, XwordData xdata, List<string> selection)
		{
			// The for-line takes the entity and the element with no separator, then the filters,
			// then the sorts. For example, entity E, element lines and a sort on name with no
			// filters give "<:for item in Elines.sort('name'):> ".
			string entity = ZenrorioElement.GetEntity(selection[0]);

			string result = "<:for item in " + entity + _row[0].Value<string>();	// element

			string filter = "";

			foreach (JArray row in _row[3] as JArray)
			{
				string valueLabel = _filters[row[2].Value<string>()];

				if (valueLabel == null || valueLabel == "No Filter")
				{
					continue;
				}

				// Change the label to the corresponding value
				string value = valueLabel;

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

			// Sort clauses follow the order of the sort list, and a label that matches no field
			// adds nothing.
			foreach (object item in sortOrderListBox.Items)
			{
				string label = item.ToString();

				foreach (JArray row in _row[3] as JArray)
				{
					if (row[2].Value<string>() == label)
					{
						result = result + ".sort('" + row[0].Value<string>() + "')";	// element
						break;
					}
				}
			}

			result = result + ":> " + Environment.NewLine;

			// Each displayed field becomes one "<:=item.element:> " placeholder, in display-list
			// order, on the line after the for-line.
			foreach (object item in displayOrderListBox.Items)
			{
				string label = item.ToString();

				foreach (JArray row in _row[3] as JArray)
				{
					if (row[2].Value<string>() == label)
					{
						result = result + "<:=item." + row[0].Value<string>() + ":> ";	// element
						break;
					}
				}
			}

			// The end tag goes on its own line after the placeholders, and the whole block is
			// inserted after the current selection of addin.Application.
			addin.Application.Selection.InsertAfter(result + Environment.NewLine + "<:end:> ");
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
			this.displayOrderRemoveButton = new System.Windows.Forms.Button();
			this.displayOrderMoveDownButton = new System.Windows.Forms.Button();
			this.displayOrderMoveUpButton = new System.Windows.Forms.Button();
			this.displayOrderListBox = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.unusedAddButton = new System.Windows.Forms.Button();
			this.unusedListBox = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.valueComboBox = new System.Windows.Forms.ComboBox();
			this.fieldComboBox = new System.Windows.Forms.ComboBox();
			this.filterElementsListBox = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.sortOrderRemoveButton = new System.Windows.Forms.Button();
			this.sortOrderListBox = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.sortFieldComboBox = new System.Windows.Forms.ComboBox();
			this.sortOrderAddButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// displayOrderRemoveButton
			// 
			this.displayOrderRemoveButton.Location = new System.Drawing.Point(158, 257);
			this.displayOrderRemoveButton.Name = "displayOrderRemoveButton";
			this.displayOrderRemoveButton.Size = new System.Drawing.Size(75, 25);
			this.displayOrderRemoveButton.TabIndex = 7;
			this.displayOrderRemoveButton.Text = "Remove";
			this.displayOrderRemoveButton.UseVisualStyleBackColor = true;
			this.displayOrderRemoveButton.Click += new System.EventHandler(this.displayOrderRemoveButton_Click);
			// 
			// displayOrderMoveDownButton
			// 
			this.displayOrderMoveDownButton.Location = new System.Drawing.Point(158, 226);
			this.displayOrderMoveDownButton.Name = "displayOrderMoveDownButton";
			this.displayOrderMoveDownButton.Size = new System.Drawing.Size(75, 25);
			this.displayOrderMoveDownButton.TabIndex = 6;
			this.displayOrderMoveDownButton.Text = "Move Down";
			this.displayOrderMoveDownButton.UseVisualStyleBackColor = true;
			this.displayOrderMoveDownButton.Click += new System.EventHandler(this.displayOrderMoveDownButton_Click);
			// 
			// displayOrderMoveUpButton
			// 
			this.displayOrderMoveUpButton.Location = new System.Drawing.Point(158, 195);
			this.displayOrderMoveUpButton.Name = "displayOrderMoveUpButton";
			this.displayOrderMoveUpButton.Size = new System.Drawing.Size(75, 25);
			this.displayOrderMoveUpButton.TabIndex = 5;
			this.displayOrderMoveUpButton.Text = "Move Up";
			this.displayOrderMoveUpButton.UseVisualStyleBackColor = true;
			this.displayOrderMoveUpButton.Click += new System.EventHandler(this.displayOrderMoveUpButton_Click);
			// 
			// displayOrderListBox
			// 
			this.displayOrderListBox.FormattingEnabled = true;
			this.displayOrderListBox.Location = new System.Drawing.Point(137, 29);
			this.displayOrderListBox.Name = "displayOrderListBox";
			this.displayOrderListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.displayOrderListBox.Size = new System.Drawing.Size(115, 160);
			this.displayOrderListBox.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(137, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Display Order";
			// 
			// unusedAddButton
			// 
			this.unusedAddButton.Location = new System.Drawing.Point(37, 195);
			this.unusedAddButton.Name = "unusedAddButton";
			this.unusedAddButton.Size = new System.Drawing.Size(75, 25);
			this.unusedAddButton.TabIndex = 2;
			this.unusedAddButton.Text = "Add";
			this.unusedAddButton.UseVisualStyleBackColor = true;
			this.unusedAddButton.Click += new System.EventHandler(this.unusedAddButton_Click);
			// 
			// unusedListBox
			// 
			this.unusedListBox.FormattingEnabled = true;
			this.unusedListBox.Location = new System.Drawing.Point(16, 29);
			this.unusedListBox.Name = "unusedListBox";
			this.unusedListBox.Size = new System.Drawing.Size(115, 160);
			this.unusedListBox.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Unused";
			// 
			// valueComboBox
			// 
			this.valueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.valueComboBox.FormattingEnabled = true;
			this.valueComboBox.Location = new System.Drawing.Point(258, 222);
			this.valueComboBox.Name = "valueComboBox";
			this.valueComboBox.Size = new System.Drawing.Size(186, 21);
			this.valueComboBox.TabIndex = 11;
			this.valueComboBox.SelectedIndexChanged += new System.EventHandler(this.valueComboBox_SelectedIndexChanged);
			// 
			// fieldComboBox
			// 
			this.fieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fieldComboBox.FormattingEnabled = true;
			this.fieldComboBox.Location = new System.Drawing.Point(258, 195);
			this.fieldComboBox.Name = "fieldComboBox";
			this.fieldComboBox.Size = new System.Drawing.Size(186, 21);
			this.fieldComboBox.TabIndex = 10;
			this.fieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);
			// 
			// filterElementsListBox
			// 
			this.filterElementsListBox.FormattingEnabled = true;
			this.filterElementsListBox.Location = new System.Drawing.Point(258, 29);
			this.filterElementsListBox.Name = "filterElementsListBox";
			this.filterElementsListBox.Size = new System.Drawing.Size(186, 160);
			this.filterElementsListBox.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(255, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Filter Criteria";
			// 
			// sortOrderRemoveButton
			// 
			this.sortOrderRemoveButton.Location = new System.Drawing.Point(506, 257);
			this.sortOrderRemoveButton.Name = "sortOrderRemoveButton";
			this.sortOrderRemoveButton.Size = new System.Drawing.Size(75, 25);
			this.sortOrderRemoveButton.TabIndex = 16;
			this.sortOrderRemoveButton.Text = "Remove";
			this.sortOrderRemoveButton.UseVisualStyleBackColor = true;
			this.sortOrderRemoveButton.Click += new System.EventHandler(this.sortOrderRemoveButton_Click);
			// 
			// sortOrderListBox
			// 
			this.sortOrderListBox.FormattingEnabled = true;
			this.sortOrderListBox.Location = new System.Drawing.Point(450, 29);
			this.sortOrderListBox.Name = "sortOrderListBox";
			this.sortOrderListBox.Size = new System.Drawing.Size(186, 160);
			this.sortOrderListBox.TabIndex = 13;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(450, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Sort Order";
			// 
			// sortFieldComboBox
			// 
			this.sortFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sortFieldComboBox.FormattingEnabled = true;
			this.sortFieldComboBox.Location = new System.Drawing.Point(450, 195);
			this.sortFieldComboBox.Name = "sortFieldComboBox";
			this.sortFieldComboBox.Size = new System.Drawing.Size(186, 21);
			this.sortFieldComboBox.TabIndex = 14;
			// 
			// sortOrderAddButton
			// 
			this.sortOrderAddButton.Location = new System.Drawing.Point(506, 226);
			this.sortOrderAddButton.Name = "sortOrderAddButton";
			this.sortOrderAddButton.Size = new System.Drawing.Size(75, 25);
			this.sortOrderAddButton.TabIndex = 15;
			this.sortOrderAddButton.Text = "Add";
			this.sortOrderAddButton.UseVisualStyleBackColor = true;
			this.sortOrderAddButton.Click += new System.EventHandler(this.sortOrderAddButton_Click);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(260, 324);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(133, 38);
			this.okButton.TabIndex = 17;
			this.okButton.Text = "Done";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// ListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(651, 378);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.sortOrderAddButton);
			this.Controls.Add(this.sortFieldComboBox);
			this.Controls.Add(this.sortOrderRemoveButton);
			this.Controls.Add(this.sortOrderListBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.valueComboBox);
			this.Controls.Add(this.fieldComboBox);
			this.Controls.Add(this.filterElementsListBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.displayOrderRemoveButton);
			this.Controls.Add(this.displayOrderMoveDownButton);
			this.Controls.Add(this.displayOrderMoveUpButton);
			this.Controls.Add(this.displayOrderListBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.unusedAddButton);
			this.Controls.Add(this.unusedListBox);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select List Contents";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
