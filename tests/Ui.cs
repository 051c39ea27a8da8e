using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Terminal.Tests
{
    /// <summary>
    /// Runs the tests' forms on one UI thread and reaches their designer fields by name.
    /// </summary>
    static class Ui
    {
        public const string RegistryKey = @"HKEY_CURRENT_USER\Software\Lorrevio\Terminal7";
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();
        static readonly CultureInfo culture = new CultureInfo("en-US");

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs the body on the UI thread with fresh settings, a fresh history folder and the
        /// given registry values, and closes every form it left open.
        /// </summary>
        public static void Run(Action body, params object[] settings)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try
                    {
                        Thread.CurrentThread.CurrentUICulture = culture;
                        Thread.CurrentThread.CurrentCulture = culture;
                        Registry.CurrentUser.DeleteSubKeyTree(@"Software\Lorrevio\Terminal7", false);
                        string histories = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Terminal7");
                        if (Directory.Exists(histories)) Directory.Delete(histories, true);
                        for (int i = 0; i < settings.Length; i += 2)
                            Registry.SetValue(RegistryKey, (string)settings[i], settings[i + 1].ToString());
                        body();
                    }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        foreach (System.Windows.Forms.Timer t in timers) t.Dispose();
                        timers.Clear();
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
                        Application.DoEvents();
                    }
                    done.Set();
                });
                Assert.True(done.WaitOne(120000), "the UI thread did not finish");
            }
            if (error is TargetInvocationException) error = error.InnerException;
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Starts the main window as Program.Main does, without its message loop.</summary>
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>The common dialog (file, colour) that Mono shows in this form.</summary>
        public static CommonDialog Dialog(Form form)
        {
            return Get<CommonDialog>(form, "owner");
        }

        /// <summary>Types the file name into Mono's file dialog and clicks Open / Save.</summary>
        public static void ChooseFile(Form form, string path)
        {
            CommonDialog dialog = Dialog(form);
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Get<Button>(dialog, "openSaveButton").PerformClick();
        }

        /// <summary>Calls a non-public method, such as a control's OnKeyPress.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static KeyPressEventArgs Key(Control control, char c)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            Call(control, "OnKeyPress", e);
            return e;
        }

        /// <summary>
        /// Types into a text box: each key is raised through OnKeyPress, and a printable key
        /// that no handler took lands at the caret in the box's CharacterCasing, as a real key
        /// does after its KeyPress.
        /// </summary>
        public static void Type(TextBoxBase box, string text)
        {
            foreach (char c in text)
                if (!Key(box, c).Handled && c >= ' ')
                    box.SelectedText = c.ToString();
        }

        public static void MouseDown(Control control)
        {
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        /// <summary>Pumps messages until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Pump(int ms)
        {
            WaitFor(() => false, ms);
        }

        /// <summary>
        /// Answers the next modal form that is not one of the given ones: the handler gets it
        /// while it is shown. Returns a function that tells whether it was answered.
        /// </summary>
        public static Func<bool> Answer(Action<Form> handler, params Form[] known)
        {
            bool answered = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !known.Contains(f));
                if (dialog == null) return;
                timer.Stop();
                answered = true;
                handler(dialog);
            };
            timer.Start();
            return () => answered;
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && match((T)c)) return (T)c;
                T inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>The text of a message box that Mono's MessageBox shows.</summary>
        public static string MessageText(Form box)
        {
            return Get<string>(box, "msgbox_text");
        }

        public static void Set(string name, object value)
        {
            Registry.SetValue(RegistryKey, name, value.ToString());
        }

        public static string Setting(string name)
        {
            return (string)Registry.GetValue(RegistryKey, name, null);
        }
    }
}
