/*
 * Reads and writes fields of native haptics, model and atom structures at fixed byte offsets, and
 * wraps the haptic scheduler, OpenGL drawing and atom-pointer copies used with them. Most methods
 * are thin accessors: the struct pointer plus a constant offset gives a flag, float, matrix or
 * stored pointer, so every caller must share one memory layout. Pointers are stored as 32-bit
 * ints, so the offsets hold only for that layout. ApplyBoundaryForces, InterpolateBounds and
 * CheckForErrors read and write the same bounds, goal and flag fields that the setters fill.
 * GCHandle helpers link managed Windows Forms controls to native slots that hold the handle as an
 * int.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;
using System.Runtime.InteropServices;


partial class Module1
{

    /// <summary>
    /// Each double is narrowed to float and stored in three consecutive 4-byte slots at 180, 184
    /// and 188.
    /// </summary>
    internal static unsafe void SetSuperAtomVector(SuperAtom* superAtom, double xV, double yV, double zV)
    {
        *(float*)((byte*)superAtom + 180) = (float)xV;
        *(float*)((byte*)superAtom + 184) = (float)yV;
        *(float*)((byte*)superAtom + 188) = (float)zV;
    }

    internal static unsafe int GetAtomCount(ElasticNetworkModel* model)
    {
        // Read as a plain int at 604, next to the selection count at 600.
        return *(int*)((byte*)model + 604);
    }

    internal static unsafe void SetZoom(ElasticNetworkModel* model, float newZoom)
    {
        *(float*)((byte*)model + 512) = newZoom;
    }

    internal static unsafe int* GetMouseDownFlag(ElasticNetworkModel* model)
    {
        // Returns the flag's address, not its value, so the caller can both read and change it in
        // place.
        return (int*)((byte*)model + 520);
    }

    internal static unsafe int GetSelectionCount(ElasticNetworkModel* model)
    {
        return *(int*)((byte*)model + 600);
    }

    internal static unsafe void SetStatusBarProgressBar(SensableHaptics* haptics, ProgressBar statusBarProgressBar)
    {

        // The int at 1136 holds a GCHandle value, so the handle must already be allocated; a zero
        // value makes the cast throw. Setting Target swaps the referenced progress bar without
        // freeing or reallocating the handle.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((byte*)haptics + 1136));
        handle.Target = statusBarProgressBar;
    }

    /// <summary>
    /// GetAutoFocus reads back this same int at 252.
    /// </summary>
    internal static unsafe void SetAutoFocus(SensableHaptics* haptics, int r)
    {

        *(int*)((byte*)haptics + 252) = r;
    }

    internal static unsafe Atom* GetCurrentAtom(SensableHaptics* haptics)
    {

        // The 32-bit int at 416 is reinterpreted as an Atom pointer; a zero gives a null pointer.
        return (Atom*)*(int*)((byte*)haptics + 416);
    }

    internal static unsafe void SetModeFlag(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 484) = newState;
    }

    internal static unsafe int GetAutoFocus(SensableHaptics* haptics)
    {
        return *(int*)((byte*)haptics + 252);
    }

    /// <summary>
    /// Byte 238 is the haptics-on flag shared with IsHapticsOn, ToggleHaptics and
    /// ApplyBoundaryForces.
    /// </summary>
    internal static unsafe void SetHapticsOn(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 238) = newState;
    }

    internal static unsafe bool IsHapticsOn(SensableHaptics* haptics)
    {
        // Any nonzero byte counts as on, not just 1.
        return *((byte*)haptics + 238) != 0;
    }

    internal static unsafe bool IsManuallySetHapticPosition(SensableHaptics* haptics)
    {
        // Byte 239 sits next to the haptics-on flag.
        return *((byte*)haptics + 239) != 0;
    }

    /// <summary>
    /// Each coordinate goes to two triples: the goal at 568 and the rest position at 556.
    /// ApplyBoundaryForces pushes the goal and can snap it back to the rest values, so the two
    /// start out equal.
    /// </summary>
    internal static unsafe void SetHapticPosition(SensableHaptics* haptics, float x, float y, float z)
    {
        *(float*)((byte*)haptics + 568) = x;
        *(float*)((byte*)haptics + 556) = x;

        *(float*)((byte*)haptics + 572) = y;
        *(float*)((byte*)haptics + 560) = y;

        *(float*)((byte*)haptics + 576) = z;
        *(float*)((byte*)haptics + 564) = z;
    }

    /// <summary>
    /// Byte 348 also decides whether DrawOverlay draws its textured quad.
    /// </summary>
    internal static unsafe void SetAutoSetFromWindow(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 348) = newState;
    }

    /// <summary>
    /// ApplyBoundaryForces multiplies wall penetration by this float; a value of 0 removes the
    /// push.
    /// </summary>
    internal static unsafe void SetHapticBoundariesSpringConstant(SensableHaptics* haptics, float newAmount)
    {

        *(float*)((byte*)haptics + 264) = newAmount;
    }

    internal static unsafe bool ToggleHaptics(SensableHaptics* haptics)
    {
        // Zero becomes 1 and any nonzero value becomes 0, so a stored 2 toggles to 0, not 1.
        byte newState = (byte)(*((byte*)haptics + 238) == 0 ? 1 : 0);
        *((byte*)haptics + 238) = newState;
        return newState != 0;
    }

    internal static unsafe Errors* GetErrors(SensableHaptics* haptics)
    {
        // Points into the struct at 148; CheckForErrors sets bytes 148, 149 and 150 within this
        // region.
        return (Errors*)((byte*)haptics + 148);
    }

    internal static unsafe float GetPreferredResolution(SensableHaptics* haptics)
    {
        // CheckForErrors compares this same float against 2.0.
        return *(float*)((byte*)haptics + 116);
    }

    internal static unsafe void SetForceWithGLOn(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 784) = newState;
    }

    /// <summary>
    /// The pointer is narrowed to an int at offset 16, which matches the 32-bit layout.
    /// </summary>
    internal static unsafe void SetProteinModel(SensableHaptics* haptics, ElasticNetworkModel* newData)
    {

        *(int*)((byte*)haptics + 16) = (int)newData;
    }

    internal static unsafe void SetPaused(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 236) = newState;
    }

    internal static unsafe void SetFirstOption(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 30) = newState;
    }

    internal static unsafe void SetSecondOption(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 31) = newState;
    }

    internal static unsafe void SetVibrationTest(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 61) = newState;
    }

    internal static unsafe void SetSpinning(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 63) = newState;
    }

    internal static unsafe void SetSpinningForce(SensableHaptics* haptics, float newForce)
    {

        *(float*)((byte*)haptics + 12) = newForce;
    }

    internal static unsafe void SetIsSpinning(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 64) = newState;
    }

    internal static unsafe float GetStartRadiusOfCurve(SensableHaptics* haptics)
    {
        return *(float*)((byte*)haptics + 144);
    }

    internal static unsafe void SetLockX(SensableHaptics* haptics, bool newState)
    {

        *(bool*)((byte*)haptics + 44) = newState;
    }

    internal static unsafe float GetForceScale(SensableHaptics* haptics)
    {
        return *(float*)((byte*)haptics + 24);
    }

    internal static unsafe float* GetModelMatrix(SensableHaptics* haptics)
    {
        // Returns a live pointer to the 16 floats at 836; writing through it changes the struct
        // directly.
        return (float*)((byte*)haptics + 836);
    }

    internal static unsafe void SetModelMatrix(SensableHaptics* haptics, float* newMat)
    {
        int k;

        // Source starts two floats in and destination one float in, so the negative indices reach
        // back to element 0.
        float* source = newMat + 2;
        float* destination = (float*)((byte*)haptics + 836) + 1;
        // Each pass copies eight floats in order and two passes copy all 16: pass 0 moves
        // newMat[0..7] to slots 0..7, pass 1 moves newMat[8..15] to slots 8..15.
        for (k = 0; k < 2; ++k)
        {
            destination[-1] = source[-2];
            destination[0] = source[-1];
            destination[1] = source[0];
            destination[2] = source[1];
            destination[3] = source[2];
            destination[4] = source[3];
            destination[5] = source[4];
            destination[6] = source[5];
            destination = destination + 8;
            source = source + 8;
        }
    }

    internal static unsafe float* GetRotationMatrix(SensableHaptics* haptics)
    {
        // Nine floats at 900 start right after the 16-float model matrix (836 + 64).
        return (float*)((byte*)haptics + 900);
    }

    internal static unsafe void SetRotationMatrix(SensableHaptics* haptics, float* newMat)
    {
        // newMat must hold at least nine floats; the orientation block at 936 follows directly
        // after these 36 bytes.
        float* matrix = (float*)((byte*)haptics + 900);

        matrix[0] = *newMat;
        matrix[1] = newMat[1];
        matrix[2] = newMat[2];
        matrix[3] = newMat[3];
        matrix[4] = newMat[4];
        matrix[5] = newMat[5];
        matrix[6] = newMat[6];
        matrix[7] = newMat[7];
        matrix[8] = newMat[8];
    }

    internal static unsafe float* GetOrientationMatrix(SensableHaptics* haptics)
    {
        return (float*)((byte*)haptics + 936);
    }

    internal static unsafe void SetOrientationMatrix(SensableHaptics* haptics, float* newMat)
    {
        float* matrix = (float*)((byte*)haptics + 936);

        matrix[0] = *newMat;
        matrix[1] = newMat[1];
        matrix[2] = newMat[2];
        matrix[3] = newMat[3];
        matrix[4] = newMat[4];
        matrix[5] = newMat[5];
        matrix[6] = newMat[6];
        matrix[7] = newMat[7];
        matrix[8] = newMat[8];
    }

    internal static unsafe HapticDisplayState* ResetHapticDisplayState(HapticDisplayState* state)
    {
        // Zeroes the first six doubles, the triples at byte 0 and 24 that copyHapticDisplayState
        // fills. The triple at 48 is left untouched, and the same pointer is returned for
        // chaining.
        double* values = (double*)state;
        values[2] = 0.0;
        values[1] = 0.0;
        values[0] = 0.0;
        values[5] = 0.0;
        values[4] = 0.0;
        values[3] = 0.0;
        return state;
    }

    internal static unsafe void StopScheduler(SensableHaptics* haptics)
    {
        // StopHaptics makes the same call.
        hdStopScheduler();
    }

    internal static unsafe void StartScheduler(SensableHaptics* haptics)
    {
        hdStartScheduler();
    }

    internal static unsafe void ResetHapticBounds(SensableHaptics* haptics)
    {
        byte* data = (byte*)haptics;
        // The six doubles at 1232 hold lower bounds (1232) then upper bounds (1256). The six at
        // 1328 hold their targets.
        double* bounds = (double*)(data + 1232);
        double* targetBounds = (double*)(data + 1328);
        int i;

        for (i = 0; i < 6; ++i)
        {
            bounds[i] = targetBounds[i];
        }
        // Bounds start at half their targets; for example target x range -10..10 becomes -5..5.
        for (i = 0; i < 6; ++i)
        {
            bounds[i] = bounds[i] * 0.5;
        }
        *(data + 242) = 0;
        *(data + 28) = 1;
        *(data + 704) = 0;
        *(data + 705) = 0;
        *(data + 706) = 0;
        *(data + 707) = 0;
        *(data + 708) = 0;
        *(data + 709) = 0;
        *(float*)(data + 776) = 0.0f;
    }

    internal static unsafe void DrawProxyMarkers(SensableHaptics* haptics)
    {
        // Two float triples: the proxy position at 300, which ApplyBoundaryForces tests against
        // the bounds, and a second point at 312.
        float* markers = (float*)((byte*)haptics + 300);

        glPushMatrix();
        glTranslatef(markers[0], markers[1], markers[2]);
        glColor3f(1.0f, 1.0f, 0.0f);
        glScalef(0.1f, 0.1f, 0.1f);
        // Each marker is the shared sphere display list at a tenth of its size. Push and pop leave
        // the current matrix as it was.
        glCallList(sphereList18);
        glPopMatrix();
        glPushMatrix();
        glTranslatef(markers[3], markers[4], markers[5]);
        glColor3f(1.0f, 0.0f, 1.0f);
        glScalef(0.1f, 0.1f, 0.1f);
        glCallList(sphereList18);
        glPopMatrix();
    }

    internal static unsafe void SetAtomList(SensableHaptics* haptics, std.vector_atom_ptr* theList)
    {
        AssignAtomList((std.vector_atom_ptr*)((byte*)haptics + 272), theList);
    }

    internal static unsafe void DrawOverlay(SensableHaptics* haptics)
    {
        // Resets both matrix stacks and maps the view to 0..ScreenWidth by 0..ScreenHeight with
        // gluOrtho2D, so the quad below is placed in those units.
        glMatrixMode(5889u);
        glLoadIdentity();
        gluOrtho2D(0.0, ScreenWidth, 0.0, ScreenHeight);
        glMatrixMode(5888u);
        glLoadIdentity();
        glDepthFunc(519u);
        glBlendFunc(775u, 0u);
        glAlphaFunc(518u, 1.0f);
        glEnable(3042u);
        glEnable(3553u);
        glEnable(3008u);

        // The textured quad is drawn only when the auto-set-from-window flag is on, centred on the
        // doubles at 736 and 744 and spanning ten times overlayScale per side.
        if (*((byte*)haptics + 348) != 0)
        {
            glPushMatrix();
            // The quad centre is two doubles at 736 and 744, narrowed to float.
            glTranslatef((float)*(double*)((byte*)haptics + 736), (float)*(double*)((byte*)haptics + 744), 0.0f);
            glBegin(7u);
            glTexCoord2f(0.0f, 0.0f);
            // With overlayScale 2 the corners fall at -10 and +10 on each axis.
            float corner = overlayScale * -5.0f;
            glVertex3f(corner, corner, 0f);
            glTexCoord2f(1f, 0f);
            glVertex3f(overlayScale * 5.0f, overlayScale * -5.0f, 0f);
            glTexCoord2f(1f, 1f);
            corner = overlayScale * 5.0f;
            glVertex3f(corner, corner, 0f);
            glTexCoord2f(0f, 1f);
            glVertex3f(overlayScale * -5.0f, overlayScale * 5.0f, 0f);
            glEnd();
            glPopMatrix();
        }
        // Turns off the three capabilities enabled above and resets blend and depth functions, so
        // later scene drawing does not inherit the overlay state.
        glLineWidth(1f);
        glBlendFunc(770u, 771u);
        glDepthFunc(515u);
        glDisable(3042u);
        glDisable(3008u);
        glDisable(3553u);
    }

    internal static unsafe void ApplyBoundaryForces(SensableHaptics* haptics)
    {
        byte* data = (byte*)haptics;
        // Six contact bytes: 0 and 1 for z lower and upper, 2 and 3 for x lower and upper, 5 and 4
        // for y lower and upper.
        byte* wallFlags = data + 704;
        // With haptics off, no force is applied and all contact flags are cleared in the else
        // branch.
        if (*(data + 238) != 0)
        {
            *(float*)(data + 700) = 0.1f;
            // proxy is the tracked point, goal is the position being pushed, rest is where the
            // goal snaps back to, and stiffness scales penetration into a push.
            float* proxy = (float*)(data + 300);
            float* goal = (float*)(data + 568);
            float* rest = (float*)(data + 556);
            double* lowerBounds = (double*)(data + 1232);
            double* upperBounds = (double*)(data + 1256);
            float stiffness = *(float*)(data + 264);

            float lowerX = (float)lowerBounds[0];
            if ((double)proxy[0] < (double)lowerX)
            {
                // The penetration depth times stiffness is added to the goal. With lower x -5,
                // proxy -6 and stiffness 0.5, the goal gains 0.5.
                goal[0] = (float)(((double)lowerX - (double)proxy[0]) * stiffness + goal[0]);
                wallFlags[2] = 1;
            }
            else if (proxy[0] > lowerBounds[0])
            {
                wallFlags[2] = 0;
            }
            if (proxy[0] > upperBounds[0])
            {
                // Mirrors the lower case and pulls the goal down by depth past the upper bound
                // times stiffness.
                goal[0] = (float)(goal[0] - ((double)proxy[0] - (double)(float)upperBounds[0]) * stiffness);
                wallFlags[3] = 1;
            }
            else if ((double)proxy[0] < (double)(float)upperBounds[0])
            {
                wallFlags[3] = 0;
            }
            else if ((double)proxy[0] >= (double)lowerX)
            {
                // Reached only when proxy x equals the upper bound exactly and is not below the
                // lower one. The goal returns to rest and the float at 648 is set.
                goal[0] = rest[0];
                *(float*)(data + 648) = 1.0f;
            }

            float lowerY = (float)lowerBounds[1];
            if ((double)proxy[1] < (double)lowerY)
            {
                goal[1] = (float)(((double)lowerY - (double)proxy[1]) * stiffness + goal[1]);
                wallFlags[5] = 1;
            }
            // Here the flag check is a separate if, so when proxy equals lowerY neither branch
            // changes the flag.
            if ((double)proxy[1] > (double)lowerY)
            {
                wallFlags[5] = 0;
            }
            float upperY = (float)upperBounds[1];
            if ((double)proxy[1] > (double)upperY)
            {
                goal[1] = (float)(goal[1] - ((double)proxy[1] - (double)upperY) * stiffness);
                wallFlags[4] = 1;
            }
            else if ((double)proxy[1] < (double)upperY)
            {
                wallFlags[4] = 0;
            }
            else if ((double)proxy[1] >= (double)lowerY)
            {
                goal[1] = rest[1];
                *(float*)(data + 652) = 1.0f;
            }

            float lowerZ = (float)lowerBounds[2];
            if ((double)proxy[2] < (double)lowerZ)
            {
                goal[2] = (float)(((double)lowerZ - (double)proxy[2]) * stiffness + goal[2]);
                wallFlags[0] = 1;
            }
            else if ((double)proxy[2] > (double)lowerZ)
            {
                wallFlags[0] = 0;
            }
            float upperZ = (float)upperBounds[2];
            if ((double)proxy[2] > (double)upperZ)
            {
                goal[2] = (float)(goal[2] - ((double)proxy[2] - (double)upperZ) * stiffness);
                wallFlags[1] = 1;
            }
            else if ((double)proxy[2] < (double)upperZ)
            {
                wallFlags[1] = 0;
            }
            else if ((double)proxy[2] >= (double)lowerZ)
            {
                goal[2] = rest[2];
                *(float*)(data + 644) = 1.0f;
            }
        }
        else
        {
            *(float*)(data + 700) = 0.0001f;
            // The float at 700 drops from 0.1 to 0.0001 and every wall flag is cleared.
            wallFlags[0] = 0;
            wallFlags[1] = 0;
            wallFlags[2] = 0;
            wallFlags[3] = 0;
            wallFlags[4] = 0;
            wallFlags[5] = 0;
        }
    }

    internal static unsafe void InterpolateBounds(SensableHaptics* haptics, float updateVal)
    {
        byte* data = (byte*)haptics;
        // Both bytes 28 and 242 must be set; ResetHapticBounds sets 28 but clears 242.
        if (*(data + 28) != 0 && *(data + 242) != 0)
        {
            float* progress = (float*)(data + 776);
            if (*progress < 1.0f)
            {
                double* bounds = (double*)(data + 1232);
                double* targetBounds = (double*)(data + 1328);
                for (int i = 0; i < 6; ++i)
                {
                    // Each bound moves by the current progress fraction of its remaining gap. With
                    // bound 5, target 10 and progress 0.2, it becomes 6. Progress 0 leaves the
                    // bounds unchanged.
                    bounds[i] = (targetBounds[i] - bounds[i]) * *progress + bounds[i];
                }
                *progress = (float)((double)updateVal + (double)*progress);
            }
            else
            {
                *(data + 28) = 0;
            }
        }
    }

    /// <summary>
    /// Stores the mouse position divided by 50 as the pan anchor; EndPan writes the same values.
    /// </summary>
    internal static unsafe void BeginPan(SensableHaptics* haptics, int newX, int newY)
    {
        *(float*)((byte*)haptics + 532) = (float)((float)newX / 50.0);
        *(float*)((byte*)haptics + 536) = (float)((float)newY / 50.0);
    }

    internal static unsafe void UpdatePan(SensableHaptics* haptics, int newX, int newY)
    {
        float* pan = (float*)((byte*)haptics + 532);
        float* goal = (float*)((byte*)haptics + 568);

        // Goal x moves by the change in x, but goal y moves by the negative of the change in y.
        // Moving from 100 to 150 pixels (2.0 to 3.0) adds 1.0 to goal x, while the same y move
        // subtracts 1.0.
        double newPanX = (float)newX / 50.0;
        goal[0] = (float)((double)goal[0] - (double)(float)(pan[0] - newPanX));
        double newPanY = (float)newY / 50.0;
        goal[1] = (float)((double)(float)(pan[1] - newPanY) + (double)goal[1]);
        // The anchor is updated so the next call applies only the further movement.
        pan[0] = (float)newPanX;
        pan[1] = (float)newPanY;
    }

    internal static unsafe void EndPan(SensableHaptics* haptics, int newX, int newY)
    {
        *(float*)((byte*)haptics + 532) = (float)((float)newX / 50.0);
        *(float*)((byte*)haptics + 536) = (float)((float)newY / 50.0);
    }

    internal static unsafe void SetMousePosition(SensableHaptics* haptics, int newX, int newY)
    {
        *(float*)((byte*)haptics + 520) = (float)newX;
        *(float*)((byte*)haptics + 524) = (float)newY;
    }

    internal static unsafe void SetForceScaleAndContrast(SensableHaptics* haptics, float scale, float darklight)
    {
        *(float*)((byte*)haptics + 712) = scale;
        *(float*)((byte*)haptics + 724) = darklight;
        *(float*)((byte*)haptics + 656) = 0.0f;
    }

    /// <summary>
    /// Stored as the difference from baseRadius, so a larger radius gives a smaller offset.
    /// </summary>
    internal static unsafe void SetRadiusOffset(SensableHaptics* haptics, float newRAD)
    {
        *(float*)((byte*)haptics + 780) = (float)((double)baseRadius - (double)newRAD);
    }

    internal static unsafe float* GetHapticPositionData(SensableHaptics* haptics)
    {
        // The three floats at 580 sit right after the goal triple at 568.
        return (float*)((byte*)haptics + 580);
    }

    internal static unsafe void MoveForward(SensableHaptics* haptics)
    {
        *(float*)((byte*)haptics + 576) = *(float*)((byte*)haptics + 576) + 20.1f;
        *(float*)((byte*)haptics + 644) = 0.0f;
    }

    internal static unsafe void MoveBackward(SensableHaptics* haptics)
    {
        *(float*)((byte*)haptics + 576) = *(float*)((byte*)haptics + 576) - 20.1f;
        *(float*)((byte*)haptics + 644) = 0.0f;
    }

    internal static unsafe bool CheckForErrors(SensableHaptics* haptics)
    {
        byte* data = (byte*)haptics;
        // The int at 1148 is taken as an address, and three doubles 24 bytes past it are read as
        // the force.
        double* force = (double*)(*(int*)(data + 1148) + 24);
        double forceY = force[1];
        double forceX = force[0];
        double forceZ = force[2];
        // Checks run in order and stop at the first hit. Force magnitude against the limit at 128
        // sets byte 149, velocity against 124 sets 148, and resolution above 2 sets 150. A force
        // (3,4,0) with limit 4 gives magnitude 5, so it returns true without testing velocity.
        if (Math.Sqrt(forceX * forceX + forceY * forceY + forceZ * forceZ) > *(float*)(data + 128))
        {
            *(data + 149) = 1;
            return true;
        }
        double* velocity = (double*)(data + 1184);
        double velocityY = velocity[1];
        double velocityX = velocity[0];
        double velocityZ = velocity[2];
        if (Math.Sqrt(velocityX * velocityX + velocityY * velocityY + velocityZ * velocityZ) > *(float*)(data + 124))
        {
            *(data + 148) = 1;
            return true;
        }
        if (*(float*)(data + 116) > 2.0f)
        {
            *(data + 150) = 1;
            return true;
        }
        return false;
    }

    internal static unsafe void StopHaptics(SensableHaptics* haptics)
    {
        hdStopScheduler();
    }

    /// <summary>
    /// Has the scheduler-callback shape and fills pUserData with three double triples at byte 0, 24
    /// and 48, plus an int at 176, from library queries.
    /// </summary>
    internal static unsafe uint copyHapticDisplayState(void* pUserData)
    {
        hdGetDoublev(8272u, (double*)pUserData);
        hdGetDoublev(8274u, (double*)((byte*)pUserData + 48));
        hdGetDoublev(8273u, (double*)((byte*)pUserData + 24));
        hdGetIntegerv(9728u, (int*)((byte*)pUserData + 176));
        return 0;
    }

    /// <summary>
    /// The vector is three 32-bit pointers: first at 0, last at 4 and capacity end at 8.
    /// </summary>
    internal static unsafe std.vector_atom_ptr* AssignAtomList(std.vector_atom_ptr* list, std.vector_atom_ptr* source)
    {
        // Self-assignment leaves the list unchanged.
        if (list != source)
        {
            OrphanIterators((std._Container_base0*)list);
            int sourceLast = *(int*)((byte*)source + 4);
            int sourceFirst = *(int*)source;
            // The byte span shifted by 2 gives the element count, since each pointer is 4 bytes;
            // 40 bytes give 10 elements.
            int sourceCount = sourceLast - sourceFirst >> 2;
            if (sourceCount == 0)
            {
                Clear(list);
            }
            else
            {
                int first = *(int*)list;
                int size = *(int*)((byte*)list + 4) - first >> 2;
                // When the source fits within the current size, it overwrites in place and last
                // becomes first plus count times 4.
                if ((uint)sourceCount <= (uint)size)
                {
                    memmove((void*)first, (void*)sourceFirst, (uint)(sourceLast - sourceFirst >> 2 << 2));
                    *(int*)((byte*)list + 4) = (*(int*)((byte*)source + 4) - *(int*)source >> 2) * 4 + *(int*)list;
                }
                else if ((uint)sourceCount <= (uint)(*(int*)((byte*)list + 8) - first >> 2))
                {
                    // When it fits within capacity, the first size elements overwrite existing
                    // slots and the rest go after the current last. With size 3, source 5 and
                    // capacity 8, three are copied, two appended, and last advances 8 bytes.
                    Atom** middle = (Atom**)(size * 4 + sourceFirst);
                    CopyAtoms((Atom**)sourceFirst, middle, (Atom**)first);
                    Atom** last = (Atom**)*(int*)((byte*)list + 4);
                    uint byteCount = (uint)((*(int*)((byte*)source + 4) - (int)middle >> 2) * 4);
                    *(int*)((byte*)list + 4) = (int)memmove((void*)last, (void*)middle, byteCount) + (int)byteCount;
                }
                else
                {
                    // Otherwise the old buffer is freed and Buy allocates newCount slots. last is
                    // set only when Buy succeeds.
                    if (first != 0)
                    {
                        delete((void*)first);
                    }
                    uint newCount = (uint)(*(int*)((byte*)source + 4) - *(int*)source >> 2);
                    if (Buy(list, newCount))
                    {
                        *(int*)((byte*)list + 4) = (int)CopyAtomsToList(list, (Atom**)*(int*)source, (Atom**)*(int*)((byte*)source + 4), (Atom**)*(int*)list);
                    }
                }
            }
        }
        return list;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe gz* SetButtonHandle(gz* buttonHandle, Button t)
    {
        // The handle's int sits at the start of the holder; only the target changes.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)buttonHandle);
        handle.Target = t;
        return buttonHandle;
    }

    [SecuritySafeCritical]
    internal static unsafe Button GetButton(gz* buttonHandle)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)buttonHandle);
        // A target that isn't a Button throws on the cast, and a null target returns null.
        return (Button)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ha* SetCheckBoxHandle(ha* checkBoxHandle, CheckBox t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)checkBoxHandle);
        handle.Target = t; 
        return checkBoxHandle;
    }

    [SecuritySafeCritical]
    internal static unsafe CheckBox GetCheckBox(ha* checkBoxHandle)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)checkBoxHandle);
        return (CheckBox)handle.Target;
    }

    internal static unsafe double* GetVectorValues(je* vector)
    {
        return (double*)vector;
    }

    /// <summary>
    /// allocates an empty GCHandle and stores it in the holder
    /// </summary>
    /// <param name="handleHolder"></param>
    /// <returns></returns>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe jf* AllocateHandle(jf* handleHolder)
    {
        // The handle starts with no target; the Set*Handle methods later fill it through this int.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleHolder = (int)handle;
        return handleHolder;
    }

    /// <summary>
    /// frees the gchandle
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(jf* handleHolder)
    {
        // Zeroing after Free makes the holder read as empty, and any later cast of it throws.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)handleHolder);
        handle.Free();
        *(int*)handleHolder = 0;
    }

    /// <summary>
    /// Treats matrix as column-major 4x4 with translation at 12..14, computing M times (x,y,z,1)
    /// with no divide. An identity matrix with translation (1,2,3) maps (0,0,0) to (1,2,3).
    /// </summary>
    internal static unsafe void TransformPoint(float* point, float* matrix, float* resultingPoint)
    {
        *(resultingPoint++) = (float)
         (
            ((double)matrix[4] * point[1]) + ((double)point[0] * matrix[0]) + ((double)matrix[8] * point[2]) + matrix[12]
         );

        *(resultingPoint++) = (float)
        (
           ((double)matrix[1] * point[0]) + ((double)matrix[5] * point[1]) + ((double)matrix[9] * point[2]) + matrix[13]
        );

        *(resultingPoint++) = (float)
        (
           ((double)matrix[2] * point[0]) + ((double)matrix[6] * point[1]) + ((double)matrix[10] * point[2]) + matrix[14]
        );
    }

    /// <summary>
    /// Same as TransformPoint without the translation terms, so that matrix maps (1,0,0) to itself.
    /// </summary>
    internal static unsafe void TransformDirection(float* point, float* matrix, float* resultingPoint)
    {
        *(resultingPoint++) = (float)
         (
            ((double)matrix[4] * point[1]) + ((double)point[0] * matrix[0]) + ((double)matrix[8] * point[2])
         );

        *(resultingPoint++) = (float)
        (
           ((double)matrix[1] * point[0]) + ((double)matrix[5] * point[1]) + ((double)matrix[9] * point[2])
        );

        *(resultingPoint++) = (float)
        (
           ((double)matrix[2] * point[0]) + ((double)matrix[6] * point[1]) + ((double)matrix[10] * point[2])
        );
    }

    internal static unsafe je* InitVector(je* vector, double x, double y, double z)
    {
        double* values = (double*)vector;
        values[0] = x;
        values[1] = y;
        values[2] = z;
        return vector;
    }

    internal static unsafe je* InitVector(je* vector)
    {
        double* values = (double*)vector;
        values[2] = 0.0;
        values[1] = 0.0;
        values[0] = 0.0;
        return vector;
    }

    /// <summary>
    /// No range check is made; only indices 0..2 lie within the three doubles.
    /// </summary>
    internal static unsafe double* GetVectorComponent(je* vector, int i)
    {
        return (double*)vector + i;
    }

    internal static unsafe double GetVectorLength(je* vector)
    {
        double* values = (double*)vector;
        // For example, (3,4,0) gives 5.
        return Math.Sqrt((values[0] * values[0]) + (values[1] * values[1]) + (values[2] * values[2]));
    }

    internal static unsafe Atom** CopyAtoms(Atom** _First, Atom** _Last, Atom** _Dest)
    {
        // The element count times 4 gives the byte count. memmove allows overlapping ranges, and
        // the return points just past the last copied slot.
        uint count = (uint)(((int)_Last - (int)_First >> 2) * 4);
        memmove((void*)_Dest, (void*)_First, count);
        return (Atom**)((int)count + (int)_Dest);
    }

    internal static unsafe Atom** CopyAtomsToList(std.vector_atom_ptr* list, Atom** _First, Atom** _Last, Atom** _Ptr)
    {
        uint count = (uint)(((int)_Last - (int)_First >> 2) * 4);
        // memmove returns its destination, so this matches the CopyAtoms result.
        return (Atom**)((int)memmove((void*)_Ptr, (void*)_First, count) + (int)count);
    }

    internal static unsafe Atom** MoveAtoms(Atom** _First, Atom** _Last, Atom** _Dest)
    {
        // Same byte copy and end pointer as CopyAtoms.
        uint count = (uint)(((int)_Last - (int)_First >> 2) * 4);
        memmove((void*)_Dest, (void*)_First, count);
        return (Atom**)((int)count + (int)_Dest);
    }

    internal static unsafe Atom** CopyAtoms(Atom** _First, Atom** _Last, Atom** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        // Same byte copy and end pointer as the three-argument CopyAtoms.
        uint count = (uint)(((int)_Last - (int)_First >> 2) * 4);
        memmove((void*)_Dest, (void*)_First, count);
        return (Atom**)((int)count + (int)_Dest);
    }

    internal static unsafe Atom** CopyAtomsWithAllocator(Atom** _First, Atom** _Last, Atom** _Dest, std.allocator_atom_ptr* _Al)
    {
        // Same byte copy and end pointer as CopyAtomsToList.
        uint count = (uint)(((int)_Last - (int)_First >> 2) * 4);
        return (Atom**)((int)memmove((void*)_Dest, (void*)_First, count) + (int)count);
    }

    internal static unsafe Atom** MoveAtoms(Atom** _First, Atom** _Last, Atom** _Dest, std._Scalar_ptr_iterator_tag __unnamed003)
    {
        // Same byte copy and end pointer as the three-argument MoveAtoms.
        uint count = (uint)(((int)_Last - (int)_First >> 2) * 4);
        memmove((void*)_Dest, (void*)_First, count);
        return (Atom**)((int)count + (int)_Dest);
    }  

}
