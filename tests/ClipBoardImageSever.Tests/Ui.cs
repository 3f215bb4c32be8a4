/*
 * Runs every form action on one background STA thread that drains a queue of actions, as the
 * program has a single UI thread. Run posts an action there and blocks the test thread until it
 * finishes or 20 seconds pass, rethrowing any failure with its original stack. Answer, run on that
 * thread, polls open forms with a timer and responds to modal windows while the action is inside
 * their message loop. The remaining helpers reach private fields and methods by reflection, open a
 * Form1 whose settings go to a temp file, and build solid bitmaps.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PririVel.Util;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClipBoardImageSever.Tests
{
    // Test helpers: one UI thread for every form, as the program has, and answers for the
    // modal windows that the program opens.
    static class Ui
    {
        /// <summary>
        /// Includes non-public and static members, so Get, Set and Call reach fields and methods
        /// the forms keep private.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // The messenger is created on the UI thread before it runs its first queued action, so
            // every action can rely on it.
            string table = MessageTable;
            BlockingCollection<Action> queue = work;
            Thread t = new Thread(() =>
            {
                // As Program.Main does, from the program's own message table.
                ErrorMessenger.CreateErrorMessenger(table);
                // Blocks while the queue is empty; as a background thread it never keeps the test
                // process alive.
                foreach (Action a in queue.GetConsumingEnumerable()) a();
            });
            // Windows Forms and the clipboard need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        public static string MessageTable
        {
            get { return new ResourceManager("ClipBoardImageSever.Properties.Resources", typeof(Form1).Assembly).GetString("ErrorMessage"); }
        }

        // Where the forms of the tests keep setting.xml, instead of the test host's folder.
        public static readonly string SettingFile = Path.Combine(Path.GetTempPath(), "cbis-setting.xml");

        public static void Run(Action a)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() => { try { a(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            // done is set in finally, so a throwing action still releases this wait; after a
            // timeout the thread stays blocked and later Runs queue behind it.
            if (!done.Wait(TimeSpan.FromSeconds(20))) throw new TimeoutException("UI thread blocked");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Runs a, answering each message box with answer and handing any other modal window to
        // dialog; returns the texts of the message boxes.
        public static List<string> Answer(Action a, DialogResult answer = DialogResult.OK, Action<Form> dialog = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Dropping hidden or modeless forms from seen lets a form that is shown
                        // modally again be answered again.
                        if (!f.Visible || !f.Modal) { seen.Remove(f); continue; }
                        // Without this check the same window would be handled on every 50 ms tick.
                        if (!seen.Add(f)) continue;
                        // Forms with a msgbox_text field are treated as message boxes; setting
                        // DialogResult closes a modal form.
                        FieldInfo text = f.GetType().GetField("msgbox_text", All);
                        if (text != null)
                        {
                            texts.Add((string)text.GetValue(f));
                            f.DialogResult = answer;
                        }
                        else if (dialog != null)
                        {
                            // Outside the tick, so that the boxes the dialog opens are answered too.
                            Form d = f;
                            d.BeginInvoke((Action)(() => dialog(d)));
                        }
                    }
                };
                timer.Start();
                // Ticks fire only while a pumps messages, such as inside a modal loop; disposing
                // the timer afterwards stops them.
                a();
            }
            return texts;
        }

        public static string Message(string key, params string[] args)
        {
            // Lines are key, tab, text; First throws if the key is missing. With "Err\tNo
            // {0}<br>x" and "a", the result is "No a\nx".
            string line = MessageTable.Split('\n').First(l => l.StartsWith(key + "\t"));
            return string.Format(line.Substring(key.Length + 1).TrimEnd('\r').Replace("<br>", "\n"), args);
        }

        public static Form1 Open(string album = null)
        {
            Form1 f = album == null ? new Form1() : new Form1(album);
            f.Show();
            // The field is set after Show, so only code running after Open returns uses the temp
            // settings file.
            Application.DoEvents();
            Set(f, "settingFileName", SettingFile);
            return f;
        }

        // Types path into Mono's file dialog and presses its Save or Open button.
        public static Action<Form> FileDialog(string path)
        {
            return d =>
            {
                // The first drop-down combo box is taken as the file name box; First throws if
                // none matches.
                d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Overloads are matched only by name and argument count; the first match wins.
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            // The inner exception is rethrown so tests see the method's own exception; the
            // trailing throw only satisfies the compiler.
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static void Click(object form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
            // Handles the messages the click posted before the test continues.
            Application.DoEvents();
        }

        public static ListBox Album(Form1 f)
        {
            return Get<ListBox>(f, "imageList");
        }

        public static Bitmap Solid(int width, int height, Color color)
        {
            Bitmap b = new Bitmap(width, height);
            // Only the Graphics is disposed; the caller owns the returned bitmap.
            using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
            return b;
        }
    }
}
