/*
 * Supplies the harness the tests drive. Site points the registry at a temp folder, starts the
 * local server and stores encrypted sign-in settings once per run. Word loads the add-in into a
 * Word application object and offers helpers to click, pick and wait. A background thread in Word
 * watches open forms: it records and closes message boxes and runs queued answers on matching
 * dialogs, marshalling each action to the form's own thread. Site's registry, settings and server,
 * and ThisAddIn's static state, are shared, so the assembly attribute turns off xUnit parallelism
 * and tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxvoDex.Tests
{
    /// <summary>
    /// The stand-in site, started in this process on its own port, with a registry copy of its
    /// own that points the log collector and the updates check at it.
    /// </summary>
    public static class Site
    {
        /// <summary>
        /// The updates test uses Port + 1 for its second server, so that port must stay free too.
        /// </summary>
        public const int Port = 18765;
        public static readonly string Url = "http://127.0.0.1:" + Port;
        public static readonly ZenrorioServer.Server Server;
        /// <summary>
        /// The file is resolved from the test output folder, so data.json must be copied next to
        /// the test assembly.
        /// </summary>
        public static readonly string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");

        /// <summary>
        /// Runs once, on the first use of any Site member, such as Word's constructor calling
        /// SignIn. MONO_REGISTRY_PATH is where Mono's registry emulation keeps its files, so it is
        /// set before the first SetRegistry call and every value below lands in the temp folder.
        /// </summary>
        static Site()
        {
            var registry = Path.Combine(Path.GetTempPath(), "ixvodex-tests-registry");
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            SetRegistry("LogUrl", Url + "/logs");
            SetRegistry("UpdatesUrl", Url + "/updates/xwordplugin.json");
            // Clearing AdminInstall makes upgrade notices show by default.
            SetRegistry("AdminInstall", null);
            Server = new ZenrorioServer.Server(Port, DataFile);
            Server.Start();
            SignIn("adviser", "secret");
        }

        /// <summary>
        /// CreateSubKey opens the add-in's key or creates it if absent. A null value deletes the
        /// entry, and the false argument makes deleting a missing value a no-op instead of an
        /// error.
        /// </summary>
        public static void SetRegistry(string name, string value)
        {
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Zalnoro\XwordPlugin"))
            {
                if (value == null)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value);
                }
            }
        }

        /// <summary>The settings as Options saves them.</summary>
        public static void SignIn(string username, string password, string url = null)
        {
            // A null url means the local site's Url; each value passes through
            // StringCipher.Encrypt, so the add-in must decrypt them to use them.
            Properties.Settings.Default.XPLANURL = StringCipher.Encrypt(url ?? Url);
            Properties.Settings.Default.Username = StringCipher.Encrypt(username);
            Properties.Settings.Default.Password = StringCipher.Encrypt(password);
            Properties.Settings.Default.Colours = "Yellow;Blue;Red;Green";
        }
    }

    /// <summary>
    /// Word with the add-in loaded as WordHost loads it: startup, then the ribbon and its onLoad.
    /// Dialogs the add-in opens, on this thread or another, are answered by the handlers queued
    /// with Answer; message boxes are closed and their text kept in Messages.
    /// </summary>
    public sealed class Word : IRibbonUI, IDisposable
    {
        public readonly Microsoft.Office.Interop.Word.Application App;
        public readonly ThisAddIn AddIn;
        public readonly ZALNORORibbon Ribbon;
        /// <summary>
        /// Holds control ids passed to InvalidateControl, in call order; the ribbon reaches it
        /// through this object as its IRibbonUI.
        /// </summary>
        public readonly List<string> Invalidated = new List<string>();
        /// <summary>
        /// Holds the text of every message box the watcher closed, in the order seen; the watcher
        /// thread appends to it under a lock.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Holds pending dialog answers in FIFO order, each paired with the form type it must
        /// match.
        /// </summary>
        private readonly Queue<Tuple<Type, Action<Form>>> _answers = new Queue<Tuple<Type, Action<Form>>>();
        /// <summary>
        /// Holds forms already handled, so a closing form is not recorded or answered twice; only
        /// the watcher thread uses it.
        /// </summary>
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        private readonly Thread _watcher;
        /// <summary>
        /// Marked volatile so the watcher loop sees the write in Dispose without a lock.
        /// </summary>
        private volatile bool _stop;

        public Word(string text = "", bool signIn = true)
        {
            // signIn: false lets a test keep the settings it set beforehand, such as an
            // unreachable URL.
            if (signIn)
            {
                Site.SignIn("adviser", "secret");
            }
            // The watcher starts before the add-in so that dialogs raised during OnStartup are
            // caught; as a background thread it won't keep the process alive.
            _watcher = new Thread(Watch) { IsBackground = true };
            _watcher.Start();
            App = new Microsoft.Office.Interop.Word.Application(text);
            AddIn = new ThisAddIn(App);
            AddIn.OnStartup();
            Ribbon = (ZALNORORibbon)AddIn.GetRibbon();
            // Passing this object routes the ribbon's invalidation calls into Invalidated.
            Ribbon.HomeRibbon_Load(this);
        }

        public string Text
        {
            get { return App.ActiveDocument.Range().Text; }
        }

        public void InvalidateControl(string ControlID)
        {
            lock (Invalidated)
            {
                Invalidated.Add(ControlID);
            }
        }

        /// <summary>
        /// Answers are matched strictly in queue order: a dialog whose type differs from the head
        /// waits, so queue answers in the order the add-in opens dialogs. The cast wrapper lets one
        /// queue hold answers for different form types.
        /// </summary>
        public void Answer<T>(Action<T> answer) where T : Form
        {
            lock (_answers)
            {
                _answers.Enqueue(Tuple.Create(typeof(T), (Action<Form>)(f => answer((T)f))));
            }
        }

        public void Click(string id)
        {
            // Sends the press through the same OnAction callback that the ribbon's buttons use.
            Ribbon.OnAction(new RibbonControl(id));
        }

        public void Select(int start, int end)
        {
            App.Selection.Start = start;
            App.Selection.End = end;
        }

        /// <summary>Picks the drop-down item with this label, as the user does.</summary>
        public void Pick(string dropDown, string label)
        {
            var control = new RibbonControl(dropDown);
            var labels = Items(dropDown);
            int index = labels.IndexOf(label);
            // Fails with the list of available labels when the label is missing.
            Assert.True(index >= 0, label + " not in " + string.Join(",", labels));
            // Items are addressed by position, so the third label becomes id item2 with index 2.
            Ribbon.OnComboAction(control, "item" + index, index);
        }

        public List<string> Items(string dropDown)
        {
            var control = new RibbonControl(dropDown);
            // Reads the count and then each label through the ribbon's combo callbacks, giving the
            // list the user would see.
            return Enumerable.Range(0, Ribbon.combo_getItemCount(control)).Select(i => Ribbon.combo_getItemLabel(control, i)).ToList();
        }

        public void Choose(string entity, string category, string element)
        {
            Pick("entity", entity);
            Pick("category", category);
            Pick("element", element);
        }

        public void LoadData()
        {
            Click("reloadData");
            // Loading finishes asynchronously, so this waits until the ribbon reports data loaded
            // and the watcher has caught the success message box.
            Until(() => Ribbon.XwordDataLoaded(null) && Messages.Contains("Xword data is loaded successfully."));
        }

        /// <summary>Lets this thread's posted work and dialogs run until the condition holds.</summary>
        public void Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before the deadline, so a condition that is already true
            // returns at once without pumping.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out; messages: " + string.Join(" | ", Messages));
                // DoEvents runs work posted to this thread, including the watcher's BeginInvoke
                // calls that close or answer dialogs; without it that work would never run while
                // the test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            // Finds an instance field on the runtime type, public or not; an unknown name makes
            // GetField return null, and the call then fails with a NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Ok(Form form)
        {
            // The form must declare a field named okbutton holding the button to click.
            Get<Button>(form, "okbutton").PerformClick();
        }

        private void Watch()
        {
            while (!_stop)
            {
                Thread.Sleep(30);
                List<Form> forms;
                try
                {
                    // Only visible forms with a created handle qualify, since BeginInvoke needs a
                    // handle.
                    forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.IsHandleCreated && !_seen.Contains(f)).ToList();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (var form in forms)
                {
                    // Any form with a msgbox_text field counts as a message box, whatever its
                    // type.
                    var message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (message != null)
                    {
                        _seen.Add(form);
                        lock (Messages)
                        {
                            Messages.Add((string)message.GetValue(form));
                        }
                        // Close is marshalled to the form's own thread with BeginInvoke, so the
                        // form is not touched from the watcher thread.
                        form.BeginInvoke((Action)form.Close);
                        continue;
                    }
                    Tuple<Type, Action<Form>> answer = null;
                    lock (_answers)
                    {
                        // Only the queue head is compared; an unmatched form stays out of _seen
                        // and is checked again on the next pass.
                        if (_answers.Count > 0 && _answers.Peek().Item1 == form.GetType())
                        {
                            answer = _answers.Dequeue();
                        }
                    }
                    if (answer != null)
                    {
                        _seen.Add(form);
                        // The answer runs on the form's thread, with the form as its argument.
                        form.BeginInvoke(answer.Item2, form);
                    }
                }
            }
        }

        public void Dispose()
        {
            // The watcher stops first and Join waits for its current pass to end, so no answer or
            // close is queued against the add-in after OnShutdown.
            _stop = true;
            _watcher.Join();
            AddIn.OnShutdown();
        }
    }
}
