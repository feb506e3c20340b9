/*
 * Shows Form1 and drives its menu items, checking the File, Haptics and Help menus, that File/Exit
 * disposes the window, and that tutorial progress carries over between separate showings of the
 * tutorial pop-up.
 */
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowHasItsMenusAndExitCloses()
        {
            var window = new Form1();
            window.Show();
            Assert.NotNull(Ui.Menu(window, "File/Open..."));
            Assert.True(Ui.Menu(window, "Haptics").DropDownItems.Count > 0);
            Assert.NotNull(Ui.Menu(window, "Help/Tutorial"));
            Ui.Menu(window, "File/Exit").PerformClick();
            Assert.True(window.IsDisposed);
        }

        [Theory]
        [InlineData("loadFromPDB", 5, "Final Stage")]
        [InlineData("loadFromHaptiMOL", 4, "Final Stage")]
        public void EachTutorialShowingGoesOnAtTheNextStage(string path, int stages, string last)
        {
            var window = new Form1();
            window.Show();
            ToolStripMenuItem tutorial = Ui.Menu(window, "Help/Tutorial");
            // The first showing picks a path, advances to stage 1 and presses the button again,
            // which closes it.
            Ui.Modal<TutorialPopUp>(tutorial.PerformClick, popUp =>
            {
                Ui.Find<Button>(popUp, path).PerformClick();
                Ui.Find<Button>(popUp, "nextTutorialStep").PerformClick();
                Assert.Contains("Stage 1", Ui.Find<RichTextBox>(popUp, "instructionBox").Text);
                Ui.Find<Button>(popUp, "nextTutorialStep").PerformClick();
            });
            // Every later opening of Help/Tutorial starts one stage further on, with the button
            // already reading OK. For the PDB path stages 2 to 4 are named and the fifth showing
            // reads Final Stage; the HaptiMOL path reaches it one stage sooner.
            for (int stage = 2; stage <= stages; stage++)
            {
                string expected = stage == stages ? last : "Stage " + stage;
                Ui.Modal<TutorialPopUp>(tutorial.PerformClick, popUp =>
                {
                    Assert.Contains(expected, Ui.Find<RichTextBox>(popUp, "instructionBox").Text);
                    Assert.Equal("OK", Ui.Find<Button>(popUp, "nextTutorialStep").Text);
                    Ui.Find<Button>(popUp, "nextTutorialStep").PerformClick();
                    Assert.False(popUp.Visible);
                });
            }
            window.Close();
        }
    }
}
