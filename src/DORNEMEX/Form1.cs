/*
 * Runs the main window of a viewer that reads the C-alpha atoms of a PDB file, gets their normal
 * modes from Module1 and draws them with OpenGL beside a native haptics block. The constructor
 * builds the controls, the camera and that block; Load starts the haptics scheduler; the view's
 * HandleCreated binds the OpenGL context. From then on a 30 ms timer moves the camera, steps the
 * haptic state, may open a warning and invalidates the view, whose Paint draws the atoms. The
 * haptics pointer is shared by the mouse handlers, the tick, Paint and the close handler, which
 * stops the timer and the scheduler before it frees the native memory.
 */
namespace DORNEMEX
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: the menu, the 3D view and the status bar.
    /// </summary>
    public class Form1 : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem hapticsToolStripMenuItem;
        private ToolStripMenuItem hapticsOnToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem tutorialToolStripMenuItem;
        private GLView view;
        private Timer frameTimer;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TutorialPopUp tutorial;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Driven by the view's key, mouse and wheel events and stepped once per timer tick through
        /// idle.
        /// </summary>
        internal Camera camera;
        /// <summary>
        /// Null until view_HandleCreated runs; view_Paint draws nothing while the rendering context
        /// is still null.
        /// </summary>
        private unsafe HDC__* deviceContext;
        private unsafe HGLRC__* renderingContext;
        /// <summary>
        /// Native block from CreateHaptics, passed to almost every Module1 call here; freed and set
        /// to null when the form closes.
        /// </summary>
        internal unsafe SensableHaptics* haptics;
        private unsafe HapticDisplayState* displayState;
        /// <summary>
        /// Flat x, y, z triplets, already moved so the atoms' mean lies at the origin; null until a
        /// structure is opened.
        /// </summary>
        internal float[] atoms;
        /// <summary>
        /// Holds n = 3 × atom count values, copied from the solver's one-based output.
        /// </summary>
        internal double[] eigenvalues;

        /// <summary>
        /// The controls must exist before CreateHaptics, because it hands the status bar's progress
        /// bar to the native block.
        /// </summary>
        public Form1()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                // One tutorial for the window's life, so each showing goes on at its next stage.
                this.tutorial = new TutorialPopUp();
                this.camera = new Camera();
                this.CreateHaptics();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    // Disposes the base form if any step above throws; flag is set only after the
                    // last step succeeds.
                    base.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.hapticsToolStripMenuItem = new ToolStripMenuItem();
            this.hapticsOnToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.tutorialToolStripMenuItem = new ToolStripMenuItem();
            this.view = new GLView();
            this.frameTimer = new Timer(this.components);
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.hapticsToolStripMenuItem, this.helpToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.openToolStripMenuItem, this.exitToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            this.hapticsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.hapticsOnToolStripMenuItem });
            this.hapticsToolStripMenuItem.Name = "hapticsToolStripMenuItem";
            this.hapticsToolStripMenuItem.Text = "Haptics";
            this.hapticsOnToolStripMenuItem.Checked = true;
            this.hapticsOnToolStripMenuItem.Name = "hapticsOnToolStripMenuItem";
            this.hapticsOnToolStripMenuItem.Text = "Haptics On";
            this.hapticsOnToolStripMenuItem.Click += new EventHandler(this.hapticsOnToolStripMenuItem_Click);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.tutorialToolStripMenuItem });
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
            this.tutorialToolStripMenuItem.Text = "Tutorial";
            this.tutorialToolStripMenuItem.Click += new EventHandler(this.tutorialToolStripMenuItem_Click);
            this.view.Dock = DockStyle.Fill;
            this.view.Location = new Point(0, 24);
            this.view.Name = "view";
            this.view.Size = new Size(800, 554);
            this.view.TabIndex = 1;
            this.view.HandleCreated += new EventHandler(this.view_HandleCreated);
            this.view.Paint += new PaintEventHandler(this.view_Paint);
            this.view.Resize += new EventHandler(this.view_Resize);
            this.view.KeyDown += new KeyEventHandler(this.view_KeyDown);
            this.view.KeyUp += new KeyEventHandler(this.view_KeyUp);
            this.view.MouseDown += new MouseEventHandler(this.view_MouseDown);
            this.view.MouseMove += new MouseEventHandler(this.view_MouseMove);
            this.view.MouseUp += new MouseEventHandler(this.view_MouseUp);
            this.view.MouseWheel += new MouseEventHandler(this.view_MouseWheel);
            this.frameTimer.Enabled = true;
            this.frameTimer.Interval = 30;
            this.frameTimer.Tick += new EventHandler(this.frameTimer_Tick);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1, this.toolStripStatusLabel1 });
            this.statusStrip1.Location = new Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(800, 22);
            this.statusStrip1.TabIndex = 2;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Ready";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 600);
            base.Controls.Add(this.view);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "Form1";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DORNEMEX";
            base.Load += new EventHandler(this.Form1_Load);
            base.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The haptics state and its display-state block, in native memory: the block is where the
        /// frame copies the device state and what CheckForErrors reads through the word at 1148;
        /// the limits the warnings compare with (velocity at 124, force at 128); the target walls
        /// at 1328 (lower x, y, z, then upper) that the live walls grow toward; the progress bar's
        /// handle at 1136. Haptics start on.
        /// </summary>
        private unsafe void CreateHaptics()
        {
            this.haptics = (SensableHaptics*)Module1.@new(1376u);
            this.displayState = Module1.ResetHapticDisplayState((HapticDisplayState*)Module1.@new(180u));
            byte* data = (byte*)this.haptics;
            *(int*)(data + 1148) = (int)this.displayState;
            *(float*)(data + 124) = 1000f;
            *(float*)(data + 128) = 8f;
            double* targetBounds = (double*)(data + 1328);
            // With i from 0 to 5 this gives the lower corner (-50, -50, -50) and the upper corner
            // (50, 50, 50): a cube 100 units wide around the origin.
            for (int i = 0; i < 6; i++)
            {
                targetBounds[i] = (i < 3) ? -50.0 : 50.0;
            }
            Module1.ResetHapticBounds(this.haptics);
            Module1.AllocateHandle((jf*)(data + 1136));
            Module1.SetStatusBarProgressBar(this.haptics, this.toolStripProgressBar1.ProgressBar);
            Module1.SetHapticsOn(this.haptics, true);
        }

        private unsafe void Form1_Load(object sender, EventArgs e)
        {
            // Starts the scheduler only after the constructor has filled the block.
            Module1.StartScheduler(this.haptics);
            *((byte*)this.haptics + 242) = 1;
        }

        private unsafe void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops first so that no tick touches the block while it is released; the
            // scheduler also stops before anything is deleted.
            this.frameTimer.Stop();
            Module1.StopScheduler(this.haptics);
            Module1.FreeHandle((jf*)((byte*)this.haptics + 1136));
            Module1.delete(this.displayState);
            Module1.delete(this.haptics);
            // ShowHapticWarning checks for this null after its dialog returns, in case the window
            // closed while the dialog was open.
            this.haptics = null;
        }

        /// <summary>
        /// Binds OpenGL to the view once it has a window, then builds the display lists.
        /// </summary>
        private unsafe void view_HandleCreated(object sender, EventArgs e)
        {
            this.deviceContext = Module1.GetDC((HWND__*)this.view.Handle);
            // A Windows pixel format descriptor: 40 bytes, version 1, drawn to a window with
            // OpenGL and double buffering, RGBA with 24 colour and 16 depth bits.
            byte* descriptor = stackalloc byte[40];
            *(short*)descriptor = 40;
            *(short*)(descriptor + 2) = 1;
            *(int*)(descriptor + 4) = 37;
            descriptor[9] = 24;
            descriptor[23] = 16;
            // ChoosePixelFormat returns the device's closest format to the descriptor, and
            // SetPixelFormat applies that format to the device context.
            int format = Module1.ChoosePixelFormat(this.deviceContext, (tagPIXELFORMATDESCRIPTOR*)descriptor);
            Module1.SetPixelFormat(this.deviceContext, format, (tagPIXELFORMATDESCRIPTOR*)descriptor);
            this.renderingContext = Module1.wglCreateContext(this.deviceContext);
            // The context must be current before BuildDisplayLists, because the lists are created
            // in the current context; sphereList18, which Paint calls, is among them.
            Module1.wglMakeCurrent(this.deviceContext, this.renderingContext);
            Module1.BuildDisplayLists();
        }

        private unsafe void view_Paint(object sender, PaintEventArgs e)
        {
            if (this.renderingContext == null)
            {
                return;
            }
            Module1.wglMakeCurrent(this.deviceContext, this.renderingContext);
            int width = this.view.ClientSize.Width;
            // The height is clamped to 1 so the aspect ratio below never divides by zero when the
            // view is collapsed; for example, 800 by 554 gives about 1.444.
            int height = Math.Max(this.view.ClientSize.Height, 1);
            Module1.glViewport(0, 0, width, height);
            // 5889 is GL_PROJECTION and 5888 is GL_MODELVIEW. The projection is rebuilt on every
            // paint, so resizing needs only the invalidation in view_Resize.
            Module1.glMatrixMode(5889u);
            Module1.glLoadIdentity();
            Module1.gluPerspective(45.0, (double)width / height, 1.0, 2000.0);
            Module1.glMatrixMode(5888u);
            Module1.glLoadIdentity();
            Module1.glClearColor(0.1f, 0.1f, 0.2f, 1f);
            // 16640 is the colour bit (16384) plus the depth bit (256), so both buffers are
            // cleared.
            Module1.glClear(16640u);
            // The camera sets the model-view matrix right after the identity is loaded, so every
            // atom is drawn through it.
            this.camera.look_at();
            // Depth test, lighting from the camera's side, colour as material, and normals kept
            // unit length under scaling.
            Module1.glEnable(2929u);
            Module1.glEnable(2896u);
            Module1.glEnable(16384u);
            Module1.glEnable(2903u);
            Module1.glEnable(2977u);
            // A w of 0 makes light 0 a directional light along this vector rather than a point
            // light.
            float* light = stackalloc float[] { 0f, 0f, -1f, 0f };
            Module1.glLightfv(16384u, 4611u, light);
            if (this.atoms != null)
            {
                // Each atom is a sphere of the first display list, radius 6 scaled to 1.8.
                Module1.glColor3f(0.3f, 0.8f, 0.4f);
                // Steps by three, one atom per x, y, z triplet, so atoms.Length is always a
                // multiple of 3.
                for (int i = 0; i < this.atoms.Length; i += 3)
                {
                    Module1.glPushMatrix();
                    Module1.glTranslatef(this.atoms[i], this.atoms[i + 1], this.atoms[i + 2]);
                    Module1.glScalef(0.3f, 0.3f, 0.3f);
                    Module1.glCallList(Module1.sphereList18);
                    Module1.glPopMatrix();
                }
            }
            Module1.DrawProxyMarkers(this.haptics);
            // Shows the back buffer; double buffering was requested in the pixel format.
            Module1.SwapBuffers(this.deviceContext);
        }

        private void view_Resize(object sender, EventArgs e)
        {
            this.view.Invalidate();
        }

        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            this.camera.keyboardDownCallback((int)e.KeyCode);
        }

        private void view_KeyUp(object sender, KeyEventArgs e)
        {
            this.camera.keyboardUpCallback((int)e.KeyCode);
        }

        private unsafe void view_MouseDown(object sender, MouseEventArgs e)
        {
            // Takes focus so that the Selectable view receives the KeyDown and KeyUp events the
            // camera uses.
            this.view.Focus();
            if (e.Button == MouseButtons.Left)
            {
                this.camera.mouseButtonCallback(true, e.X, e.Y);
            }
            else if (e.Button == MouseButtons.Right)
            {
                Module1.BeginPan(this.haptics, e.X, e.Y);
            }
        }

        private unsafe void view_MouseMove(object sender, MouseEventArgs e)
        {
            this.camera.motion(e.X, e.Y);
            Module1.SetMousePosition(this.haptics, e.X, e.Y);
            // Tests the Right flag with a mask because several buttons may be held during one
            // move.
            if ((e.Button & MouseButtons.Right) != 0)
            {
                Module1.UpdatePan(this.haptics, e.X, e.Y);
            }
        }

        private unsafe void view_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.camera.mouseButtonCallback(false, e.X, e.Y);
            }
            else if (e.Button == MouseButtons.Right)
            {
                Module1.EndPan(this.haptics, e.X, e.Y);
            }
        }

        private void view_MouseWheel(object sender, MouseEventArgs e)
        {
            // A zero delta falls through to the scroll-down branch.
            if (e.Delta > 0)
            {
                this.camera.mouseScrollUpCallback();
            }
            else
            {
                this.camera.mouseScrollDownCallback();
            }
        }

        /// <summary>
        /// One frame: the camera moves for the keys held; the haptic frame copies the device state,
        /// eases and applies the walls and, while haptics are on, checks the limits; the view is
        /// drawn again.
        /// </summary>
        private unsafe void frameTimer_Tick(object sender, EventArgs e)
        {
            this.camera.idle();
            Module1.copyHapticDisplayState(this.displayState);
            // The bounds are eased by a fixed 0.01 each tick, about 33 times a second at the 30 ms
            // interval.
            Module1.InterpolateBounds(this.haptics, 0.01f);
            Module1.ApplyBoundaryForces(this.haptics);
            // Because of the && short-circuit, CheckForErrors runs only while haptics are on.
            if (Module1.IsHapticsOn(this.haptics) && Module1.CheckForErrors(this.haptics))
            {
                this.ShowHapticWarning();
            }
            this.view.Invalidate();
        }

        /// <summary>
        /// Opens the warning for the flag that is set (velocity, force, then sphere penetration);
        /// ticking "Disable Forces" there turns haptics off. The flag is cleared once it closes.
        /// </summary>
        private unsafe void ShowHapticWarning()
        {
            byte* errors = (byte*)Module1.GetErrors(this.haptics);
            // Velocity wins over force, and force over sphere penetration; when neither of the
            // first two bytes is set, the result is 2 without byte 2 being read. For example,
            // bytes {0, 1, 1} give 1, and the penetration flag is left for a later tick.
            int flag = (errors[0] != 0) ? 0 : ((errors[1] != 0) ? 1 : 2);
            bool disableForces;
            // The timer is stopped so that ticks cannot open more warnings while this modal dialog
            // is up.
            this.frameTimer.Stop();
            if (flag == 0)
            {
                HapticsVelErrorForm warning = new HapticsVelErrorForm();
                warning.ShowDialog(this);
                disableForces = warning.getHapticState();
                warning.Dispose();
            }
            else if (flag == 1)
            {
                HapticsForceErrorForm warning = new HapticsForceErrorForm();
                warning.ShowDialog(this);
                disableForces = warning.getHapticState();
                warning.Dispose();
            }
            else
            {
                HapticsSpherePenetrationErrorForm warning = new HapticsSpherePenetrationErrorForm();
                warning.ShowDialog(this);
                disableForces = warning.getHapticState();
                warning.Dispose();
            }
            // If the block was freed while the dialog was open, errors points into freed memory,
            // so neither it nor the timer is touched.
            if (this.haptics == null)
            {
                return;
            }
            if (disableForces)
            {
                Module1.SetHapticsOn(this.haptics, false);
                this.hapticsOnToolStripMenuItem.Checked = false;
            }
            // Only the flag that was shown is cleared; any other set flag opens its own warning on
            // a following tick.
            errors[flag] = 0;
            this.frameTimer.Start();
        }

        private unsafe void hapticsOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark takes the state ToggleHaptics returns, so the menu follows the native
            // state.
            this.hapticsOnToolStripMenuItem.Checked = Module1.ToggleHaptics(this.haptics);
        }

        /// <summary>
        /// File, Open...: a PDB file, the cutoff for the elastic bonds, the first processing, then
        /// the normal mode analysis. Cancelling a dialog leaves everything as it was.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.Filter = "PDB files (*.pdb)|*.pdb|All files (*.*)|*.*";
                if (fileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                float cutoff;
                using (CutoffInput cutoffInput = new CutoffInput())
                {
                    // The dialog's result is not checked; only the value getRc returns decides
                    // whether the open goes on.
                    cutoffInput.ShowDialog(this);
                    cutoff = cutoffInput.getRc();
                }
                // A cutoff under 7 (Å, as the status text puts it) ends the open with nothing
                // changed.
                if (cutoff < 7f)
                {
                    return;
                }
                using (InitialProcessingView processingView = new InitialProcessingView())
                {
                    processingView.ShowDialog(this);
                }
                // FileName is read only after both dialogs have closed, while the file dialog is
                // still alive inside its using block.
                this.OpenStructure(fileDialog.FileName, cutoff);
            }
        }

        /// <summary>
        /// Reads the C-alpha atoms of a PDB file (ATOM records named CA, x, y and z from columns
        /// 31-38, 39-46 and 47-54), finds the normal modes of their elastic network, and shows the
        /// atoms about their centre and the lowest non-zero eigenvalues.
        /// </summary>
        private unsafe void OpenStructure(string fileName, float cutoff)
        {
            List<double> coordinates = new List<double>();
            foreach (string line in File.ReadLines(fileName))
            {
                // Requiring a length of at least 54 keeps every Substring below in range; the name
                // is checked in zero-based columns 12 to 15.
                if (line.Length >= 54 && line.StartsWith("ATOM") && line.Substring(12, 4).Trim() == "CA")
                {
                    // Reads the zero-based offsets 30, 38 and 46, each eight characters wide.
                    // double.Parse throws on a malformed field, and nothing here catches that.
                    for (int column = 30; column < 54; column += 8)
                    {
                        coordinates.Add(double.Parse(line.Substring(column, 8), CultureInfo.InvariantCulture));
                    }
                }
            }
            string name = Path.GetFileName(fileName);
            int count = coordinates.Count / 3;
            if (count == 0)
            {
                this.toolStripStatusLabel1.Text = name + ": no Cα atoms";
                return;
            }
            int n = 3 * count;
            // The solver's arrays are one-based, so index 0 goes unused. For example, 100 atoms
            // give n = 300 and a holds 301 × 301 = 90601 doubles.
            double[] a = new double[(n + 1) * (n + 1)];
            double[] d = new double[n + 1];
            double[] work = new double[n + 1];
            // Pins the four managed arrays so their addresses stay valid during the native call.
            fixed (double* coordinatePointer = coordinates.ToArray(), aPointer = a, dPointer = d, workPointer = work)
            {
                Module1.ElasticNetworkModes(coordinatePointer, count, cutoff, aPointer, dPointer, workPointer);
            }
            this.eigenvalues = new double[n];
            Array.Copy(d, 1, this.eigenvalues, 0, n);
            double[] centre = new double[3];
            for (int i = 0; i < coordinates.Count; i++)
            {
                // Each coordinate is divided by count as it is added, so centre ends up as the
                // mean of x, y and z; i % 3 selects the axis.
                centre[i % 3] += coordinates[i] / count;
            }
            this.atoms = new float[coordinates.Count];
            for (int i = 0; i < coordinates.Count; i++)
            {
                this.atoms[i] = (float)(coordinates[i] - centre[i % 3]);
            }
            // Eigenvalues below a billionth of the largest are the zero modes of rigid motion.
            double largest = Math.Max(Math.Abs(this.eigenvalues[0]), Math.Abs(this.eigenvalues[n - 1]));
            List<string> lowest = new List<string>();
            foreach (double value in this.eigenvalues)
            {
                // Keeps at most five values in array order. For example, when the largest
                // magnitude is 50, values with a magnitude of 5e-8 or less are skipped.
                if (Math.Abs(value) > largest * 1E-09 && lowest.Count < 5)
                {
                    lowest.Add(value.ToString("G4", CultureInfo.InvariantCulture));
                }
            }
            this.toolStripStatusLabel1.Text = string.Format(CultureInfo.InvariantCulture, "{0}: {1} Cα atoms, cutoff {2} Å, lowest non-zero eigenvalues: {3}", name, count, cutoff, string.Join(", ", lowest.ToArray()));
            this.view.Invalidate();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tutorial.ShowDialog(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only with disposing true are the tutorial, the camera and the component container,
            // which owns the timer, released; the finalizer path reaches the base only.
            if (disposing)
            {
                // The base form is disposed even if disposing the tutorial or the container throws.
                try
                {
                    this.tutorial.Dispose();
                    this.camera.Dispose();
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// The 3D view: OpenGL draws all of it, so it paints nothing itself, and it takes the keys.
    /// </summary>
    internal class GLView : Control
    {
        public GLView()
        {
            // Opaque and AllPaintingInWmPaint stop the background erase that would flicker under
            // each GL frame; Selectable lets the view take focus.
            base.SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        }

        /// <summary>
        /// Left empty so that nothing is painted behind the OpenGL frame.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
    }
}
