using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlraDex.Tests
{
    /// <summary>
    ///   Drives forms as a user would: calls their private handlers, answers their message boxes.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        ///   Calls a handler by name, as a click would.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            var m = Ancestry(target as Type ?? target.GetType()).SelectMany(t => t.GetMethods(Any | BindingFlags.DeclaredOnly))
                .First(x => x.Name == method && x.GetParameters().Length == (args.Length == 0 && x.GetParameters().Length == 2 ? 2 : args.Length));
            try {
                return m.Invoke(target is Type ? null : target, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        private static System.Collections.Generic.IEnumerable<Type> Ancestry(Type type)
        {
            for (; type != null; type = type.BaseType) { yield return type; }
        }

        public static T Get<T>(object target, string field)
        {
            foreach (var type in Ancestry(target.GetType())) {
                var f = type.GetField(field, Any);
                if (f != null) { return (T)f.GetValue(target); }
                var p = type.GetProperty(field, Any);
                if (p != null) { return (T)p.GetValue(target); }
            }
            throw new MissingMemberException(target.GetType().Name, field);
        }

        /// <summary>
        ///   Runs the action and closes each message box that it shows; returns their texts, joined.
        /// </summary>
        public static string AnswerMessageBoxes(Action action, DialogResult answer = DialogResult.OK)
        {
            string texts = "";
            WhileTicking(action, () => {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) {
                    texts += box.GetType().GetField("msgbox_text", Any)?.GetValue(box) + "\n";
                    box.DialogResult = answer;
                    box.Close();
                }
            });
            return texts;
        }

        /// <summary>
        ///   Runs the action while a timer calls tick on the UI thread (modal dialogs pump it).
        /// </summary>
        private static void WhileTicking(Action action, Action tick)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => tick();
            timer.Start();
            try {
                action();
            }
            finally {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        ///   Runs the action and answers the first dialog of type T that it opens.
        /// </summary>
        public static void Answer<T>(Action action, Action<T> answer) where T : Form
        {
            bool answered = false;
            WhileTicking(action, () => {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null || answered) { return; }
                answered = true;
                answer(dialog);
            });
            Assert.True(answered, "no " + typeof(T).Name + " was shown");
        }

        /// <summary>
        ///   Types the values into an input dialog's boxes, in order, and presses OK.
        /// </summary>
        public static void Type(Form dialog, params object[] values)
        {
            var boxes = AllControls(dialog).OfType<TextBox>().ToList();
            for (int i = 0; i < values.Length; i++) { boxes[i].Text = Convert.ToString(values[i], System.Globalization.CultureInfo.InvariantCulture); }
            ((Button)dialog.AcceptButton).PerformClick();
        }

        public static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls) {
                yield return child;
                foreach (var grandChild in AllControls(child)) { yield return grandChild; }
            }
        }

        /// <summary>
        ///   Calls tick every 50 ms until done, for at most the given seconds; done must then hold.
        /// </summary>
        public static void Until(Func<bool> done, Action tick, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) {
                System.Threading.Thread.Sleep(50);
                tick();
            }
            Assert.True(done());
        }

        /// <summary>
        ///   Lets the form's timers and posted calls run for a while.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
