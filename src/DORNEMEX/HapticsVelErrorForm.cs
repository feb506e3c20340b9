/*
 * Warns that the device's maximum velocity was exceeded, using the same group box, OK button and
 * Disable Forces check box as the other haptic error forms. Clicking OK closes the window, and
 * getHapticState hands the check-box state to the caller. The constructor disposes the form if
 * building its controls fails.
 */
namespace DORNEMEX
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class HapticsVelErrorForm : Form
    {
        private GroupBox groupBox8;
        private Label label2;
        private CheckBox disableForces;
        private Label label1;
        private Button okButton;
        private Label label12;
        private System.ComponentModel.Container components;

        public HapticsVelErrorForm()
        {
            // Set only after InitializeComponent returns, so a failure part way through leads the
            // finally block to dispose the form.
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
        /// Layout is suspended on the group box and on the form while properties are set, then
        /// resumed so the controls are arranged in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(DORNEMEX.HapticsVelErrorForm));
            this.groupBox8 = new GroupBox();
            this.label2 = new Label();
            this.disableForces = new CheckBox();
            this.label1 = new Label();
            this.okButton = new Button();
            this.label12 = new Label();
            this.groupBox8.SuspendLayout();
            base.SuspendLayout();
            this.groupBox8.BackColor = Color.DimGray;
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.disableForces);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.okButton);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Cursor = Cursors.Hand;
            this.groupBox8.Dock = DockStyle.Fill;
            this.groupBox8.Font = new Font("Lucida Sans Unicode", 10f);
            this.groupBox8.ForeColor = Color.White;
            this.groupBox8.Location = new Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(0x217, 0x5c);
            this.groupBox8.TabIndex = 13;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Haptic Force Exceeded";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 0x41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xee, 0x11);
            this.label2.TabIndex = 0x19;
            this.label2.Text = "Press OK to remove this message.";
            this.disableForces.AutoSize = true;
            this.disableForces.FlatStyle = FlatStyle.Flat;
            this.disableForces.ForeColor = Color.White;
            this.disableForces.Location = new Point(400, 0x41);
            this.disableForces.Name = "disableForces";
            this.disableForces.Size = new Size(0x7b, 0x15);
            this.disableForces.TabIndex = 0x18;
            this.disableForces.Text = "Disable Forces";
            this.disableForces.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 0x18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x18c, 0x11);
            this.label1.TabIndex = 0x17;
            this.label1.Text = "You have exceeded the maximum velocity for the device.";
            this.okButton.FlatStyle = FlatStyle.Flat;
            this.okButton.Font = new Font("Lucida Sans Unicode", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.okButton.Location = new Point(0x1ba, 0x13);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(0x51, 0x1b);
            this.okButton.TabIndex = 0x15;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(7, 0x1d);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0, 0x11);
            this.label12.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x217, 0x5c);
            base.Controls.Add(this.groupBox8);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "HapticsVelErrorForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Haptics Feedback Error";
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            base.ResumeLayout(false);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// True means the Disable Forces box is ticked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getHapticState()
        {
            return this.disableForces.Checked;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true the container goes first and the base form last, even on error;
            // otherwise only the base form is released.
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
