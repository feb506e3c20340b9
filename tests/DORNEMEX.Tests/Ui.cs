using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORNEMEX.Tests
{
    /// <summary>
    /// Finds a form's controls by name and shows a dialog modally, as the program does, while a
    /// test drives it.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void ShowModal(Form dialog, Action drive)
        {
            Exception failure = null;
            dialog.Shown += (s, e) => dialog.BeginInvoke(new Action(() =>
            {
                try { drive(); }
                catch (Exception ex) { failure = ex; }
                if (failure != null || dialog.Visible) dialog.Close();
            }));
            dialog.ShowDialog();
            if (failure != null) throw new Exception("while the dialog was shown", failure);
        }
    }
}
