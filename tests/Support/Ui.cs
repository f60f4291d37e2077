using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
    // Answers message boxes and modal dialogs while a test drives a form: under Mono a MessageBox is a modal form
    // that a WinForms timer finds in Application.OpenForms.
    public static class Ui
    {
        static readonly Type msgBoxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        static readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
        static System.Threading.Timer watchdog;
        static readonly Dictionary<MessageBoxButtons, DialogResult[]> Results = new Dictionary<MessageBoxButtons, DialogResult[]>
        {
            [MessageBoxButtons.OK] = new[] { DialogResult.OK },
            [MessageBoxButtons.OKCancel] = new[] { DialogResult.OK, DialogResult.Cancel },
            [MessageBoxButtons.AbortRetryIgnore] = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore },
            [MessageBoxButtons.YesNoCancel] = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel },
            [MessageBoxButtons.YesNo] = new[] { DialogResult.Yes, DialogResult.No },
            [MessageBoxButtons.RetryCancel] = new[] { DialogResult.Retry, DialogResult.Cancel },
        };

        // A message box that no test answers (shown after the test's Answer ended) is closed after 20 s, so that
        // the run goes on; its text is written to the output.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void StartWatchdog() => watchdog = new System.Threading.Timer(_ =>
        {
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList().Where(f => f.GetType() == msgBoxType))
                {
                    lock (seen) if (!seen.ContainsKey(f)) seen[f] = DateTime.Now;
                    if (DateTime.Now - seen[f] < TimeSpan.FromSeconds(20)) continue;
                    Console.WriteLine("Unanswered message box closed: " + msgBoxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.BeginInvoke(new Action(() => ((Button[])msgBoxType.GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).First(b => b != null).PerformClick()));
                    lock (seen) seen[f] = DateTime.MaxValue;
                }
            }
            catch { }
        }, null, 2000, 2000);

        // Runs the action; the n-th message box gets answers[n] (the last answer repeats), a button it doesn't have
        // gets its first button. Other modal forms go to onDialog (which closes them), else get the answer.
        // Returns the texts of the message boxes shown.
        public static List<string> Answer(Action action, DialogResult[] answers, Action<Form> onDialog = null)
        {
            var texts = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || handled.Contains(f)) continue;
                    handled.Add(f);
                    if (f.GetType() == msgBoxType)
                    {
                        texts.Add((string)msgBoxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        var answer = answers.Length == 0 ? DialogResult.OK : answers[Math.Min(texts.Count - 1, answers.Length - 1)];
                        // Mono's message box buttons carry no DialogResult: the results its buttons give
                        var results = Results[(MessageBoxButtons)msgBoxType.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)];
                        f.DialogResult = results.Contains(answer) ? answer : results[0];
                    }
                    else if (onDialog != null)
                        onDialog(f);
                    else
                        f.DialogResult = answers.Length == 0 ? DialogResult.Cancel : answers[0];
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static List<string> Answer(Action action, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
            => Answer(action, new[] { answer }, onDialog);

        // Lets a form's Load/Shown and pending events run.
        public static void Pump(int ms = 300)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        // Calls a private handler or method of a form by name, as the user's click would.
        public static object Call(object target, string method, params object[] args)
            => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(target, args);

        // A control or field of a form by name.
        public static T Get<T>(object target, string field)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }
    }
}
