/*
 * Tests the 3D view window by showing a Form1, feeding input straight to its view control through
 * Ui, and checking the display-list handles in Module1 and the camera's eye and angles afterwards.
 */
using System.Windows.Forms;
using Xunit;

namespace DORNEMEX.Tests
{
    public class ViewTests
    {
        [Fact]
        public unsafe void ViewBuildsTheDisplayListsWhenItIsCreated()
        {
            // Zeroing these first means a nonzero handle after Show can only come from this
            // window's creation.
            Module1.sphereList18 = 0u;
            Module1.cylinderList = 0u;
            using (var window = new Form1())
            {
                window.Show();
                Assert.NotEqual(0u, Module1.sphereList18);
                Assert.NotEqual(0u, Module1.unitSphereList);
                Assert.NotEqual(0u, Module1.cylinderList);
                Assert.True(Module1.quadric != null);
            }
        }

        [Fact]
        public void HeldKeyMovesTheEyeOnTheTimerUntilReleased()
        {
            using (var window = new Form1())
            {
                window.Show();
                Control view = Ui.Find<Control>(window, "view");
                Ui.Raise(view, "OnKeyDown", new KeyEventArgs(Keys.W));
                // A held key moves nothing by itself; Wait pumps messages so the timer can step
                // the eye, until it passes -100 or five seconds pass.
                Ui.Wait(5000, () => window.camera.get_eyeZ() > -100f);
                Assert.True(window.camera.get_eyeZ() > -100f);
                Ui.Raise(view, "OnKeyUp", new KeyEventArgs(Keys.W));
                // The first wait lets a tick already due run out; the eye must then hold still for
                // 200 ms more.
                Ui.Wait(100);
                float stopped = window.camera.get_eyeZ();
                Ui.Wait(200);
                Assert.Equal(stopped, window.camera.get_eyeZ());
            }
        }

        [Fact]
        public void LeftDragTurnsTheViewAndWheelLiftsTheEye()
        {
            using (var window = new Form1())
            {
                window.Show();
                Control view = Ui.Find<Control>(window, "view");
                Ui.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 100, 100, 0));
                // Moves with no button down must leave the angle at 0.
                Ui.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));
                Assert.Equal(0f, window.camera.get_angle());
                Ui.Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                // The drag from (100,100) to (80,90) moves 20 across and 10 down, expected to give
                // angle 2 and up angle 1.
                Ui.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 80, 90, 0));
                Ui.Raise(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 80, 90, 0));
                Assert.Equal(2f, window.camera.get_angle());
                Assert.Equal(1f, window.camera.get_up_angle());
                // One wheel notch of 120 is expected to lift the eye to 1.1.
                Ui.Raise(view, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 80, 90, 120));
                Assert.Equal(1.1f, window.camera.get_eyeY());
            }
        }
    }
}
