using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolviDex.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: controls by name, buttons by click, and every
    /// window that a click opens modally (message boxes, dialogs) handed to a callback that closes it.
    /// </summary>
    static class Ui
    {
        public static readonly string DataRoot =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "obsanix ProNavi");

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>A start with no data yet: the program keeps its data under $HOME, a temporary folder in the tests.</summary>
        public static SolviDexStartForm FreshStart()
        {
            Assert.StartsWith(Path.GetTempPath(), DataRoot);
            if (Directory.Exists(DataRoot))
            {
                Directory.Delete(DataRoot, true);
            }
            return new SolviDexStartForm();
        }

        /// <summary>The text of a message box shown by Mono's Windows Forms.</summary>
        public static string MessageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? null : (string)text.GetValue(box);
        }

        /// <summary>Runs action; each window that opens meanwhile goes to onModal, which must close it.</summary>
        public static void WithModal(Action action, Action<Form> onModal)
        {
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && known.Add(form))
                    {
                        onModal(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>Runs action and returns the texts of the message boxes it showed, each closed at once.</summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            WithModal(action, box => { texts.Add(MessageText(box)); box.Close(); });
            return texts;
        }

        public static void WaitUntil(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
