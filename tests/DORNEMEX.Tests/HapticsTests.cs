/*
 * Checks the haptics state behind Form1 and the Module1 wall, goal and bound routines by reading
 * and writing the native SensableHaptics block at fixed byte offsets. The window tests show Form1
 * and watch its haptics pointer, its menu and any warning dialog. The other tests build a bare
 * 1376-byte block with Module1.@new and call the routines directly.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public unsafe class HapticsTests
    {
        [Fact]
        public void NoWarningWhileTheDeviceRestsAndTheWallsEaseOutToTheirTargets()
        {
            using (var window = new Form1())
            {
                window.Show();
                byte* data = (byte*)window.haptics;
                // bounds[3] reads 25 just after Show; once byte 28 has cleared, all six bounds
                // must sit at -50 and 50.
                double* bounds = (double*)(data + 1232);
                Assert.Equal(25.0, bounds[3]);
                Ui.Wait(10000, () => data[28] == 0);
                Assert.Single(Application.OpenForms.OfType<Form>(), f => f.Visible);
                Assert.True(Module1.IsHapticsOn(window.haptics));
                for (int i = 0; i < 6; i++) Assert.Equal(i < 3 ? -50.0 : 50.0, bounds[i], 3);
            }
        }

        [Theory]
        [InlineData(0, typeof(HapticsVelErrorForm))]
        [InlineData(1, typeof(HapticsForceErrorForm))]
        [InlineData(2, typeof(HapticsSpherePenetrationErrorForm))]
        public void FastDeviceWarnsUntilDisableForcesAndAgainOnceHapticsAreBackOn(int limit, System.Type warning)
        {
            using (var window = new Form1())
            {
                window.Show();
                byte* data = (byte*)window.haptics;
                // Each case pushes one value past its limit: limit 0 writes 2000 into the double
                // at 1184, limit 1 sets a device value through hdSetDoublev, and limit 2 writes 3
                // into the float at 116.
                double* fast = stackalloc double[] { 20.0, 0.0, 0.0 };
                if (limit == 0) *(double*)(data + 1184) = 2000.0;
                if (limit == 1) Module1.hdSetDoublev(8273u, fast);
                if (limit == 2) *(float*)(data + 116) = 3f;
                // Handles whichever warning appears: it checks that the dialog has the type
                // expected for this limit, ticks disableForces and presses OK.
                System.Action<Form> disableForces = dialog =>
                {
                    Assert.IsType(warning, dialog);
                    Ui.Find<CheckBox>(dialog, "disableForces").Checked = true;
                    Ui.Find<Button>(dialog, "okButton").PerformClick();
                };
                try
                {
                    Ui.Modal(() =>
                    {
                        Ui.Wait(10000, () => !Module1.IsHapticsOn(window.haptics));
                        Ui.Wait(300);
                    }, disableForces);
                    Assert.False(Ui.Menu(window, "Haptics/Haptics On").Checked);
                    // Disabling forces also clears the error byte at this limit's index.
                    Assert.Equal(0, ((byte*)Module1.GetErrors(window.haptics))[limit]);
                    Ui.Modal(() =>
                    {
                        // Turning haptics back on while the fault persists must raise the same
                        // warning again.
                        Ui.Menu(window, "Haptics/Haptics On").PerformClick();
                        Ui.Wait(10000, () => !Module1.IsHapticsOn(window.haptics));
                    }, disableForces);
                }
                finally
                {
                    // The finally block always writes a zero vector back through hdSetDoublev, so
                    // the value set for limit 1 does not outlast a failed assertion.
                    fast[0] = 0.0;
                    Module1.hdSetDoublev(8273u, fast);
                }
            }
        }

        [Fact]
        public void HapticsMenuTogglesHaptics()
        {
            using (var window = new Form1())
            {
                window.Show();
                ToolStripMenuItem item = Ui.Menu(window, "Haptics/Haptics On");
                // Haptics start on, so the first click turns them off and the second turns them
                // back on, with the menu check following the state.
                item.PerformClick();
                Assert.False(item.Checked);
                Assert.False(Module1.IsHapticsOn(window.haptics));
                item.PerformClick();
                Assert.True(item.Checked);
                Assert.True(Module1.IsHapticsOn(window.haptics));
            }
        }

        [Fact]
        public void RightDragMovesTheGoal()
        {
            using (var window = new Form1())
            {
                window.Show();
                Control view = Ui.Find<Control>(window, "view");
                float* goal = (float*)((byte*)window.haptics + 568);
                // A right drag from (100, 100) to (150, 200), 50 pixels across and 100 down, moves
                // the goal by 1 and -2; the later move to (300, 300) with no button held leaves
                // the goal alone but is recorded in the floats at 520 and 524.
                Ui.Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 100, 100, 0));
                Ui.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 150, 200, 0));
                Ui.Raise(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 150, 200, 0));
                Ui.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 300, 300, 0));
                Assert.Equal(1f, goal[0], 5);
                Assert.Equal(-2f, goal[1], 5);
                Assert.Equal(new[] { 300f, 300f }, new[] { *(float*)((byte*)window.haptics + 520), *(float*)((byte*)window.haptics + 524) });
            }
        }

        /// <summary>
        /// Builds a bare block with bounds of -10 and 10 on every axis, 0.5 in the float at 264 and
        /// haptics on, for direct calls to ApplyBoundaryForces.
        /// </summary>
        private static SensableHaptics* Walls()
        {
            var haptics = (SensableHaptics*)Module1.@new(1376u);
            double* bounds = (double*)((byte*)haptics + 1232);
            for (int i = 0; i < 6; i++) bounds[i] = i < 3 ? -10.0 : 10.0;
            *(float*)((byte*)haptics + 264) = 0.5f;
            Module1.SetHapticsOn(haptics, true);
            return haptics;
        }

        /// <summary>
        /// A proxy at -12 lies 2 past the -10 wall and one at 14 lies 4 past +10; with 0.5 at
        /// offset 264 the goal gets 2 × 0.5 = 1 and -4 × 0.5 = -2, pointing back inside. Axis 0
        /// maps to walls 2 and 3, axis 1 to 5 and 4, and axis 2 to 0 and 1.
        /// </summary>
        [Theory]
        [InlineData(0, -12f, 2, 1f)]
        [InlineData(0, 14f, 3, -2f)]
        [InlineData(1, -12f, 5, 1f)]
        [InlineData(1, 14f, 4, -2f)]
        [InlineData(2, -12f, 0, 1f)]
        [InlineData(2, 14f, 1, -2f)]
        public void WallPushesTheGoalBackAndSetsItsFlag(int axis, float proxy, int wall, float push)
        {
            SensableHaptics* haptics = Walls();
            byte* data = (byte*)haptics;
            ((float*)(data + 300))[axis] = proxy;
            Module1.ApplyBoundaryForces(haptics);
            Assert.Equal(push, ((float*)(data + 568))[axis]);
            for (int i = 0; i < 6; i++) Assert.Equal(i == wall ? 1 : 0, data[704 + i]);
            ((float*)(data + 300))[axis] = 0f;
            Module1.ApplyBoundaryForces(haptics);
            Assert.Equal(0, data[704 + wall]);
        }

        [Fact]
        public void NoWallWorksWhileHapticsAreOff()
        {
            SensableHaptics* haptics = Walls();
            byte* data = (byte*)haptics;
            Module1.SetHapticsOn(haptics, false);
            ((float*)(data + 300))[0] = -20f;
            Module1.ApplyBoundaryForces(haptics);
            Assert.Equal(0f, ((float*)(data + 568))[0]);
            // Byte 706 is the flag of wall 2, the low wall of axis 0.
            Assert.Equal(0, data[706]);
        }

        [Fact]
        public void BoundsEaseTowardTheTargetsAndStopAtProgressOne()
        {
            var haptics = (SensableHaptics*)Module1.@new(1376u);
            byte* data = (byte*)haptics;
            double* targets = (double*)(data + 1328);
            double* bounds = (double*)(data + 1232);
            // With targets of ±40, ResetHapticBounds sets bounds[3] to 20 before any easing.
            for (int i = 0; i < 6; i++) targets[i] = i < 3 ? -40.0 : 40.0;
            Module1.ResetHapticBounds(haptics);
            Assert.Equal(20.0, bounds[3]);
            data[242] = 1;
            double previous = bounds[3];
            int steps = 0;
            // The 100-step cap turns a flag that never clears into a failed count rather than an
            // endless loop; at 0.25 per call the test expects five calls, each moving bounds[3] up
            // without passing 40.
            while (data[28] != 0 && steps < 100)
            {
                Module1.InterpolateBounds(haptics, 0.25f);
                Assert.True(bounds[3] >= previous && bounds[3] <= 40.0);
                previous = bounds[3];
                steps++;
            }
            Assert.Equal(5, steps);
            Assert.True(bounds[3] > 30.0);
            Module1.InterpolateBounds(haptics, 0.25f);
            Assert.Equal(previous, bounds[3]);
        }
    }
}
