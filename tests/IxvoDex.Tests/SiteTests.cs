/*
 * Drives the add-in's ribbon against the test site: the options dialog saving and checking
 * credentials, reloading data and failing against an unreachable site, the cascading drop-downs,
 * client search, the debug merge with variables, XwordData lookups, client error handling and the
 * enabled-state callbacks. Each dialog is answered by a callback queued with word.Answer before
 * the click that opens it, and background work is awaited by polling with word.Until. Site.SignIn
 * changes the add-in's stored sign-in and optionally the site address, so tests that change it
 * restore the usual sign-in in finally. The server log and the ribbon invalidation list are read
 * under locks because background work appends to them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;

namespace IxvoDex.Tests
{
    public class SiteTests
    {
        [Fact]
        public void OptionsSavesTheSettingsChecksThemAndLoadsTheData()
        {
            // Starts from a sign-in the site rejects, and the document opens without signing in.
            Site.SignIn("nobody", "none");
            try
            {
                using (var word = new Word("", signIn: false))
                {
                    var accepted = new List<bool>();
                    // In the first answer OK with a wrong password does not close the dialog, so
                    // the result is not OK and Cancel ends its modal loop.
                    word.Answer<ConfigForm>(f =>
                    {
                        Word.Get<TextBox>(f, "usernameTextBox").Text = "adviser";
                        Word.Get<TextBox>(f, "passwordTextBox").Text = "wrong";
                        Word.Ok(f);
                        accepted.Add(f.DialogResult == DialogResult.OK);
                        Word.Get<Button>(f, "cancelbutton").PerformClick();
                    });
                    word.Click("zenrorioOptions");
                    Assert.Equal(new[] { false }, accepted);
                    Assert.Equal(new[] { "Invalid user name or password" }, word.Messages);
                    Assert.Equal("adviser", StringCipher.Decrypt(Properties.Settings.Default.Username));
                    Assert.Equal("wrong", StringCipher.Decrypt(Properties.Settings.Default.Password));
                    Assert.False(ZenrorioClient.CredentialsValid);
                    // Rejected credentials are still saved in encrypted form, but the entity
                    // drop-down is not refreshed, so no data load started.
                    Assert.DoesNotContain("entity", word.Invalidated);

                    // Only the URL and password are typed here. The user name "adviser" comes from
                    // the settings saved by the failed attempt.
                    word.Answer<ConfigForm>(f =>
                    {
                        Word.Get<TextBox>(f, "urlTextBox").Text = Site.Url;
                        Word.Get<TextBox>(f, "passwordTextBox").Text = "secret";
                        Word.Ok(f);
                        accepted.Add(f.DialogResult == DialogResult.OK);
                        // Cancel only if OK failed, so the dialog's modal loop ends either way and
                        // the click below returns.
                        if (f.DialogResult != DialogResult.OK)
                        {
                            Word.Get<Button>(f, "cancelbutton").PerformClick();
                        }
                    });
                    word.Click("zenrorioOptions");
                    Assert.Equal(new[] { false, true }, accepted);
                    Assert.True(ZenrorioClient.CredentialsValid);
                    Assert.Equal(Site.Url, StringCipher.Decrypt(Properties.Settings.Default.XPLANURL));
                    Assert.Equal("secret", StringCipher.Decrypt(Properties.Settings.Default.Password));
                    // The stored password is not the plain text.
                    Assert.NotEqual("secret", Properties.Settings.Default.Password);
                    word.Until(() => word.Ribbon.XwordDataLoaded(null));
                }
            }
            finally
            {
                Site.SignIn("adviser", "secret");
            }
        }

        [Fact]
        public void ReloadDataRefreshesTheDropDownsAndTellsWhenTheSiteIsDown()
        {
            try
            {
                using (var word = new Word())
                {
                    word.Click("reloadData");
                    lock (word.Invalidated)
                    {
                        // Cleared after the click so the counts below cover only the refresh from
                        // this reload.
                        word.Invalidated.Clear();
                    }
                    word.Until(() => word.Ribbon.XwordDataLoaded(null) && Invalidated(word, "element") == 1);
                    Assert.Equal(1, Invalidated(word, "entity"));
                    Assert.Equal(1, Invalidated(word, "category"));

                    Site.SignIn("adviser", "secret", "http://127.0.0.1:1");
                    // The log collector is shared, so attempts are counted as the change from this
                    // baseline.
                    int attempts = Logged("Start downloading xword data attempt");
                    word.Click("reloadData");
                    word.Until(() => word.Messages.Contains("Failed to download Xword data"));
                    // An unreachable site is tried three times before the failure message, and the
                    // drop-downs end up empty.
                    Assert.Equal(3, Logged("Start downloading xword data attempt") - attempts);
                    Assert.False(word.Ribbon.XwordDataLoaded(null));
                    Assert.Empty(word.Items("entity"));
                }
            }
            finally
            {
                Site.SignIn("adviser", "secret");
            }
        }

        [Fact]
        public void DropDownsListTheDataAndAHigherPickClearsTheLowerOnes()
        {
            using (var word = new Word())
            {
                Assert.Empty(word.Items("entity"));
                word.LoadData();
                Assert.Equal(new[] { "Client", "Partner", "Adviser", "XTools", "Portfolio", "Portfolio Values", "Aegis PDF", "Aegis Tables", "Aegis Values", "Aegis Tools", "Code Library" }, word.Items("entity"));
                word.Pick("entity", "Partner");
                Assert.Equal(new[] { "Contact", "List", "Personal" }, word.Items("category"));
                word.Pick("category", "Personal");
                Assert.Equal(new[] { "Date of Birth", "First Name", "Last Name" }, word.Items("element"));
                word.Pick("element", "Last Name");

                // Picking a new entity resets category and element to index 0, so the lists now
                // show the new entity's first category and its elements.
                word.Pick("entity", "Adviser");
                Assert.Equal(0, Selected(word, "category"));
                Assert.Equal(0, Selected(word, "element"));
                Assert.Equal(new[] { "Adviser Details" }, word.Items("category"));
                Assert.Equal(new[] { "First Name", "Phone" }, word.Items("element"));

                word.Choose("Client", "Personal", "Last Name");
                word.Pick("category", "List");
                // Picking a category resets only the element index. Index 1 is List, whose
                // elements are Address and Assets.
                Assert.Equal(1, Selected(word, "category"));
                Assert.Equal(0, Selected(word, "element"));
                Assert.Equal(new[] { "Address", "Assets" }, word.Items("element"));
            }
        }

        [Fact]
        public void ClientSearchesTheSiteAndShowsTheChosenName()
        {
            using (var word = new Word())
            {
                var found = AnswerClient(word, "jan", "Janet Jones");
                // The search returns two names, the answer picks the second, and the ribbon label
                // shows it after "Client: ".
                word.Click("client");
                Assert.Equal(new[] { "Jane Citizen", "Janet Jones" }, found);
                Assert.Equal("Client: Janet Jones", word.Ribbon.GetClientLabel(new RibbonControl("client")));
            }
        }

        [Fact]
        public void DebugMergesTheDocumentForTheClientWithTheVariables()
        {
            // A second's margin, so a result file written right after the start still passes the
            // write-time filter in Debug.
            var start = DateTime.Now.AddSeconds(-1);
            using (var window = new Form())
            using (var word = new Word("Dear %title% %surname%,\r"))
            {
                // The shown window is the one Idle checks for being enabled again after the merge.
                window.Show();
                AnswerClient(word, "jane", "Jane Citizen");
                var asked = new List<string>();
                word.Answer<VariablesForm>(f =>
                {
                    // _textBoxes maps each variable name to its box in the order the variables
                    // occur, and here every box starts empty.
                    var boxes = Word.Get<Dictionary<string, TextBox>>(f, "_textBoxes");
                    asked.AddRange(boxes.Select(b => b.Key + "=" + b.Value.Text));
                    boxes["title"].Text = "Ms";
                    boxes["surname"].Text = "Citizen";
                    Word.Ok(f);
                });
                // The document's "\r" comes back from the merge as Environment.NewLine.
                Assert.Equal("Dear Ms Citizen," + Environment.NewLine, Debug(word, start, window));
                Assert.Equal(new[] { "title=", "surname=" }, asked);

                // Cancel merges nothing and, like each merge, leaves no dialog or modal loop.
                bool cancelled = false;
                // Counted before Cancel; an unchanged count afterwards shows that no merge ran.
                int merges = Logged("Merge completed");
                word.Answer<VariablesForm>(f =>
                {
                    cancelled = true;
                    Word.Get<Button>(f, "cancelbutton").PerformClick();
                });
                word.Click("debug");
                word.Until(() => cancelled && Idle(word, window));
                Assert.Equal(merges, Logged("Merge completed"));

                // The values given before are offered again.
                word.App.ActiveDocument.Range().Text = "Hello %title%\r";
                asked.Clear();
                word.Answer<VariablesForm>(f =>
                {
                    var boxes = Word.Get<Dictionary<string, TextBox>>(f, "_textBoxes");
                    asked.AddRange(boxes.Select(b => b.Key + "=" + b.Value.Text));
                    Word.Ok(f);
                });
                Assert.Equal("Hello Ms" + Environment.NewLine, Debug(word, start, window));
                // Only title occurs in the new text, and its box is prefilled with the value given
                // earlier.
                Assert.Equal(new[] { "title=Ms" }, asked);

                // No variables: no VariablesForm, so this answer stays queued.
                word.App.ActiveDocument.Range().Text = "No variables\r";
                asked.Clear();
                word.Answer<VariablesForm>(f =>
                {
                    asked.Add("asked");
                    Word.Ok(f);
                });
                Assert.Equal("No variables" + Environment.NewLine, Debug(word, start, window));
                // The queued answer never ran, because no variables means no form.
                Assert.Empty(asked);
            }
        }

        [Fact]
        public void XwordDataListsEachEntityAndFindsSelectionsRowsAndAddressTypes()
        {
            using (var word = new Word())
            {
                word.LoadData();
                var data = Word.Get<XwordData>(word.Ribbon, "_xwordData");
                var entities = Labels(data, "entity", new Dictionary<string, int>());
                var cases = new[]
                {
                    "XTools: Needs Analysis|Retirement; Needs Analysis: Generic/Input|Output|ScenarioParams",
                    "Portfolio: Holdings|Performance; Holdings: Holdings Summary|Transactions",
                    "Portfolio Values: Funds Under Management Fee|Portfolio Value; Portfolio Value: Value",
                    "Aegis PDF: Aegis PDF; Aegis PDF: Aegis PDF",
                    "Aegis Tables: Aegis Holdings; Aegis Holdings: Aegis Holdings Summary",
                    "Aegis Values: Aegis Value; Aegis Value: Aegis Portfolio Value",
                    "Aegis Tools: Recommendation|TAF; Recommendation: Report",
                    "Aegis Tools: Recommendation|TAF; TAF: All at Entered|Latest|Latest at Entered|Specific Order",
                    "Code Library: Letters; Letters: Greeting|Sign-off",
                };
                // Each case reads "entity: categories; category: elements". For "Portfolio:
                // Holdings|Performance; Holdings: ...", the entity is the text before the first
                // colon, and the category is the text after "; " up to the next colon.
                foreach (var expected in cases)
                {
                    var entity = expected.Substring(0, expected.IndexOf(':'));
                    var category = expected.Substring(expected.IndexOf("; ") + 2);
                    category = category.Substring(0, category.IndexOf(':'));
                    var selected = new Dictionary<string, int> { { "entity", entities.IndexOf(entity) } };
                    var categories = Labels(data, "category", selected);
                    selected["category"] = categories.IndexOf(category);
                    var actual = entity + ": " + string.Join("|", categories) + "; " + category + ": " + string.Join("|", Labels(data, "element", selected));
                    Assert.Equal(expected, actual);
                }

                // Entity 2 is Adviser, the third in the list, with category 0 and element 1,
                // giving Phone.
                var selection = new Dictionary<string, int> { { "entity", 2 }, { "category", 0 }, { "element", 1 } };
                Assert.Equal(new[] { "Adviser", "Adviser Details", "Phone" }, data.GetSelection(selection));
                // Element index 5 is out of range, so the selection stops at the category, and
                // with no category key it stops at the entity.
                selection["element"] = 5;
                Assert.Equal(new[] { "Adviser", "Adviser Details" }, data.GetSelection(selection));
                Assert.Equal(new[] { "Adviser" }, data.GetSelection(new Dictionary<string, int> { { "entity", 2 } }));

                // GetRow returns the row as a JArray whose first item is the field name.
                Assert.Equal("phone", ((Newtonsoft.Json.Linq.JArray)data.GetRow(new List<string> { "Adviser", "Adviser Details", "Phone" }))[0].ToString());
                Assert.Equal("first_name", ((Newtonsoft.Json.Linq.JArray)data.GetRow(new List<string> { "Partner", "Personal", "First Name" }))[0].ToString());
                // A category that does not belong to the entity gives null rather than an
                // exception.
                Assert.Null(data.GetRow(new List<string> { "Client", "Adviser Details", "Phone" }));

                // Each address type is a label=value pair. Preferred keeps its capital in the
                // value, unlike the other three.
                Assert.Equal(new[] { "Home=home", "Postal=postal", "Work=work", "Preferred=Preferred" }, data.GetAddressTypes().Select(t => t.Key + "=" + t.Value));

                // Entities beyond the four fixed ones come only with data for them.
                var partial = new XwordData();
                // Reflection fills the private _rawData with only the fields and an empty
                // portfolio_reports list.
                typeof(XwordData).GetField("_rawData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(partial,
                    new Dictionary<string, List<object>> { { "fields", data.GetData("fields") }, { "portfolio_reports", new List<object>() } });
                Assert.Equal(new[] { "Client", "Partner", "Adviser", "XTools" }, Labels(partial, "entity", new Dictionary<string, int>()));
            }
        }

        [Fact]
        public void ClientTurnsSiteErrorsIntoApiExceptionsAndFailedCalls()
        {
            try
            {
                Site.SignIn("adviser", "wrong");
                var denied = Assert.Throws<ZenrorioAPIException>(() => ZenrorioClient.CheckCredentials());
                Assert.Equal("Invalid user name or password", denied.APIMessage);
                Assert.False(ZenrorioClient.CredentialsValid);
                // With rejected credentials ParseTemplate returns null instead of throwing.
                Assert.Null(ZenrorioClient.ParseTemplate(Encoding.UTF8.GetBytes("%a%")));

                Site.SignIn("adviser", "secret");
                var unknown = Assert.Throws<ZenrorioAPIException>(() => ZenrorioClient.GetXtoolsChildren("Needs Analysis", "Generic/Nowhere"));
                Assert.Equal("Unknown xtools path", unknown.APIMessage);
                string filename;
                byte[] merged;
                // Merging with template id 999 returns false and leaves the output filename null.
                Assert.False(ZenrorioClient.Merge(999, Encoding.UTF8.GetBytes("x"), new Dictionary<string, string>(), out filename, out merged));
                Assert.Null(filename);

                Site.SignIn("adviser", "secret", "http://127.0.0.1:1");
                // A transport failure is thrown as a WebException rather than a
                // ZenrorioAPIException.
                Assert.Throws<WebException>(() => ZenrorioClient.CheckCredentials());
            }
            finally
            {
                Site.SignIn("adviser", "secret");
            }
        }

        [Fact]
        public void SiteButtonsAreEnabledByTheOptionsCallbackThatFlipsOnEachCall()
        {
            using (var word = new Word())
            {
                var options = new RibbonControl("zenrorioOptions");
                var reload = new RibbonControl("reloadData");
                Assert.False(word.Ribbon.CredentialsSet(reload));
                // Loading_Data on the options button returns true and switches CredentialsSet to
                // true; an empty password turns it back to false.
                Assert.True(word.Ribbon.Loading_Data(options));
                Assert.True(word.Ribbon.CredentialsSet(reload));
                ThisAddIn.Password = "";
                Assert.False(word.Ribbon.CredentialsSet(reload));
                ThisAddIn.Password = "secret";

                // Office asks the invalidated controls again, in order: a reload refreshes them
                // once before the data comes and once after, so Reload Data is off, then on.
                lock (word.Invalidated)
                {
                    word.Invalidated.Clear();
                }
                word.LoadData();
                // Waits for the second refresh of insertAddress, by which time both refreshes, the
                // one before the data and the one after, have been recorded.
                word.Until(() => Invalidated(word, "insertAddress") == 2);
                var enabled = new List<bool>();
                // Replays the recorded refreshes in order. Each options refresh calls
                // Loading_Data, and each reload refresh records the state CredentialsSet reports
                // at that point.
                foreach (var id in word.Invalidated.ToList())
                {
                    if (id == "zenrorioOptions")
                    {
                        word.Ribbon.Loading_Data(options);
                    }
                    else if (id == "reloadData")
                    {
                        enabled.Add(word.Ribbon.CredentialsSet(reload));
                    }
                }
                Assert.Equal(new[] { false, true }, enabled);
            }
        }

        /// <summary>
        /// Queues an answer that searches, collects the combo's names, selects the wanted one, and
        /// presses OK if it was found or Cancel if not. The returned list fills only when the
        /// dialog is answered, after the caller's click, not by the time this returns.
        /// </summary>
        private static List<string> AnswerClient(Word word, string search, string name)
        {
            var found = new List<string>();
            word.Answer<SelectClientForm>(f =>
            {
                Word.Get<TextBox>(f, "searchTextBox").Text = search;
                Word.Get<Button>(f, "searchButton").PerformClick();
                var combo = Word.Get<ComboBox>(f, "clientComboBox");
                found.AddRange(combo.Items.Cast<object>().Select(i => i.ToString()));
                combo.SelectedIndex = found.IndexOf(name);
                Word.Get<Button>(f, found.Contains(name) ? "okbutton" : "cancelbutton").PerformClick();
            });
            return found;
        }

        /// <summary>
        /// Clicks Debug and waits until the result has been handed to the default program (the
        /// add-in logs that on this thread) and the window is usable again; returns the result
        /// file's text and removes the file.
        /// </summary>
        private static string Debug(Word word, DateTime start, Form window)
        {
            // Counted before the click, so the wait below sees a new log line rather than one from
            // an earlier merge.
            int opened = Logged("Opening file with system default application");
            word.Click("debug");
            word.Until(() => Logged("Opening file with system default application") > opened && Idle(word, window));
            // Takes the newest temp file with the client-name suffix that was written since the
            // start.
            var path = Directory.GetFiles(Path.GetTempPath())
                .Where(p => Path.GetFileName(p).EndsWith("_Jane_Citizen.txt") && File.GetLastWriteTime(p) >= start)
                .OrderByDescending(p => File.GetLastWriteTime(p)).First();
            // The name must be fourteen digits plus the suffix, with an optional leading
            // backslash.
            Assert.Matches(@"^\\?\d{14}_Jane_Citizen\.txt$", Path.GetFileName(path));
            var text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        /// <summary>The window is usable again: the please-wait box is closed and no modal loop is left.</summary>
        private static bool Idle(Word word, Form window)
        {
            // Reads the ribbon's private _msg form to see that the please-wait box has closed.
            return window.Enabled && !Word.Get<MessageForm>(word.Ribbon, "_msg").Visible;
        }

        /// <summary>
        /// Counts how often a control id was recorded as invalidated, locking the list so that
        /// refreshes appended during a data load don't race with the count.
        /// </summary>
        private static int Invalidated(Word word, string id)
        {
            lock (word.Invalidated)
            {
                return word.Invalidated.Count(i => i == id);
            }
        }

        private static int Selected(Word word, string dropDown)
        {
            // The index comes from the same ribbon callback Office uses for the drop-down.
            return word.Ribbon.combo_getSelectedIndex(new RibbonControl(dropDown));
        }

        /// <summary>
        /// Counts the raw server log entries that contain the text, under the same lock other code
        /// uses for that list.
        /// </summary>
        private static int Logged(string text)
        {
            lock (Site.Server.Logs)
            {
                return Site.Server.Logs.Count(l => l.Contains(text));
            }
        }

        /// <summary>
        /// Builds the drop-down's labels in index order, from 0 up to the item count for the given
        /// selection.
        /// </summary>
        private static List<string> Labels(XwordData data, string id, Dictionary<string, int> selected)
        {
            return Enumerable.Range(0, data.GetItemCount(id, selected)).Select(i => data.GetItemLabel(id, i, selected)).ToList();
        }
    }
}
