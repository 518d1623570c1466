// Stand-in for Word (the host that loads the add-in): opens the text file named on the command line
// as the active document, starts the add-in, shows its ribbon above the document and calls the
// ribbon's callbacks by reflection, as Office does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal class HostForm : Form, IRibbonUI
    {
        // Indexed by Word's WdColorIndex value; 0 (wdAuto) is no highlight.
        private static readonly Color[] Highlights =
        {
            Color.Empty, Color.Black, Color.Blue, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Yellow,
            Color.White, Color.Navy, Color.Teal, Color.Green, Color.Purple, Color.Maroon, Color.Olive, Color.Gray, Color.Silver,
        };
        private readonly Word.Application _word;
        private readonly FlowLayoutPanel _ribbonPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly RichTextBox _box = new RichTextBox { Dock = DockStyle.Fill, HideSelection = false };
        private readonly ToolStripStatusLabel _status = new ToolStripStatusLabel();
        private readonly List<Control> _controls = new List<Control>();    // each Tag is the control's XML element
        private readonly HashSet<string> _pending = new HashSet<string>();  // invalidated ids, locked
        private bool _refreshQueued;
        private object _ribbon;
        private bool _rendering;
        private bool _filling;
        private string _lastText;
        private int _lastStart, _lastEnd;

        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var wordApp = new Word.Application(args.Length > 0 ? File.ReadAllText(args[0]) : string.Empty);
            // The form comes first, so the add-in finds a WindowsFormsSynchronizationContext.
            var form = new HostForm(wordApp, args.Length > 0 ? Path.GetFileName(args[0]) : "Document1");
            var addin = new IxvoDex.ThisAddIn(wordApp);
            addin.OnStartup();
            var ribbon = addin.GetRibbon();
            form.LoadRibbon(ribbon, ribbon.GetCustomUI("Microsoft.Word.Document"));
            form.FormClosing += (sender, e) => addin.OnShutdown();
            Application.Run(form);
        }

        public HostForm(Word.Application word, string fileName)
        {
            _word = word;
            Text = "Word (stand-in) - " + fileName;
            Size = new Size(1100, 650);
            _box.SelectionChanged += (sender, e) => SelectionToWord();
            _box.TextChanged += (sender, e) => TextToWord();
            Controls.AddRange(new Control[] { _box, _ribbonPanel, new StatusStrip { Items = { _status } } });
            Shown += (sender, e) => RefreshPending();
            // The add-in also edits the document from other threads and posted callbacks.
            var timer = new Timer { Interval = 500 };
            timer.Tick += (sender, e) => RenderDocument(onlyIfChanged: true);
            timer.Start();
        }

        /// <summary>Shows the ribbon XML's buttons and drop-downs in document order.</summary>
        public void LoadRibbon(object ribbon, string xml)
        {
            _ribbon = ribbon;
            XElement root = XDocument.Parse(xml).Root;
            FlowLayoutPanel group = _ribbonPanel;
            // Only group, button and dropDown elements become controls here. Other ribbon
            // elements, such as toggle buttons or menus, are passed over, whereas Office draws
            // every one of them.
            foreach (XElement element in root.Descendants())
            {
                string label = (string)element.Attribute("label");
                var control = new RibbonControl((string)element.Attribute("id"));
                string onAction = (string)element.Attribute("onAction");
                if (element.Name.LocalName == "group")
                {
                    group = new FlowLayoutPanel { AutoSize = true, WrapContents = false, BorderStyle = BorderStyle.FixedSingle };
                    group.Controls.Add(new Label { Text = label, AutoSize = true, ForeColor = Color.Gray, Margin = new Padding(3, 8, 3, 0) });
                    _ribbonPanel.Controls.Add(group);
                }
                else if (element.Name.LocalName == "button")
                {
                    var button = new Button { Text = label ?? control.Id, AutoSize = true, Tag = element };
                    string image = (string)element.Attribute("image");
                    if (image != null && Call((string)root.Attribute("loadImage"), image) is Image bitmap)
                    {
                        button.Image = new Bitmap(bitmap, 16, 16);
                        button.ImageAlign = ContentAlignment.MiddleLeft;
                        button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    }
                    button.Click += (sender, e) => Act(onAction, control);
                    group.Controls.Add(button);
                    _controls.Add(button);
                }
                else if (element.Name.LocalName == "dropDown")
                {
                    group.Controls.Add(new Label { Text = label, AutoSize = true, Margin = new Padding(6, 8, 0, 0) });
                    var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 130, Tag = element };
                    combo.SelectedIndexChanged += (sender, e) =>
                    {
                        if (!_filling && combo.SelectedIndex >= 0)
                        {
                            // The selected id passed here is made up as "item" plus the index.
                            // Office instead passes the chosen item's own id, from its item
                            // element or from getItemID, which this host never calls.
                            Act(onAction, control, "item" + combo.SelectedIndex, combo.SelectedIndex);
                        }
                    };
                    group.Controls.Add(combo);
                    _controls.Add(combo);
                }
            }
            Call((string)root.Attribute("onLoad"), this);
            lock (_pending)
            {
                // Office asks every control's callbacks once when the ribbon first shows.
                _pending.UnionWith(_controls.Select(c => Attr(c, "id")));
            }
        }

        /// <summary>Any thread may call this. Ids pile up until one refresh on the window's thread takes them all.</summary>
        public void InvalidateControl(string ControlID)
        {
            lock (_pending)
            {
                _pending.Add(ControlID);
                // A refresh already on its way, or the Shown handler, will take the id.
                if (_refreshQueued || !IsHandleCreated || IsDisposed) return;
                _refreshQueued = true;
            }
            BeginInvoke(new Action(RefreshPending));
        }

        /// <summary>Asks each invalidated control's callbacks once, in ribbon order, then shows the document.</summary>
        private void RefreshPending()
        {
            HashSet<string> ids;
            lock (_pending)
            {
                ids = new HashSet<string>(_pending);
                _pending.Clear();
                _refreshQueued = false;
            }
            foreach (Control target in _controls.Where(c => ids.Contains(Attr(c, "id"))))
            {
                var control = new RibbonControl(Attr(target, "id"));
                if (target is ComboBox combo)
                {
                    _filling = true;
                    combo.Items.Clear();
                    // Only getItemCount, getItemLabel and getSelectedItemIndex are called. Other
                    // drop-down callbacks that Office supports, such as getItemID, getItemImage or
                    // getSelectedItemID, are never called.
                    int count = Call(Attr(target, "getItemCount"), control) is int n ? n : 0;
                    for (int i = 0; i < count; i++) combo.Items.Add(Call(Attr(target, "getItemLabel"), control, i) ?? string.Empty);
                    int selected = Call(Attr(target, "getSelectedItemIndex"), control) is int s ? s : -1;
                    combo.SelectedIndex = selected >= 0 && selected < count ? selected : -1;
                    _filling = false;
                }
                else if (Attr(target, "label") == null && Attr(target, "getLabel") != null)
                {
                    target.Text = Call(Attr(target, "getLabel"), control) as string ?? string.Empty;
                }
                string getEnabled = Attr(target, "getEnabled");
                target.Enabled = getEnabled == null || !(Call(getEnabled, control) is bool enabled) || enabled;
            }
            RenderDocument();
        }

        private static string Attr(Control target, string name) => (string)((XElement)target.Tag).Attribute(name);

        /// <summary>Calls a ribbon callback by name; its failure is reported, never thrown.</summary>
        private object Call(string method, params object[] args)
        {
            try
            {
                return method == null ? null : _ribbon.GetType().GetMethod(method).Invoke(_ribbon, args);
            }
            catch (Exception ex)
            {
                Report(method + " failed: " + ((ex as TargetInvocationException)?.InnerException ?? ex));
            }
            return null;
        }

        private void Act(string method, params object[] args)
        {
            Report(method + "(" + string.Join(", ", args.Select(a => a is IRibbonControl c ? c.Id : a)) + ")");
            Call(method, args);
            RenderDocument();
        }

        private void Report(string message)
        {
            Console.WriteLine(message);
            _status.Text = message.Split('\n')[0];
        }

        /// <summary>Shows the document's text, highlights and selection; "\r" shows as "\n", so positions match Word's.</summary>
        private void RenderDocument(bool onlyIfChanged = false)
        {
            try
            {
                Word.Document doc = _word.ActiveDocument;
                string text = doc.Range().Text;
                if (onlyIfChanged && text == _lastText && _word.Selection.Start == _lastStart && _word.Selection.End == _lastEnd) return;
                _rendering = true;
                _lastText = text;
                _lastStart = _word.Selection.Start;
                _lastEnd = _word.Selection.End;
                string shown = (_lastText.EndsWith("\r") ? _lastText.Substring(0, _lastText.Length - 1) : _lastText).Replace('\r', '\n');
                _box.Text = shown;
                for (int i = 0, j; i < shown.Length; i = j)
                {
                    Word.WdColorIndex colour = doc.Range(i, i + 1).HighlightColorIndex;
                    for (j = i + 1; j < shown.Length && doc.Range(j, j + 1).HighlightColorIndex == colour; j++) { }
                    if (colour > Word.WdColorIndex.wdAuto && (int)colour < Highlights.Length)
                    {
                        // Mono's RichTextBox does not draw SelectionBackColor, so the highlight becomes
                        // the text colour, darkened when it would be hard to read on white.
                        Color c = Highlights[(int)colour];
                        _box.Select(i, j - i);
                        _box.SelectionColor = c.R * 0.299 + c.G * 0.587 + c.B * 0.114 > 140 ? ControlPaint.Dark(c, 0.3f) : c;
                    }
                }
                int start = Math.Max(0, Math.Min(_lastStart, shown.Length));
                _box.Select(start, Math.Max(start, Math.Min(_lastEnd, shown.Length)) - start);
            }
            catch (Exception ex)
            {
                Report("Cannot show the document: " + ex.Message);
            }
            _rendering = false;
        }

        private void SelectionToWord()
        {
            if (!_rendering)
            {
                _word.Selection.Start = _lastStart = _box.SelectionStart;
                _word.Selection.End = _lastEnd = _box.SelectionStart + _box.SelectionLength;
            }
        }

        /// <summary>Puts the user's edit into the document by replacing only the middle that differs.</summary>
        private void TextToWord()
        {
            if (!_rendering)
            {
                Word.Document doc = _word.ActiveDocument;
                string newText = _box.Text.Replace("\r\n", "\n").Replace('\n', '\r') + "\r";
                string oldText = doc.Range().Text;
                int min = Math.Min(newText.Length, oldText.Length), prefix = 0, suffix = 0;
                while (prefix < min && newText[prefix] == oldText[prefix]) prefix++;
                while (suffix < min - prefix && newText[newText.Length - 1 - suffix] == oldText[oldText.Length - 1 - suffix]) suffix++;
                doc.Range(prefix, oldText.Length - suffix).Text = newText.Substring(prefix, newText.Length - suffix - prefix);
                _lastText = doc.Range().Text;
                SelectionToWord();
            }
        }
    }
}
