using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORNEMEX.Tests
{
    /// <summary>
    /// Finds controls and menu items by name, and drives modal dialogs while they are shown, as a
    /// user would.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The menu item at a path such as "Help/Tutorial".
        /// </summary>
        public static ToolStripMenuItem Menu(Form form, string path)
        {
            ToolStripItemCollection items = form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path.Split('/'))
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                items = item.DropDownItems;
            }
            return item;
        }

        /// <summary>
        /// Runs show, which opens dialogs modally one after another, and answers each with the next
        /// of answers once it is on screen; a dialog an answer leaves open is closed, and a dialog
        /// beyond the answers is closed and fails the call.
        /// </summary>
        public static void Dialogs(Action show, params Action<Form>[] answers)
        {
            Exception failure = null;
            Form current = null;
            int answered = 0;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null || dialog == current)
                    {
                        return;
                    }
                    current = dialog;
                    if (answered == answers.Length)
                    {
                        failure = failure ?? new Exception("a dialog more: " + dialog.GetType().Name);
                        dialog.Close();
                        return;
                    }
                    try { answers[answered++](dialog); }
                    catch (Exception ex) { failure = failure ?? ex; }
                    if (dialog.Visible) dialog.Close();
                };
                timer.Start();
                show();
            }
            if (failure != null) throw new Exception("while a dialog was shown", failure);
            Assert.Equal(answers.Length, answered);
        }

        public static T Modal<T>(Action show, Action<T> drive) where T : Form
        {
            T dialog = null;
            Dialogs(show, d => drive(dialog = Assert.IsAssignableFrom<T>(d)));
            return dialog;
        }

        /// <summary>
        /// Raises one of a control's own input events, such as OnKeyDown, as the window system
        /// would.
        /// </summary>
        public static void Raise(Control control, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Lets the window's message loop run, timers included, until done holds or the time is up.
        /// </summary>
        public static void Wait(int milliseconds, Func<bool> done = null)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds && (done == null || !done()))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        public static void ShowModal(Form dialog, Action drive)
        {
            Modal<Form>(() => dialog.ShowDialog(), d => drive());
        }
    }
}
