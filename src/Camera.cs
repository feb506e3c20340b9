/*
 * A first-person camera for an OpenGL view that keeps an eye position plus a look direction (at)
 * that is added to the eye to form the look target. Keyboard callbacks set flags in an unmanaged
 * 256-entry key table, and idle polls that table once per call to move the eye. Mouse presses
 * start or stop a drag, and motion turns drag deltas into yaw (angle) and pitch (phiAngle),
 * rebuilding the direction from them. look_at hands eye and eye+at to gluLookAt, and Dispose frees
 * the key table.
 */
using System;
using System.Runtime.InteropServices;

internal class Camera : IDisposable
{
    /// <summary>
    /// Yaw in degrees; atX and atZ are rebuilt from it as sin and cos, so at angle 0 the camera
    /// faces +Z.
    /// </summary>
    private float angle;
    private int screen_width;
    private int screen_height;
    private float oldMouseX;
    private float oldMouseY;
    private float oldMouseZ;
    private float oldPhiAngle;
    private bool mousing;
    private float thetaAngle;
    /// <summary>
    /// Pitch in degrees, raised and lowered by look_up, look_down and vertical mouse drag.
    /// </summary>
    private float phiAngle;
    /// <summary>
    /// The at fields are a direction offset from the eye, not an absolute point; look_at and the
    /// get_*_eye helpers add the eye position to them.
    /// </summary>
    private float atX;
    private float atY;
    private float atZ;
    private float eyeX;
    private float eyeY;
    private float eyeZ;
    private float upX;
    private float upY;
    private float upZ;
    private double angleX;
    private double angleY;
    private float Vtri;
    private unsafe int* keys;

    [DllImport("glu32.dll")]
    private static extern void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);

    /// <summary>
    /// The camera starts at (0, 0, -100), facing +Z toward the origin.
    /// </summary>
    public unsafe Camera()
    {
        this.angle = 0f;
        this.thetaAngle = 0f;
        this.phiAngle = 0f;
        this.atX = 0f;
        this.atY = 0f;
        this.atZ = 1f;
        this.eyeX = 0f;
        this.eyeY = 0f;
        this.eyeZ = -100f;
        this.upX = 0f;
        this.upY = 1f;
        this.upZ = 0f;
        this.angleX = 0.0;
        this.angleY = 0.0;
        this.Vtri = 0f;
        // 0x400 bytes hold 256 ints, so key codes must stay in 0 to 255. Every key starts released.
        this.keys = (int*)Marshal.AllocHGlobal(0x400);
        for (int i = 0; i < 0x100; i++)
        {
            this.keys[i] = 0;
        }
        this.screen_width = 640;
        this.screen_height = 480;
        this.mousing = false;
    }

    /// <summary>
    /// Camera idle function
    /// Camera keys
    /// </summary>
    public unsafe void idle()
    {
        // Because this is an else-if chain, only one movement runs per call: with two of these
        // keys held, only the earlier-tested one acts.
        if (this.keys[0x57] == 1)
        {
            this.move_forward();
        }
        else if (this.keys[0x41] == 1)
        {
            this.strafe_left();
        }
        else if (this.keys[0x53] == 1)
        {
            this.move_backward();
        }
        else if (this.keys[0x44] == 1)
        {
            this.strafe_right();
        }
    }

    /// <summary>
    /// Orient the camera to the degree of 'angle'
    /// </summary>

    public void orientXZ(float angle)
    {
        // Converts degrees to radians; for example, 90 gives atX = 1 and atZ ≈ 0. atY is left
        // unchanged.
        double radians = angle * 0.017453292519943295;
        this.atX = (float)Math.Sin(radians);
        this.atZ = (float)Math.Cos(radians);
    }

    /// <summary>
    /// Tilts the direction to pitch phi (degrees) while keeping the current yaw. The horizontal
    /// part is scaled by cos(phi) and the vertical part by sin(phi), both times R. Because
    /// sin(asin(x)) = x, atY ends up equal to phi in radians times... in effect, with R = 1 and phi
    /// = 30, it is 0.5236. phi in radians must stay within [-R, R], or Asin returns NaN.
    /// </summary>
    public void orientXY(float R, float phi)
    {
        phi *= 0.017453292f;
        phi = (float)Math.Asin(phi / R);
        // Multiplying both arguments by the same factor leaves Atan2 unchanged, so yaw comes
        // straight from the current atX and atZ. Callers must therefore set those before calling.
        double yaw = Math.Atan2(this.atZ * 0.017453292519943295, this.atX * 0.017453292519943295);
        float cosPhi = (float)Math.Cos(phi);
        this.atX = (float)(Math.Cos(yaw) * ((double)cosPhi * R));
        this.atY = ((float)Math.Sin(phi)) * R;
        this.atZ = (float)(Math.Sin(yaw) * ((double)cosPhi * R));
    }

    public void move_forward()
    {
        // Steps 4 units along the full direction, including its vertical part, so looking up also
        // raises the eye.
        this.eyeZ = ((float)(this.atZ * 4.0)) + this.eyeZ;
        this.eyeX = ((float)(this.atX * 4.0)) + this.eyeX;
        this.eyeY = ((float)(this.atY * 4.0)) + this.eyeY;
    }

    public void move_backward()
    {
        this.eyeZ -= (float)(this.atZ * 4.0);
        this.eyeX -= (float)(this.atX * 4.0);
        this.eyeY -= (float)(this.atY * 4.0);
    }

    public void move_up()
    {
        this.eyeY += 1.1f;
    }

    public void move_down()
    {
        this.eyeY -= 1.1f;
    }

    public void strafe_left()
    {
        // Moves along (atZ, -atX), which is perpendicular to the direction in the XZ plane; at =
        // (0, 0, 1) shifts eyeX by +1.
        this.eyeX = (float)(this.atZ + this.eyeX);
        this.eyeZ = (float)(this.eyeZ - ((double)this.atX));
    }

    public void strafe_right()
    {
        this.eyeX = (float)(this.eyeX - ((double)this.atZ));
        this.eyeZ = (float)(this.eyeZ - ((double)(-this.atX)));
    }

    /// <summary>
    /// Head turning left/right
    /// </summary>
    public void pan_left()
    {
        // Each call turns 0.6 degrees, while pan_right turns 0.1 degrees per call.
        this.angle += 0.6f;
        double radians = this.angle * 0.017453292519943295;
        this.atX = (float)Math.Sin(radians);
        this.atZ = (float)Math.Cos(radians);
    }

    public void pan_right()
    {
        this.angle = (float)(this.angle - 0.10000000149011612);
        double radians = this.angle * 0.017453292519943295;
        this.atX = (float)Math.Sin(radians);
        this.atZ = (float)Math.Cos(radians);
    }

    public void look_up()
    {
        // Pitch grows by 0.1 degrees per call and stops once it reaches 45.
        if (this.phiAngle < 45f)
        {
            this.orientXY(1f, this.phiAngle = (float)(this.phiAngle + 0.10000000149011612));
        }
    }

    public void look_down()
    {
        if (this.phiAngle > -45f)
        {
            this.orientXY(1f, this.phiAngle = (float)(this.phiAngle - 0.10000000149011612));
        }
    }
    public void mouseScrollUpCallback()
    {
        this.eyeY += 1.1f;
    }

    public void mouseScrollDownCallback()
    {
        this.eyeY -= 1.1f;
    }

    /// <summary>
    /// Mouse button: a press starts a drag from (x, y), a release ends it
    /// </summary>
    public void mouseButtonCallback([MarshalAs(UnmanagedType.U1)] bool down, int x, int y)
    {
        // Storing the press point makes the first motion delta measure from where the drag began.
        this.mousing = down;
        this.oldMouseX = (float)x;
        this.oldMouseY = (float)y;
    }

    /// <summary>
    /// The byte offset key*4 addresses keys[key], so this clears that key's flag, and
    /// keyboardDownCallback sets it to 1.
    /// </summary>
    public unsafe void keyboardUpCallback(int key)
    {
        *((int*)(key * 4 + ((nint)this.keys))) = 0;
    }

    public unsafe void keyboardDownCallback(int key)
    {
        *((int*)(key * 4 + ((nint)this.keys))) = 1;
    }

    /// <summary>
    /// Mouse motion
    /// </summary>       
    public void motion(int x, int y)
    {
        // Ten pixels of vertical movement give one degree of pitch.
        float pitchStep = (float)(((double)this.oldMouseY - (float)y) / 10.0);
        if (this.mousing)
        {
            this.angle = (float)((float)(((double)this.oldMouseX - (float)x) / 10.0) + this.angle);
            // Past ±360 the yaw resets to 0 instead of wrapping, so 361 becomes 0 rather than 1.
            if ((this.angle > 360f) || (this.angle < -360f))
            {
                this.angle = 0f;
            }
            double radians = this.angle * 0.017453292519943295;
            this.atX = (float)Math.Sin(radians);
            this.atZ = (float)Math.Cos(radians);
            // This must follow the atX and atZ update, because orientXY reads them to recover yaw.
            this.orientXY(1f, this.phiAngle = (float)(this.phiAngle + pitchStep));
        }
        // The last position is updated even when not dragging, so the next drag has no jump from a
        // stale position.
        this.oldMouseX = (float)x;
        this.oldMouseY = (float)y;
    }

    public void look_at()
    {
        // The target is one direction-length ahead of the eye, and the up vector is always +Y.
        gluLookAt(this.eyeX, this.eyeY, this.eyeZ, this.atX + ((double)this.eyeX), this.atY + ((double)this.eyeY), this.atZ + ((double)this.eyeZ), 0.0, 1.0, 0.0);
    }
    public float get_front_eyeX()
    {
        return (float)(this.atX + ((double)this.eyeX));
    }

    public float get_front_eyeY()
    {
        return (float)(this.atY + ((double)this.eyeY));
    }

    public float get_front_eyeZ()
    {
        return (float)(this.atZ + ((double)this.eyeZ));
    }

    public float get_back_eyeX()
    {
        return (float)(this.eyeX - ((double)this.atX));
    }

    public float get_back_eyeY()
    {
        return (float)(this.eyeY - ((double)this.atY));
    }

    public float get_back_eyeZ()
    {
        return (float)(this.eyeZ - ((double)this.atZ));
    }

    /// <summary>
    /// This uses the same (atZ, -atX) offset as strafe_left, giving the point one step to the left;
    /// the right getters mirror it.
    /// </summary>
    public float get_left_eyeX()
    {
        return (float)(this.atZ + ((double)this.eyeX));
    }

    public float get_left_eyeY()
    {
        return (float)(this.atY + ((double)this.eyeY));
    }

    public float get_left_eyeZ()
    {
        return (float)(this.eyeZ - ((double)this.atX));
    }

    public float get_right_eyeX()
    {
        return (float)(this.eyeX - ((double)this.atZ));
    }

    public float get_right_eyeY()
    {
        return (float)(this.atY + ((double)this.eyeY));
    }

    public float get_right_eyeZ()
    {
        return (float)(this.atX + ((double)this.eyeZ));
    }

    public float get_eyeX()
    {
        return this.eyeX;
    }

    public float get_eyeY()
    {
        return this.eyeY;
    }

    public float get_eyeZ()
    {
        return this.eyeZ;
    }

    public float get_angle()
    {
        return this.angle;
    }

    public float get_up_angle()
    {
        return this.phiAngle;
    }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // After this the key table is gone, so idle and the keyboard callbacks must not be called
        // again.
        Marshal.FreeHGlobal((IntPtr)this.keys);
        this.keys = null;
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
