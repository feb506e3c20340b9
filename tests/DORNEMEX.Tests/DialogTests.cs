/*
 * Opens each dialog through Ui.ShowModal and drives its controls by name inside the callback while
 * the dialog is shown. Checks placed after ShowModal read what the dialog keeps once it has
 * closed. Covers the cutoff prompt's validation, the tutorial pop-up's first stage, the three
 * haptic warnings' disable-forces choice and the initial processing view's OK button.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// A value of 6.5 lies below the floor of seven and "eleven" does not parse; both must turn
        /// label4 red and leave the dialog open.
        /// </summary>
        [Theory]
        [InlineData("6.5")]
        [InlineData("eleven")]
        public void CutoffBelowSevenOrNotANumberTurnsTheHintRedAndStaysOpen(string entered)
        {
            var dialog = new CutoffInput();
            Ui.ShowModal(dialog, () =>
            {
                Ui.Find<TextBox>(dialog, "textBox1").Text = entered;
                Ui.Find<Button>(dialog, "loadFromHMol").PerformClick();
                Assert.Equal(Color.Red, Ui.Find<Label>(dialog, "label4").ForeColor);
                Assert.True(dialog.Visible);
            });
        }

        /// <summary>
        /// Closing without accepting a value leaves getRc at -1.
        /// </summary>
        [Fact]
        public void CutoffClosedWithoutAValueLeavesMinusOne()
        {
            var dialog = new CutoffInput();
            Ui.ShowModal(dialog, () => dialog.Close());
            Assert.Equal(-1f, dialog.getRc());
        }

        /// <summary>
        /// Seven itself is accepted, so the lower bound is inclusive; the dialog hides and getRc
        /// returns 7 after ShowModal returns.
        /// </summary>
        [Fact]
        public void CutoffOfSevenClosesWithTheValue()
        {
            var dialog = new CutoffInput();
            Ui.ShowModal(dialog, () =>
            {
                Ui.Find<TextBox>(dialog, "textBox1").Text = "7";
                Ui.Find<Button>(dialog, "loadFromHMol").PerformClick();
                Assert.False(dialog.Visible);
            });
            Assert.Equal(7f, dialog.getRc());
        }

        [Theory]
        [InlineData("loadFromPDB", "fileOpenImg")]
        [InlineData("loadFromHaptiMOL", "fileOpenImg")]
        public void TutorialPathGoesToStageOneThenOkCloses(string path, string picture)
        {
            var tutorial = new TutorialPopUp();
            Ui.ShowModal(tutorial, () =>
            {
                // next is found before the path button is clicked; once stage 1 shows, its text
                // reads OK and the same button closes the pop-up.
                var next = Ui.Find<Button>(tutorial, "nextTutorialStep");
                Ui.Find<Button>(tutorial, path).PerformClick();
                next.PerformClick();
                Assert.Contains("Stage 1", Ui.Find<RichTextBox>(tutorial, "instructionBox").Text);
                Assert.True(Ui.Find<PictureBox>(tutorial, picture).Visible);
                Assert.NotNull(Ui.Find<PictureBox>(tutorial, picture).Image);
                Assert.Equal("OK", next.Text);
                next.PerformClick();
                Assert.False(tutorial.Visible);
            });
        }

        /// <summary>
        /// getHapticState is fetched by reflection because the form arrives only as a System.Type;
        /// after OK it returns whatever the disableForces box held.
        /// </summary>
        [Theory]
        [InlineData(typeof(HapticsVelErrorForm), false)]
        [InlineData(typeof(HapticsForceErrorForm), true)]
        [InlineData(typeof(HapticsSpherePenetrationErrorForm), true)]
        public void HapticWarningOkClosesAndStateFollowsDisableForces(System.Type form, bool disable)
        {
            var warning = (Form)System.Activator.CreateInstance(form);
            Ui.ShowModal(warning, () =>
            {
                Ui.Find<CheckBox>(warning, "disableForces").Checked = disable;
                Ui.Find<Button>(warning, "okButton").PerformClick();
                Assert.False(warning.Visible);
            });
            Assert.Equal(disable, (bool)form.GetMethod("getHapticState").Invoke(warning, null));
        }

        [Fact]
        public void SetupIsasClosesTheInitialProcessingView()
        {
            var view = new InitialProcessingView();
            Ui.ShowModal(view, () =>
            {
                Ui.Find<Button>(view, "okButton").PerformClick();
                Assert.False(view.Visible);
            });
        }
    }
}
