/*
 * Builds a startup window that asks the user to press Setup ISAS to begin initial processing and
 * notes that the undeformed structure will be used. It opens at screen centre as a topmost fixed
 * tool window with no control box and no taskbar entry. The Setup ISAS button, docked along the
 * bottom, closes the window. Construction and disposal follow the same pattern as the haptic error
 * forms.
 */
namespace DORNEMEX
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class InitialProcessingView : Form
    {
        private Label label9;
        private GroupBox groupBox8;
        private Label instructionLabel2;
        private Label instructionLabel;
        private Label label12;
        private Label label1;
        private Button okButton;
        private Label label2;
        private System.ComponentModel.Container components;

        public InitialProcessingView()
        {
            // Remains false when InitializeComponent throws, which makes the finally block dispose
            // the form before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((IDisposable) container).Dispose();
            }
        }

        /// <summary>
        /// The Setup ISAS button is docked to the group box's bottom edge, so it stretches across
        /// the group box's inner width whatever its designer size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(DORNEMEX.InitialProcessingView));
            this.label9 = new Label();
            this.groupBox8 = new GroupBox();
            this.label1 = new Label();
            this.instructionLabel2 = new Label();
            this.instructionLabel = new Label();
            this.okButton = new Button();
            this.label12 = new Label();
            this.label2 = new Label();
            this.groupBox8.SuspendLayout();
            base.SuspendLayout();
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x2f, 0x69);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0xdf, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Please wait for initial processing to complete...";
            this.groupBox8.BackColor = Color.DimGray;
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.instructionLabel2);
            this.groupBox8.Controls.Add(this.instructionLabel);
            this.groupBox8.Controls.Add(this.okButton);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Cursor = Cursors.Hand;
            this.groupBox8.Dock = DockStyle.Fill;
            this.groupBox8.Font = new Font("Lucida Sans Unicode", 10f);
            this.groupBox8.ForeColor = Color.White;
            this.groupBox8.Location = new Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(0x188, 0xd1);
            this.groupBox8.TabIndex = 15;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "HaptiMol ISAS Startup Procedure";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 0x48);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x15e, 0x11);
            this.label1.TabIndex = 0x1a;
            this.label1.Text = "Please press the button to begin initial processing";
            this.label1.Click += new EventHandler(this.label1_Click);
            this.instructionLabel2.AutoSize = true;
            this.instructionLabel2.Location = new Point(6, 450);
            this.instructionLabel2.Name = "instructionLabel2";
            this.instructionLabel2.Size = new Size(0, 0x11);
            this.instructionLabel2.TabIndex = 0x19;
            this.instructionLabel.AutoSize = true;
            this.instructionLabel.Location = new Point(6, 0x2e);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new Size(0xd3, 0x11);
            this.instructionLabel.TabIndex = 0x17;
            this.instructionLabel.Text = "First entry into HaptiMol ISAS.";
            this.okButton.Dock = DockStyle.Bottom;
            this.okButton.FlatStyle = FlatStyle.Flat;
            this.okButton.Font = new Font("Lucida Sans Unicode", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.okButton.Location = new Point(3, 0xb3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(0x182, 0x1b);
            this.okButton.TabIndex = 0x15;
            this.okButton.Text = "Setup ISAS";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(7, 0x1d);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0, 0x11);
            this.label12.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 0x94);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x173, 0x11);
            this.label2.TabIndex = 0x1b;
            this.label2.Text = "Note: The original undeformed structure will be used";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DimGray;
            base.ClientSize = new Size(0x188, 0xd1);
            base.ControlBox = false;
            base.Controls.Add(this.groupBox8);
            base.Controls.Add(this.label9);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "InitialProcessingView";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Initial Processing";
            base.TopMost = true;
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void showWindow()
        {
        }

        public void setPBarStep(int step)
        {
        }

        public void setPBarMax(int max)
        {
        }

        public void performPBarStep()
        {
        }

        public void hideWindow()
        {
        }

        /// <summary>
        /// With the control box off the title bar has no close button, so this is the window's own
        /// way to close; it starts no processing itself.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Container disposal runs inside try so the finally block still disposes the base form
            // if it throws.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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
}
