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
        /// Runs show, which opens a dialog of type T modally, and drives that dialog once it is on
        /// screen; the dialog is closed afterwards if drive left it open.
        /// </summary>
        public static T Modal<T>(Action show, Action<T> drive) where T : Form
        {
            Exception failure = null;
            T dialog = null;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Stop();
                    try { drive(dialog); }
                    catch (Exception ex) { failure = ex; }
                    if (dialog.Visible) dialog.Close();
                };
                timer.Start();
                show();
            }
            if (failure != null) throw new Exception("while the dialog was shown", failure);
            Assert.NotNull(dialog);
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
        /// Lets the window's message loop run, timers included, for the given time.
        /// </summary>
        public static void Wait(int milliseconds)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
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
