/*
 * Holds one chart's identity and its chart and legend display settings, and turns them into one
 * merge-syntax string keyed by the chart id. The constructor takes the identity from a positional
 * list and sets the defaults: 3.5 cm sizes, a bottom legend, one column, and -1 for numeric
 * options that are not set. GetMergeSyntax reads the current property values, so callers set them
 * before calling it. Two helpers return the legend positions and field alignments that can be
 * chosen.
 */
using System.Collections.Generic;
using System.Globalization;

namespace IxvoDex {
    public class ReportChart {
        //Specfied as "'{id}':{{{chart_options}, {legend_options}}}".
        public ReportChart(List<object> items = null) {
            
            // Items must hold at least four entries, in the order id, name, chart type and field
            // list. A shorter list throws ArgumentOutOfRangeException, and a null among the first
            // three entries throws NullReferenceException on ToString.
            if (items != null) {
                Id = items[0].ToString();
                Name = items[1].ToString();
                ChartType = items[2].ToString();
                // The "as" cast gives null instead of throwing when the fourth entry is not a
                // List<string>.
                AvailableDataFields = items[3] as List<string>;
                
            } else {
                Id = string.Empty;
                Name = string.Empty;
                ChartType = string.Empty;
                AvailableDataFields = null;
            }

            ////Chart options
            CustomLegend = false;
            ChartHeight = 3.5;
            ChartWidth = 3.5;
            ChartFont = "";
            // -1 means "not set": GetMergeSyntax writes a font size or clipping value only when it
            // is above zero.
            ChartFontSize = -1;
            
            ////Legend options
            LegendPosition = "bottom";
            LegendWidth = 3.5;
            LegendColumn = 1;
            
            LegendFont = "";
            LegendFontSize = -1;
            LegendHorizontalClipping = -1;
            LegendVerticalClipping = -1;
            DataFields = null;
            FieldSizes = null;
            FieldTitles = null;
            FieldAlignments = null;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }

        public string ChartType { get; private set; }
        public List<string> AvailableDataFields { get; private set; }

        public bool CustomLegend { get; set; }
        public double ChartHeight { get; set; }
        public double ChartWidth { get; set; }
        public string ChartFont { get; set; }
        public int ChartFontSize { get; set; }

        public string LegendPosition { get; set; }
        public double LegendWidth { get; set; }
        public int LegendColumn { get; set; }
        public string LegendFont { get; set; }
        public int LegendFontSize { get; set; }
        public int LegendHorizontalClipping { get; set; }
        public int LegendVerticalClipping { get; set; }
        public List<string> DataFields { get; set; }
        public List<string> FieldSizes { get; set; }
        public List<string> FieldTitles { get; set; }
        public List<string> FieldAlignments { get; set; }

        public string GetMergeSyntax() {
            string chart_properties = string.Empty;
            // Without a custom legend nothing is written at all, not even the id.
            if (CustomLegend == false) {
                return chart_properties;
            }
            chart_properties = "'custom_legend':1";
            // Sizes take a decimal point whatever the machine's regional settings.
            chart_properties += ", 'width':'" + ChartWidth.ToString(CultureInfo.InvariantCulture) + "cm'";
            chart_properties += ", 'height':'" + ChartHeight.ToString(CultureInfo.InvariantCulture) + "cm'";
            if (ChartFont != "") {
                chart_properties += ", 'font_family':'" + ChartFont + "'";
            }
            if (ChartFontSize > 0 && ChartFontSize != -1) {
                chart_properties += ", 'font_size':" + ChartFontSize.ToString();
            }




            // The position is always written, even when it is not one of the values from
            // GetValidLegendPosition.
            string legend_properties = "'position':'" + LegendPosition + "'";
            
            // A legend width only applies to a side legend, so a width set for "top" or "bottom"
            // is dropped.
            if (LegendWidth > 0 && LegendWidth != -1) {
                if (LegendPosition == "right" || LegendPosition == "left") {
                    legend_properties = legend_properties + ", 'width':'" + LegendWidth.ToString(CultureInfo.InvariantCulture) + "cm'";
                } 
            }
            
            // One column is the default and is left out; a LegendColumn of 3 adds ", 'columns':3".
            if (LegendColumn > 0 && LegendColumn != -1 && LegendColumn != 1) {
                legend_properties = legend_properties + ", 'columns':" + LegendColumn.ToString();
            }            
            
            if (LegendFont != "") {
                legend_properties = legend_properties + ", 'font_family':'" + LegendFont + "'";
            }
            
            if (LegendFontSize > 0 && LegendFontSize != -1) {
                legend_properties = legend_properties + ", 'font_size':" + LegendFontSize.ToString();
            }
            
            if (LegendHorizontalClipping > 0 && LegendHorizontalClipping != -1) {
                legend_properties = legend_properties + ", 'max_chars':" + LegendHorizontalClipping.ToString();
            }
            
            if (LegendVerticalClipping > 0 && LegendVerticalClipping != -1) {
                legend_properties = legend_properties + ", 'rows':" + LegendVerticalClipping.ToString();
            }

            string concat_items = string.Empty;
            
            // Each list is joined with commas into one quoted value, so ["a","b"] gives
            // "'fields':'a,b'". A null list adds nothing, and so does a list whose join is empty,
            // such as a single empty string.
            if (DataFields != null) {
                concat_items = string.Join(",", DataFields.ToArray());
                if (concat_items != "") {
                    legend_properties = legend_properties + ", 'fields':'" + concat_items + "'";
                }
            }

            if (FieldSizes != null) {
                concat_items = string.Join(",", FieldSizes.ToArray());
                if (concat_items != "") {
                    legend_properties = legend_properties + ", 'field_widths':'" + concat_items + "'";
                }
            }
            
            if (FieldTitles != null) {
                concat_items = string.Join(",", FieldTitles.ToArray());
                if (concat_items != "") {
                    legend_properties = legend_properties + ", 'field_titles':'" + concat_items + "'";
                }
            }
            
            if (FieldAlignments != null) {
                concat_items = string.Join(",", FieldAlignments.ToArray());
                if (concat_items != "") {
                    legend_properties = legend_properties + ", 'field_alignments':'" + concat_items + "'";
                }
            }

            legend_properties = "'legend_options':{" + legend_properties + "}";
            // With the defaults, CustomLegend true and Id "c1", this gives
            // "'c1':{'custom_legend':1, 'width':'3.5cm', 'height':'3.5cm',
            // 'legend_options':{'position':'bottom'}}".
            return "'" + Id + "':{" + chart_properties +", " + legend_properties + "}";
        }

        /// <summary>
        /// Each call builds a new list, so a caller can change it without affecting later calls.
        /// </summary>
        public List<string> GetValidLegendPosition() {
            return new List<string>() { "bottom", "left", "right", "top" };
        }
        public List<string> GetValidFieldAlignment() {
            // The empty string is offered as an alignment choice along with the three named ones.
            return new List<string>() { "", "left", "right", "center" };
        }

    }
}
