/*
 * A dialog that asks for the elastic bond cutoff distance Rc. Pressing Enter parses the text box;
 * a value below 7 turns the warning label red and keeps the dialog open, while 7 or more closes
 * it. The caller reads the result through getRc afterwards, and it stays -1 if no accepted value
 * was entered.
 */
namespace DORNEMEX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class CutoffInput : Form
    {
        private GroupBox groupBox8;
        private Button loadFromHMol;
        private Label label12;
        private Label label1;
        private TextBox textBox1;
        private Label label3;
        private Label label2;
        private float Rc;
        private Label label4;
        private Container components;

        public CutoffInput()
        {
            // If InitializeComponent throws, flag stays false and the partly built form is
            // disposed before the exception leaves.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                // -1 marks that nothing has been accepted yet and fails the 7 check.
                this.Rc = -1f;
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

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CutoffInput));
            this.groupBox8 = new GroupBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.loadFromHMol = new Button();
            this.label12 = new Label();
            this.groupBox8.SuspendLayout();
            base.SuspendLayout();
            this.groupBox8.BackColor = Color.DimGray;
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.textBox1);
            this.groupBox8.Controls.Add(this.loadFromHMol);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Cursor = Cursors.Hand;
            this.groupBox8.Dock = DockStyle.Fill;
            this.groupBox8.Font = new Font("Lucida Sans Unicode", 10f);
            this.groupBox8.ForeColor = Color.White;
            this.groupBox8.Location = new Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(0x182, 0xd4);
            this.groupBox8.TabIndex = 11;
            this.groupBox8.TabStop = false;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(13, 0x41);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x11d, 0x11);
            this.label4.TabIndex = 0x19;
            this.label4.Text = "Distance entered must be larger than 7Å";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x13c, 0x27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2c, 0x11);
            this.label3.TabIndex = 0x18;
            this.label3.Text = ") in Å";
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Lucida Sans Unicode", 6f);
            this.label2.Location = new Point(0x130, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(13, 13);
            this.label2.TabIndex = 0x17;
            this.label2.Text = "C";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 0x27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x129, 0x11);
            this.label1.TabIndex = 0x16;
            this.label1.Text = "Specify cutoff distance for elastic bonds (R";
            this.textBox1.Location = new Point(12, 0x5d);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x169, 0x1c);
            this.textBox1.TabIndex = 0x15;
            this.loadFromHMol.FlatStyle = FlatStyle.Flat;
            this.loadFromHMol.Font = new Font("Lucida Sans Unicode", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.loadFromHMol.Location = new Point(12, 0x9c);
            this.loadFromHMol.Name = "loadFromHMol";
            this.loadFromHMol.Size = new Size(0x169, 0x1b);
            this.loadFromHMol.TabIndex = 20;
            this.loadFromHMol.Text = "Enter";
            this.loadFromHMol.UseVisualStyleBackColor = true;
            this.loadFromHMol.Click += new EventHandler(this.loadFromHMol_Click);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(7, 0x1d);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0, 0x11);
            this.label12.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x182, 0xd4);
            base.Controls.Add(this.groupBox8);
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.Name = "CutoffInput";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Elastic Bond Cutoff";
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            base.ResumeLayout(false);
        }

        private void loadFromHMol_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing follows the current culture's number format. On failure, Rc keeps its
                // previous value, so the check below sees the old number.
                this.Rc = (float)Convert.ToDouble(this.textBox1.Text);
            }
            catch (OverflowException)
            {
                Console.WriteLine("The conversion from String*-to-float overflowed.");
            }
            catch (FormatException)
            {
                Console.WriteLine("The String* is not formatted as a float.");
            }
            catch (ArgumentNullException)
            {
                Console.WriteLine("The String* is 0.");
            }
            // Rejected input leaves the dialog open with the hint highlighted, so the user can
            // correct it and press Enter again.
            if (this.Rc < 7f)
            {
                Color red = Color.Red;
                this.label4.ForeColor = red;
            }
            else
            {
                base.Close();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
            }
            else
            {
                try
                {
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
        }

        public float getRc()
        {
            return this.Rc;
        }
    }
}
