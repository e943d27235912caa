// The program's singletons (DataManager, Settings) and its settings files are shared: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MachiChar.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>Runs test code on an STA UI thread and answers the dialogs it opens as a user would.</summary>
    internal static class Ui
    {
        /// <summary>Runs <paramref name="body"/> on a new STA thread and rethrows what it throws.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI test hung");
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>
        /// While <paramref name="action"/> runs on the UI thread, each modal form that opens (a message box
        /// or a dialog) is passed to <paramref name="answer"/>, which closes it as a user would.
        /// Returns the captions and texts of the forms answered.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> answer)
        {
            var seen = new List<string>();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                    before.Add(f);
                    seen.Add(f.Text + "|" + Texts(f));
                    answer(f);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Closes a dialog with the given result, as pressing its button would.</summary>
        public static Action<Form> Press(DialogResult result) => f => f.DialogResult = result;

        /// <summary>The texts of a form's controls, joined.</summary>
        public static string Texts(Control c) =>
            string.Join(" ", c.Controls.Cast<Control>().Select(x => x.Text + " " + Texts(x)));

        /// <summary>Lets pending window messages run.</summary>
        public static void Pump(int times = 5)
        {
            for (int i = 0; i < times; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }
    }
}
