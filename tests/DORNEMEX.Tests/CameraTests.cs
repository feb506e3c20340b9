/*
 * Drives Camera through its keyboard, idle and mouse callbacks and reads the eye position and view
 * angles back, checking that a held key moves the eye only on idle() and that a drag turns the
 * view only between button press and release.
 */
using Xunit;

namespace DORNEMEX.Tests
{
    public class CameraTests
    {
        [Theory]
        [InlineData('W', 0f, -96f)]
        [InlineData('A', 1f, -100f)]
        [InlineData('S', 0f, -104f)]
        [InlineData('D', -1f, -100f)]
        public void HeldKeyMovesTheEyeOncePerIdleUntilReleased(char key, float x, float z)
        {
            // The expected values are relative to a start at eye x 0, z -100: W adds 4 to z, S
            // takes 4 off, A adds 1 to x and D takes 1 off.
            var camera = new Camera();
            camera.keyboardDownCallback(key);
            camera.idle();
            Assert.Equal((x, z), (camera.get_eyeX(), camera.get_eyeZ()));
            camera.keyboardUpCallback(key);
            camera.idle();
            Assert.Equal((x, z), (camera.get_eyeX(), camera.get_eyeZ()));
        }

        [Fact]
        public void OneKeyMovesPerIdleCall()
        {
            var camera = new Camera();
            camera.keyboardDownCallback('W');
            camera.keyboardDownCallback('A');
            camera.idle();
            // With W and A both held, only W's step lands, so x stays 0.
            Assert.Equal((0f, -96f), (camera.get_eyeX(), camera.get_eyeZ()));
        }

        [Fact]
        public void DragTurnsTheViewOnlyWhileTheButtonIsDown()
        {
            var camera = new Camera();
            camera.motion(100, 100);
            camera.motion(80, 90);
            Assert.Equal((0f, 0f), (camera.get_angle(), camera.get_up_angle()));
            camera.mouseButtonCallback(true, 100, 100);
            camera.motion(80, 90);
            // From the press at (100, 100), a move to (80, 90), 20 pixels left and 10 up, gives
            // angle 2 and up angle 1.
            Assert.Equal((2f, 1f), (camera.get_angle(), camera.get_up_angle()));
            camera.mouseButtonCallback(false, 80, 90);
            camera.motion(0, 0);
            Assert.Equal((2f, 1f), (camera.get_angle(), camera.get_up_angle()));
        }
    }
}
