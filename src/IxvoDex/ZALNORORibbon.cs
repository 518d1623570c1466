/*
 * Ribbon callbacks for a Word add-in. Office calls GetCustomUI for the ribbon XML, hands over the
 * IRibbonUI through HomeRibbon_Load, then calls the get callbacks to draw the controls and
 * OnAction or OnComboAction when the user clicks. The combo selection state in
 * _comboSelectedIndex, the loaded _xwordData and the chosen client are shared by the insert
 * actions and by the enabled and label callbacks. The debug-template path moves between two
 * contexts. UI work (message form, dialogs, opening the result) is posted to the Windows Forms
 * context. Parsing and merging are posted to a plain SynchronizationContext, and each step posts
 * the next.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;

namespace IxvoDex
{
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    using System.Runtime.InteropServices;
    using System.Threading;

    using Microsoft.Office.Core;
    using Microsoft.Office.Tools.Ribbon;

    using Word = Microsoft.Office.Interop.Word;

    using drawing = System.Drawing;

    using System.Windows.Forms;


    /// <summary>
    /// Office finds ribbon callbacks by name through COM, so the class and its public callback
    /// methods have to be COM-visible for the XML's onAction and get attributes to bind.
    /// </summary>
    [ComVisible(true)]
    public class ZALNORORibbon : Microsoft.Office.Core.IRibbonExtensibility
    {
        /// <summary>
        /// Set only in HomeRibbon_Load. Until then it is null, so doRefreshControl throws inside
        /// its try and only logs a warning.
        /// </summary>
        private Microsoft.Office.Core.IRibbonUI homeribbon;

        /// <summary>
        /// Replaced by a fresh empty instance in ReloadData, so HasData reads false until the new
        /// load finishes.
        /// </summary>
        private XwordData _xwordData = new XwordData();

        private ThisAddIn _addin;          
     

        /// <summary>
        /// Maps a combo control id to its selected index. A missing key counts as index 0, because
        /// combo_getSelectedIndex adds it with 0 the next time Office asks.
        /// </summary>
        private Dictionary<String, int> _comboSelectedIndex = new Dictionary<string, int>();        

        
        /// <summary>
        /// Zero means no client chosen. DebugTemplate and GetClientLabel test for 0, and doMerge
        /// passes the value to ZenrorioClient.Merge.
        /// </summary>
        private int SelectedClient;
     

        private string SelectedClientName = string.Empty;

        /// <summary>
        /// Set by doParseTemplate on the worker side and read later by doMerge, so the merge uses
        /// the bytes from the most recent parse.
        /// </summary>
        private byte[] _templatebyte;

        /// <summary>
        /// Kept for the life of the ribbon, so a later debug run opens VariablesForm with the
        /// values entered last time.
        /// </summary>
        private Dictionary<string, string> _variables = new Dictionary<string, string>();   // key is variable name and value is the variable value
        /// <summary>
        /// The base SynchronizationContext.Post queues the callback on the thread pool, so
        /// doParseTemplate and doMerge run off the UI thread.
        /// </summary>
        private SynchronizationContext _context = new SynchronizationContext();
        /// <summary>
        /// Created while the ribbon is constructed, so Post marshals callbacks back to that
        /// thread's message loop. That thread is where forms and message boxes are shown.
        /// </summary>
        private WindowsFormsSynchronizationContext _windowscontext = new WindowsFormsSynchronizationContext();
        /// <summary>
        /// One form is reused for every progress message. ShowMessage changes its text, and each
        /// failure or finish path closes it.
        /// </summary>
        private MessageForm _msg = new MessageForm("");


        //////////For Debug Template
        private string _templateText = string.Empty;

        

        public ZALNORORibbon(ThisAddIn addin)
        {
            _addin = addin;
        }
        #region Private Methods
        /// <summary>
        /// Asks Office to call the control's get callbacks again. Errors are logged and swallowed,
        /// so a refresh before the ribbon loads does no harm.
        /// </summary>
        private void doRefreshControl(String control_name)
        {
            try
            {
                homeribbon.InvalidateControl(control_name);
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Warn("Error in refresh controls", ex);
            }
        }

        /// <summary>
        /// Invalidates every data-bound control so it redraws from the current _xwordData. Seven
        /// 100 ms sleeps block the calling thread for about 700 ms in total. The last three
        /// controls are refreshed without a pause. Also passed to XwordData.Reload as the loaded
        /// callback.
        /// </summary>
        public void ReloadComboLists()
        {
            doRefreshControl("entity");
            System.Threading.Thread.Sleep(100);
            doRefreshControl("category");
            System.Threading.Thread.Sleep(100);
            doRefreshControl("element");
            System.Threading.Thread.Sleep(100);
            doRefreshControl("zenrorioOptions");
            ///////Added on 2/5/18 to fix image rendering in ribbon
            System.Threading.Thread.Sleep(100);
            doRefreshControl("reloadData");
            System.Threading.Thread.Sleep(100);
            doRefreshControl("debug");
            System.Threading.Thread.Sleep(100);
            doRefreshControl("client");
            /////////////////
            System.Threading.Thread.Sleep(100);
            doRefreshControl("insertElement");
            doRefreshControl("insertControlElement");
            doRefreshControl("insertAddress");
        }

        /// <summary>
        /// Shows the settings dialog modally, then refreshes the controls whose state depends on
        /// settings. Data is reloaded only when none is loaded yet, the version is supported and
        /// the credentials check passes, so saving settings again after a load does not refetch.
        /// </summary>
        private void Config()
        {
            using (ConfigForm form = new ConfigForm())
            {
                form.ShowDialog();
                
            }
            doRefreshControl("reloadData");
            doRefreshControl("debug");            
            doRefreshControl("client");
            if (!this._xwordData.HasData && ThisAddIn.VersionSupported && ZenrorioClient.CredentialsValid)
            {
                doRefreshControl("zenrorioOptions");                
                ReloadData();
            }
        }

        /// <summary>
        /// Builds the output from the three cascading combo choices. InsertAfter extends the
        /// selection to include the new text and keeps what was already selected.
        /// </summary>
        private void InsertElement()
        {
            ThisAddIn.Logger.Info("Insert element");
            var selection = this._xwordData.GetSelection(this._comboSelectedIndex);
            var output = ZenrorioElement.GenerateOutput(_addin, this._xwordData, selection);
            ThisAddIn.Logger.Info(string.Format("Output is : {0}", output));
            _addin.Application.Selection.InsertAfter(output);
        }

        /// <summary>
        /// GenerateOutput gets the add-in, so it inserts into the document itself and nothing is
        /// returned here.
        /// </summary>
        private void InsertControlElement()
        {
            ThisAddIn.Logger.Info("Insert control element");
            var selection = this._xwordData.GetSelection(this._comboSelectedIndex);
            ZenrorioControlElement.GenerateOutput(_addin, this._xwordData, selection);
        }

        /// <summary>
        /// The form is built from the same combo selection that makes SumListEnabled true. Nothing
        /// is inserted unless the dialog returns OK.
        /// </summary>
        private void InsertSumList()
        {
            ThisAddIn.Logger.Info("Insert sum list");
            var selection = this._xwordData.GetSelection(this._comboSelectedIndex);
            using (ListSumForm form = new ListSumForm(this._xwordData, selection))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;        // user cancelled
                }

                var output = form.GenerateOutput();
                _addin.Application.Selection.InsertAfter(output);
            }
        }


        /// <summary>
        /// The true call's output goes before the selection and the false call's output after it,
        /// so the selected text ends up wrapped between the two.
        /// </summary>
        private void InsertClientSingle()
        {
            ThisAddIn.Logger.Info("Insert client single");
            var output = ZenrorioElement.GenerateClientSingle(true);
            _addin.Application.Selection.InsertBefore(output);

            output = ZenrorioElement.GenerateClientSingle(false);
            _addin.Application.Selection.InsertAfter(output);
        }

        private void InsertClientPartner()
        {
            ThisAddIn.Logger.Info("Insert client partner");
            var output = ZenrorioElement.GenerateClientPartner(true);
            _addin.Application.Selection.InsertBefore(output);

            output = ZenrorioElement.GenerateClientPartner(false);
            _addin.Application.Selection.InsertAfter(output);
        }

        /// <summary>
        /// The form lists the address-type keys and returns the chosen key, which is looked up for
        /// the value passed on. Like the client inserts, the selection is wrapped between an
        /// opening and a closing piece built from the first entry of the combo selection.
        /// </summary>
        private void InsertAddress()
        {
            ThisAddIn.Logger.Info("Insert address");
            var addressTypes = this._xwordData.GetAddressTypes();
            using (AddressForm form = new AddressForm(addressTypes.Keys.ToList()))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;        // user cancelled
                }

                var addressType = addressTypes[form.GetAddressType()];

                var selection = this._xwordData.GetSelection(this._comboSelectedIndex);

                var output = ZenrorioElement.GenerateAddress(selection[0], addressType, true);
                _addin.Application.Selection.InsertBefore(output);

                output = ZenrorioElement.GenerateAddress(selection[0], addressType, false);
                _addin.Application.Selection.InsertAfter(output);
            }
        }

        /// <summary>
        /// SyntaxColourizer keeps the add-in in a static field, so it is set before each call. Any
        /// failure is shown to the user as a syntax problem.
        /// </summary>
        private void Highlight()
        {
            SyntaxColourizer.addin = _addin;
            try
            {
                SyntaxColourizer.Highlight();
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error in highlighting the syntax", ex);
                MessageBox.Show("Please check the syntax");
            }
        }

        /// <summary>
        /// No try here, so an exception goes up to OnAction, which logs it without telling the
        /// user.
        /// </summary>
        private void UnHighlight()
        {
            SyntaxColourizer.addin = _addin;
            SyntaxColourizer.UnHighlight();
        }

        /// <summary>
        /// The same static search is used in both directions. The flag is true here and false in
        /// FindPrevious.
        /// </summary>
        private void FindNext()
        {
            PostMergeHighlight.addin = _addin;
            PostMergeHighlight.HighlightSearch(true);
        }

        private void FindPrevious()
        {
            PostMergeHighlight.addin = _addin;
            PostMergeHighlight.HighlightSearch(false);
        }

        /// <summary>
        /// Only SyntaxFinderException is shown to the user. Other exceptions reach OnAction's catch
        /// and are only logged.
        /// </summary>
        private void FindMatch()
        {
            SyntaxFinder finder = new SyntaxFinder(_addin);
            try
            {
                finder.FindMatch();
            }
            catch(SyntaxFinderException ex)
            {
                ThisAddIn.Logger.Error("Error in find match tag", ex);
                MessageBox.Show(ex.Message);
            }
        }

        
        /// <summary>
        /// Copies the current highlight colours into the form and writes them back unless the
        /// result is Cancel. Any other result, not only OK, saves the choices.
        /// </summary>
        private void ColourSelect()
        {
            using (ColourSelectForm form = new ColourSelectForm())
            {
                form.setColours(_addin.Highlight);
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    // user cancelled
                    return;
                }
                form.getColours(_addin.Highlight);
            }

        }

        /// <summary>
        /// Resetting _xwordData first makes every combo empty at once. Reload then runs with
        /// ReloadComboLists as its callback so the lists redraw when data arrives.
        /// </summary>
        private void ReloadData()
        {
            ThisAddIn.Logger.Info("Reload zenrorio data");
            this._xwordData = new XwordData();
            ReloadComboLists();
            this._xwordData.Reload(new XwordData.XwordDataLoadedCallback(ReloadComboLists));
           
        }

        /// <summary>
        /// Makes sure a client is chosen, asking once if none is. It then shows the progress form
        /// through the UI context and queues parsing on the thread-pool context. If the user
        /// cancels client selection, nothing is posted.
        /// </summary>
        private void DebugTemplate()
        {
            if (SelectedClient == 0)
            {
                SelectClient();

                if (SelectedClient == 0)
                {
                }
                else
                {
                    _windowscontext.Post(new SendOrPostCallback(ShowMessage), "Parsing Template...");
                    _context.Post(new SendOrPostCallback(doParseTemplate), null);
                }
            }
            else
            {
                _windowscontext.Post(new SendOrPostCallback(ShowMessage), "Parsing Template...");
                _context.Post(new SendOrPostCallback(doParseTemplate), null);
            }
        }

        /// <summary>
        /// ShowDialog is modal, so the first post blocks the UI callback until the form is closed.
        /// Later posts only change the text of the form already visible.
        /// </summary>
        private void ShowMessage(object state)
        {
            var msg = (string)state;
            _msg.SetMessage(msg);
            if (!_msg.Visible)
            {
                _msg.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the whole active document into a new document, saves that as a temporary .docx
        /// and closes it unsaved. It reads the file into _templatebyte, deletes it, then parses the
        /// template into variable names. The result goes to doParseTemplateResult on the UI
        /// context, or a failure message is shown.
        /// </summary>
        private void doParseTemplate(object state)
        {
            ThisAddIn.Logger.Info("Begin parsing template");

            var tempFilePath = Path.GetTempFileName();
            var currentDocument = (Word._Document)_addin.Application.ActiveDocument;
            // ChangeExtension only changes the path string, for example name.tmp becomes
            // name.docx, so SaveAs2 writes a new .docx at that path.
            tempFilePath = Path.ChangeExtension(tempFilePath, ".docx");


            var saveDoc = false;
            Word.Document newDoc;
            object c = System.Type.Missing;
            object r = System.Type.Missing;

            // With both arguments missing, Range covers the whole document, which is copied
            // through the clipboard and pasted into the new document.
            currentDocument.Range(ref c, ref r).Copy();
            r = 0;
            c = System.Type.Missing;
            // Selects a range starting at position 0 of the source document after the copy.
            currentDocument.Range(ref r, ref c).Select();
            c = System.Type.Missing;
            r = System.Type.Missing;
            object rw = System.Type.Missing;
            object t = System.Type.Missing;
            // Missing arguments make Documents.Add create a blank document from the default
            // template.
            newDoc = _addin.Application.Documents.Add(ref c, ref r, ref rw, ref t);
            t = System.Type.Missing;
            rw = System.Type.Missing;
            newDoc.Range(ref t, ref rw).Paste();

            try
            {
                ThisAddIn.Logger.Info(string.Format("Saving document to temp file : {0}", tempFilePath));
                object iobjFilename = tempFilePath;
                object iobjEncoding = System.Type.Missing;
                object iobjLockComments = System.Type.Missing;
                object iobjAddToRecentFiles = System.Type.Missing;
                object iobjWritePassword = System.Type.Missing;
                object iobjReadOnlyRecommended = System.Type.Missing;
                object iobjEmbedTrueTypeFonts = System.Type.Missing;
                object iobjSaveNativePictureFormat = System.Type.Missing;
                object iobjSaveFormsData = System.Type.Missing;
                object iobjSaveAsAOCELetter = System.Type.Missing;
                object iobjCompatibilityMode = System.Type.Missing;
                object iobjChangeFilename = System.Type.Missing;
                object iobjPromptForSummaryInfo = System.Type.Missing;
                object iobjSaveLinkValues = System.Type.Missing;
                object iobjLineEndingType = System.Type.Missing;
                object iobjSubType = System.Type.Missing;
                object iobjAddBiDiMarks = System.Type.Missing;
                // Only the file name is given. Every other SaveAs2 option keeps Word's default,
                // and the format follows from the .docx extension.
                newDoc.SaveAs2(ref iobjFilename,
    ref iobjEncoding, ref iobjLockComments, ref iobjAddToRecentFiles, ref iobjWritePassword,
    ref iobjReadOnlyRecommended, ref iobjEmbedTrueTypeFonts, ref iobjSaveNativePictureFormat,
    ref iobjSaveFormsData, ref iobjSaveAsAOCELetter, ref iobjCompatibilityMode, ref iobjChangeFilename,
    ref iobjPromptForSummaryInfo, ref iobjSaveLinkValues, ref iobjLineEndingType, ref iobjSubType,
    ref iobjAddBiDiMarks);

                ThisAddIn.Logger.Info(string.Format("File saved as : {0}", tempFilePath));
                saveDoc = true;
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error in saving the copy of current document", ex);
            }
            finally
            {
                // The new document is closed without saving whether or not the save worked, so a
                // failed save leaves no extra window open.
                object saveChanges = Word.WdSaveOptions.wdDoNotSaveChanges;
                object o = System.Type.Missing;
                object op = System.Type.Missing;
                newDoc.Close(ref saveChanges, ref o, ref op);
            }

            // If the save failed, the progress form is closed here, because no later step will
            // close it.
            if (saveDoc)
            {
                ThisAddIn.Logger.Info("Loading File into memory");
                _templatebyte = File.ReadAllBytes(tempFilePath);
                System.IO.File.Delete(tempFilePath);
                ThisAddIn.Logger.Info(string.Format("File deleted: {0}", tempFilePath));
                // A null result is passed on as is, and doParseTemplateResult reports it as a
                // parse failure.
                List<String> vars = ZenrorioClient.ParseTemplate(_templatebyte);
                _windowscontext.Post(new SendOrPostCallback(doParseTemplateResult), vars);
            }
            else
            {
                _msg.Close();
                MessageBox.Show("Unable to save document");
            }
        }

        /// <summary>
        /// Pairs each parsed variable with the value remembered in _variables, or an empty string.
        /// For example, ["a","b"] with a=1 remembered gives a=1 and b= empty. After the user edits
        /// and confirms, the values are stored back and the merge is queued. With no variables, the
        /// dialog is skipped and an empty dictionary goes to the merge.
        /// </summary>
        private void doParseTemplateResult(object state)
        {
            List<String> vars = state as List<String>;
            if (vars == null)
            {
                _msg.Close();
                MessageBox.Show("Failed to parse template");
                return;
            }

            var varDict = new Dictionary<string, string>();
            if (vars.Count > 0)
            {
                foreach (var s in vars)
                {
                    if (_variables.ContainsKey(s))
                    {
                        varDict.Add(s, _variables[s]);
                    }
                    else
                    {
                        varDict.Add(s, string.Empty);
                    }
                }

                _msg.Close();

                using (VariablesForm form = new VariablesForm(varDict))
                {
                    // Cancelling here leaves the progress form closed and nothing is merged.
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return;        // user cancelled
                    }

                    varDict = form.GetVariables();
                    foreach (var key in varDict.Keys)
                    {
                        if (_variables.ContainsKey(key))
                        {
                            _variables[key] = varDict[key];
                        }
                        else
                        {
                            _variables.Add(key, varDict[key]);
                        }
                    }
                }
            }
            

            // Builds a log line such as "a=1;b=" from the final values.
            var str = string.Join(";", varDict.Select(x => x.Key + "=" + x.Value).ToArray());
            ThisAddIn.Logger.Info(string.Format("Input varables: {0}", str));

            // The form is closed when there are variables, so this post opens it again. With no
            // variables it is still open and only the text changes.
            _windowscontext.Post(new SendOrPostCallback(ShowMessage), "Generating Output...");

            _context.Post(new SendOrPostCallback(doMerge), varDict);
        }

        /// <summary>
        /// Sends the chosen client, the template bytes and the variables to ZenrorioClient.Merge.
        /// It writes the returned bytes to a timestamped temp file and posts the path to
        /// doMergeResult on the UI context. A false return or a failed write closes the progress
        /// form and shows a message.
        /// </summary>
        private void doMerge(object state)
        {
            var varDict = state as Dictionary<string, string>;

            string filename;
            byte[] outputData;
            bool ret = ZenrorioClient.Merge(SelectedClient, _templatebyte, varDict, out filename, out outputData);

            // Save the resulting document as a temp file and open it
            var tempFile = string.Empty;
            if (ret)
            {
                ThisAddIn.Logger.Info("Merge completed");
                try
                {
                    // Timestamp plus the server file name, for example 20240131 09:05:07 gives
                    // 20240131090507_name.docx, on a 24-hour clock.
                    tempFile = Path.GetTempPath() + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Path.GetFileName(filename ?? string.Empty);
                    ThisAddIn.Logger.Info(string.Format("Saving merge result into file : {0}", tempFile));
                    File.WriteAllBytes(tempFile, outputData);
                    _windowscontext.Post(new SendOrPostCallback(doMergeResult), tempFile);
                }
                catch (Exception ex)
                {
                    ThisAddIn.Logger.Error("Unable to save merge result into temp file", ex);
                    _msg.Close();
                    MessageBox.Show("Unable to save merge result");
                }
            }
            else
            {
                _msg.Close();
                MessageBox.Show("Merge template failed");
            }
        }

        /// <summary>
        /// Closes the progress form and opens the merged file with the application the system
        /// associates with its extension. A null or empty path is reported as a generation failure.
        /// </summary>
        private void doMergeResult(object state)
        {
            _msg.Close();

            var tempFile = state as string;


            if (string.IsNullOrEmpty(tempFile))
            {
                MessageBox.Show("Failed to generate output");
            }
            else
            {
                ThisAddIn.Logger.Info("Opening file with system default application");

                try
                {
                    Process.Start(tempFile);
                }
                catch (Exception ex)
                {
                    ThisAddIn.Logger.Error("Error in opening merge result file using default application", ex);
                    MessageBox.Show("Unable to open merge result file");
                }

            }
        }      

        /// <summary>
        /// Cancelling keeps the earlier client. After a choice, the client control is refreshed so
        /// GetClientLabel shows the new name.
        /// </summary>
        private void SelectClient()
        {

            using (SelectClientForm form = new SelectClientForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;        // user cancelled
                }
                this.SelectedClient = form.SelectedClient;
                this.SelectedClientName = form.SelectedClientName;
            } 
            doRefreshControl("client");
        }

        /// <summary>
        /// With no stored password, the settings dialog opens and false is returned even if the
        /// user enters one there.
        /// </summary>
        private bool CheckCredentials()
        {
            if (string.IsNullOrEmpty(ThisAddIn.Password))
            {
                this.Config();
                return false;
            }
            return true;
        }

       
        #endregion Private Methods


        #region IRibbonExtensibility Members

        /// <summary>
        /// Only the Word document ribbon gets markup. Any other ribbon id gets an empty string, so
        /// no custom UI is added there.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            string ret = string.Empty;
            if (ribbonID == "Microsoft.Word.Document")
            {
                ret = GetResourceText("IxvoDex.ZALNORORibbon.xml");
            }

            return ret;
        }

        #endregion IRibbonExtensibility Members

        /// <summary>
        /// Office calls this once when the ribbon XML loads. The reference is needed before any
        /// control can be invalidated.
        /// </summary>
        public void HomeRibbon_Load(IRibbonUI ribbonUI)
        {
            this.homeribbon = ribbonUI;
        }

        /// <summary>
        /// Maps the image name in the ribbon XML to an embedded bitmap. An unknown name shows a
        /// message and falls back to the main ZALNORO image, so the control still gets an icon.
        /// </summary>
        public System.Drawing.Bitmap OnLoadImage(string imageName)
        {
            switch (imageName)
            {
                case "ZALNORO":
                    return IxvoDex.Properties.Resources.ZALNORO;
                case "clientSingle":
                    return IxvoDex.Properties.Resources.clientSingle;
                case "clientPartner":
                    return IxvoDex.Properties.Resources.clientPartner;
                case "insertElement":
                    return IxvoDex.Properties.Resources.insertElement;
                case "insertAddress":
                    return IxvoDex.Properties.Resources.insertAddress;
                case "insertControlElement":
                    return IxvoDex.Properties.Resources.insertControlElement;
                case "sumList":
                    return IxvoDex.Properties.Resources.sumList;
                case "highlight":
                    return IxvoDex.Properties.Resources.highlight;
                case "unhighlight":
                    return IxvoDex.Properties.Resources.unhighlight;
                case "findNext":
                    return IxvoDex.Properties.Resources.findNext;
                case "findPrevious":
                    return IxvoDex.Properties.Resources.findPrevious;
                case "findMatch":
                    return IxvoDex.Properties.Resources.findMatch;
                case "colourSelect":
                    return IxvoDex.Properties.Resources.colourSelect;
                case "reloadData":
                    return IxvoDex.Properties.Resources.reloadData;
                case "debug":
                    return IxvoDex.Properties.Resources.debug;
                case "client":
                    return IxvoDex.Properties.Resources.client;
            }
            MessageBox.Show($"Unknown image: {imageName}");
            return IxvoDex.Properties.Resources.ZALNORO;
        }

    
        #region Ribbon Callbacks

        /// <summary>
        /// Runs before every button action. If the stored setting decrypts to the marker text "Old
        /// Encryption", clearprops checks and resets the settings. This check sits outside the try,
        /// so an exception in it is not logged here.
        /// </summary>
        public void OnAction(Microsoft.Office.Core.IRibbonControl control)
        {
            ///////Code to check if the old encryption is used. If yes, clear the settings
            if (StringCipher.Decrypt(IxvoDex.Properties.Settings.Default.XPLANURL)  == "Old Encryption")
            {
                clearprops clrp = new clearprops();
                clrp.CheckAndResetSettings();

            }

            string control_id = control.Id;
            ThisAddIn.Logger.Info($"Executing action {control_id}");

            try
            {
                // Dispatches on the control id from the ribbon XML. Exceptions from any handler
                // that does not catch its own are logged in the catch below and not shown to the
                // user.
                switch (control_id)
                {
                    case "zenrorioOptions":
                        this.Config();
                        break;
                    case "insertElement":
                        this.InsertElement();
                        break;
                    case "insertControlElement":
                        this.InsertControlElement();
                        break;
                    case "sumList":
                        this.InsertSumList();
                        break;
                    case "clientSingle":
                        this.InsertClientSingle();
                        break;
                    case "clientPartner":
                        this.InsertClientPartner();
                        break;
                    case "insertAddress":
                        this.InsertAddress();
                        break;
                    case "highlight":
                        this.Highlight();
                        break;
                    case "unhighlight":
                        this.UnHighlight();
                        break;
                    case "findNext":
                        this.FindNext();
                        break;
                    case "findPrevious":
                        this.FindPrevious();
                        break;
                    case "findMatch":
                        this.FindMatch();
                        break;
                    case "colourSelect":
                        this.ColourSelect();
                        break;
                    case "reloadData":
                        this.ReloadData();
                        break;
                    case "debug":
                        this.DebugTemplate();
                        break;
                    case "client":
                        this.SelectClient();
                        break;
                    default:
                        MessageBox.Show($"Unknown control: {control_id}");
                        break;
                }
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error($"Error in execute the action {control_id}", ex);
            }
        }
        /// <summary>
        /// Read by CredentialsSet and flipped by each Loading_Data call.
        /// </summary>
        private Boolean loading_data;

        /// <summary>
        /// Each call flips loading_data and returns the new value, so results alternate true,
        /// false, true, starting with true from the initial false.
        /// </summary>
        public bool Loading_Data(Microsoft.Office.Core.IRibbonControl control)
        {

            if (!this.loading_data)
            {
                return this.loading_data = true;
            }
            else
            {
                return this.loading_data = false;
            }

        }

        /// <summary>
        /// Returns -1 when XwordData throws, so a lookup failure leaves the combo with no items.
        /// </summary>
        public int combo_getItemCount(IRibbonControl control)
        {
            try
            {
                return this._xwordData.GetItemCount(control.Id, _comboSelectedIndex);
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error getting item count", ex);
                return -1;
            }
        }

        /// <summary>
        /// The current selections are passed in so XwordData can list items for the chosen entity
        /// and category.
        /// </summary>
        public string combo_getItemLabel(Microsoft.Office.Core.IRibbonControl control, int index)
        {
            try
            {
                return this._xwordData.GetItemLabel(control.Id, index, _comboSelectedIndex);
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error getting item label", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Also invalidates sumList, so whenever a combo's selection is read again, SumListEnabled
        /// is asked again as well. A combo with no stored index starts at 0.
        /// </summary>
        public int combo_getSelectedIndex(IRibbonControl control)
        {
            var control_id = control.Id;
            try
            {
                doRefreshControl("sumList");
                if (!this._comboSelectedIndex.ContainsKey(control_id))
                {
                    this._comboSelectedIndex.Add(control_id, 0);     
                }

                return this._comboSelectedIndex[control_id];
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error($"Error getting selected index for control {control_id}", ex);
                return -1;
            }
        }

        /// <summary>
        /// Records the new index and resets the dependent combos. Choosing an entity drops the
        /// category and element indexes, and choosing a category drops element. For example, after
        /// entity 2, category 3 and element 1, picking entity 4 makes category and element read
        /// back as 0 on refresh.
        /// </summary>
        public void OnComboAction(IRibbonControl control, string selectedId, int selectedIndex)
        {
            var control_id = control.Id;
            try
            {
                if (this._comboSelectedIndex.ContainsKey(control_id))
                {
                    this._comboSelectedIndex[control_id] = selectedIndex;
                }
                else
                {
                    this._comboSelectedIndex.Add(control_id, selectedIndex);
                }
                if (control_id == "entity")
                {
                    this._comboSelectedIndex.Remove("category");
                    this._comboSelectedIndex.Remove("element");
                    this.doRefreshControl("category");
                    this.doRefreshControl("element");
                }
                else if (control_id == "category")
                {
                    this._comboSelectedIndex.Remove("element");
                    this.doRefreshControl("element");
                }
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error($"Error executing the action for control {control_id}, selectedId = {selectedId}, selectedIndex = {selectedIndex}", ex);
            }
        }

        /// <summary>
        /// False while ReloadData's new instance is still loading, which disables the controls
        /// bound to this callback.
        /// </summary>
        public Boolean XwordDataLoaded(Microsoft.Office.Core.IRibbonControl control)
        {
            return this._xwordData.HasData;
        }

        /// <summary>
        /// Enabled only with data loaded, at least two selection entries, and the second entry
        /// equal to "List". Any exception disables the button.
        /// </summary>
        public bool SumListEnabled(IRibbonControl control)
        {
            try
            {
                if (!this.XwordDataLoaded(control))
                {
                    return false;
                }

                var selection = this._xwordData.GetSelection(this._comboSelectedIndex);
                if (selection.Count < 2)
                {
                    return false;
                }
                return selection[1] == "List";
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error in getting SumList enabled", ex);
                return false;
            }
}

        /// <summary>
        /// False whenever loading_data is false, whatever the password. Otherwise true when a
        /// password is stored.
        /// </summary>
        public bool CredentialsSet(IRibbonControl control)
        {
            try
            {
                if (!this.loading_data)
                {
                    return false;
                }

                return (!string.IsNullOrEmpty(ThisAddIn.Password));
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error in getting CredentialsSet", ex);
                return false;
            }
        }

        /// <summary>
        /// The label shows the chosen client's name once SelectedClient is not 0, for example
        /// "Client: name".
        /// </summary>
        public string GetClientLabel(IRibbonControl control)
        {
            try
            {
                if (this.SelectedClient == 0)
                {
                    return "Client";
                }
                else
                {
                    return $"Client: {this.SelectedClientName}";
                }
            }
            catch (Exception ex)
            {
                ThisAddIn.Logger.Error("Error in getting client name", ex);
                return "Client";
            }
        }
        #endregion Ribbon Callbacks

        #region Helpers

        /// <summary>
        /// Searches the assembly's embedded resources for a name that matches without regard to
        /// case and returns its whole text. It returns null when no resource matches, so
        /// GetCustomUI would return null for a missing XML resource.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            var asm = Assembly.GetExecutingAssembly();
            var resourceNames = asm.GetManifestResourceNames();
            for (var i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        #endregion Helpers
    }
}
