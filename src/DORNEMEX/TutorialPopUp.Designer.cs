using System;
using System.Windows.Forms;

namespace DORNEMEX
{
    public class TutorialPopUp : Form
    {
        private Label label12;
        private GroupBox groupBox8;
        private Button closeTutorial;
        private RichTextBox instructionBox;
        private int tutorialStage;
        private Button nextTutorialStep;
        private Button loadFromPDB;
        private Button loadFromHaptiMOL;
        private int tutorialType;
        private PictureBox openPDBImg;
        private PictureBox dataOpsPDBImg;
        private PictureBox fileOpenImg;
        private PictureBox cutOffImg;
        private PictureBox dataOpsHAPImg;
        private PictureBox openHapImg;
        private System.ComponentModel.Container components;

        public TutorialPopUp()
        {
            InitializeComponent();
            this.tutorialStage = 1;            
            instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            instructionBox.AppendText("Welcome to the HaptiMOL ENM (Mouse) tutorial" + Environment.NewLine + Environment.NewLine);
            instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
            instructionBox.AppendText("Please select one of the tutorial options to continue " + Environment.NewLine);
            instructionBox.SelectAll();
            instructionBox.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TutorialPopUp));
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.closeTutorial = new System.Windows.Forms.Button();
            this.instructionBox = new System.Windows.Forms.RichTextBox();
            this.nextTutorialStep = new System.Windows.Forms.Button();
            this.loadFromPDB = new System.Windows.Forms.Button();
            this.loadFromHaptiMOL = new System.Windows.Forms.Button();
            this.openHapImg = new System.Windows.Forms.PictureBox();
            this.dataOpsHAPImg = new System.Windows.Forms.PictureBox();
            this.cutOffImg = new System.Windows.Forms.PictureBox();
            this.fileOpenImg = new System.Windows.Forms.PictureBox();
            this.dataOpsPDBImg = new System.Windows.Forms.PictureBox();
            this.openPDBImg = new System.Windows.Forms.PictureBox();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openHapImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOpsHAPImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cutOffImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileOpenImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOpsPDBImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openPDBImg)).BeginInit();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(0, 17);
            this.label12.TabIndex = 0;
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.DimGray;
            this.groupBox8.Controls.Add(this.openPDBImg);
            this.groupBox8.Controls.Add(this.dataOpsPDBImg);
            this.groupBox8.Controls.Add(this.fileOpenImg);
            this.groupBox8.Controls.Add(this.cutOffImg);
            this.groupBox8.Controls.Add(this.dataOpsHAPImg);
            this.groupBox8.Controls.Add(this.openHapImg);
            this.groupBox8.Controls.Add(this.loadFromPDB);
            this.groupBox8.Controls.Add(this.loadFromHaptiMOL);
            this.groupBox8.Controls.Add(this.nextTutorialStep);
            this.groupBox8.Controls.Add(this.instructionBox);
            this.groupBox8.Controls.Add(this.closeTutorial);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Font = new System.Drawing.Font("Lucida Sans Unicode", 10F);
            this.groupBox8.ForeColor = System.Drawing.Color.White;
            this.groupBox8.Location = new System.Drawing.Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(800, 600);
            this.groupBox8.TabIndex = 11;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Welcome to HaptiMOL ENM (Mouse)";
            // 
            // closeTutorial
            // 
            this.closeTutorial.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.closeTutorial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeTutorial.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F);
            this.closeTutorial.Location = new System.Drawing.Point(3, 570);
            this.closeTutorial.Name = "closeTutorial";
            this.closeTutorial.Size = new System.Drawing.Size(794, 27);
            this.closeTutorial.TabIndex = 24;
            this.closeTutorial.Text = "Close Tutorial";
            this.closeTutorial.UseVisualStyleBackColor = true;
            this.closeTutorial.Click += new System.EventHandler(this.closeTutorial_Click);
            // 
            // instructionBox
            // 
            this.instructionBox.BackColor = System.Drawing.Color.DimGray;
            this.instructionBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instructionBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.instructionBox.ForeColor = System.Drawing.Color.White;
            this.instructionBox.Location = new System.Drawing.Point(3, 24);
            this.instructionBox.Name = "instructionBox";
            this.instructionBox.Size = new System.Drawing.Size(794, 166);
            this.instructionBox.TabIndex = 25;
            this.instructionBox.Text = "";
            // 
            // nextTutorialStep
            // 
            this.nextTutorialStep.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.nextTutorialStep.Enabled = false;
            this.nextTutorialStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextTutorialStep.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F);
            this.nextTutorialStep.Location = new System.Drawing.Point(3, 543);
            this.nextTutorialStep.Name = "nextTutorialStep";
            this.nextTutorialStep.Size = new System.Drawing.Size(794, 27);
            this.nextTutorialStep.TabIndex = 26;
            this.nextTutorialStep.Text = "Next";
            this.nextTutorialStep.UseVisualStyleBackColor = true;
            this.nextTutorialStep.Click += new System.EventHandler(this.nextTutorialStep_Click);
            // 
            // loadFromPDB
            // 
            this.loadFromPDB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.loadFromPDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadFromPDB.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F);
            this.loadFromPDB.Location = new System.Drawing.Point(3, 489);
            this.loadFromPDB.Name = "loadFromPDB";
            this.loadFromPDB.Size = new System.Drawing.Size(794, 27);
            this.loadFromPDB.TabIndex = 28;
            this.loadFromPDB.Text = "View tutorial on loading directly from a PDB";
            this.loadFromPDB.UseVisualStyleBackColor = true;
            this.loadFromPDB.Click += new System.EventHandler(this.loadFromPDB_Click);
            // 
            // loadFromHaptiMOL
            // 
            this.loadFromHaptiMOL.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.loadFromHaptiMOL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadFromHaptiMOL.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F);
            this.loadFromHaptiMOL.Location = new System.Drawing.Point(3, 516);
            this.loadFromHaptiMOL.Name = "loadFromHaptiMOL";
            this.loadFromHaptiMOL.Size = new System.Drawing.Size(794, 27);
            this.loadFromHaptiMOL.TabIndex = 27;
            this.loadFromHaptiMOL.Text = "View tutorial on loading from HaptiMOL Files";
            this.loadFromHaptiMOL.UseVisualStyleBackColor = true;
            this.loadFromHaptiMOL.Click += new System.EventHandler(this.loadFromHaptiMOL_Click);
            // 
            // openHapImg
            // 
            this.openHapImg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.openHapImg.Image = ((System.Drawing.Image)(resources.GetObject("openHapImg.Image")));
            this.openHapImg.Location = new System.Drawing.Point(3, 72);
            this.openHapImg.Name = "openHapImg";
            this.openHapImg.Size = new System.Drawing.Size(794, 417);
            this.openHapImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.openHapImg.TabIndex = 39;
            this.openHapImg.TabStop = false;
            this.openHapImg.Visible = false;
            // 
            // dataOpsHAPImg
            // 
            this.dataOpsHAPImg.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataOpsHAPImg.Image = ((System.Drawing.Image)(resources.GetObject("dataOpsHAPImg.Image")));
            this.dataOpsHAPImg.Location = new System.Drawing.Point(3, 190);
            this.dataOpsHAPImg.Name = "dataOpsHAPImg";
            this.dataOpsHAPImg.Size = new System.Drawing.Size(794, 222);
            this.dataOpsHAPImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.dataOpsHAPImg.TabIndex = 44;
            this.dataOpsHAPImg.TabStop = false;
            this.dataOpsHAPImg.Visible = false;
            // 
            // cutOffImg
            // 
            this.cutOffImg.Dock = System.Windows.Forms.DockStyle.Top;
            this.cutOffImg.Image = ((System.Drawing.Image)(resources.GetObject("cutOffImg.Image")));
            this.cutOffImg.Location = new System.Drawing.Point(3, 412);
            this.cutOffImg.Name = "cutOffImg";
            this.cutOffImg.Size = new System.Drawing.Size(794, 262);
            this.cutOffImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.cutOffImg.TabIndex = 45;
            this.cutOffImg.TabStop = false;
            this.cutOffImg.Visible = false;
            // 
            // fileOpenImg
            // 
            this.fileOpenImg.Dock = System.Windows.Forms.DockStyle.Top;
            this.fileOpenImg.Image = ((System.Drawing.Image)(resources.GetObject("fileOpenImg.Image")));
            this.fileOpenImg.Location = new System.Drawing.Point(3, 674);
            this.fileOpenImg.Name = "fileOpenImg";
            this.fileOpenImg.Size = new System.Drawing.Size(794, 182);
            this.fileOpenImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.fileOpenImg.TabIndex = 46;
            this.fileOpenImg.TabStop = false;
            this.fileOpenImg.Visible = false;
            // 
            // dataOpsPDBImg
            // 
            this.dataOpsPDBImg.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataOpsPDBImg.Image = ((System.Drawing.Image)(resources.GetObject("dataOpsPDBImg.Image")));
            this.dataOpsPDBImg.Location = new System.Drawing.Point(3, 856);
            this.dataOpsPDBImg.Name = "dataOpsPDBImg";
            this.dataOpsPDBImg.Size = new System.Drawing.Size(794, 222);
            this.dataOpsPDBImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.dataOpsPDBImg.TabIndex = 47;
            this.dataOpsPDBImg.TabStop = false;
            this.dataOpsPDBImg.Visible = false;
            // 
            // openPDBImg
            // 
            this.openPDBImg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.openPDBImg.Image = ((System.Drawing.Image)(resources.GetObject("openPDBImg.Image")));
            this.openPDBImg.Location = new System.Drawing.Point(3, -345);
            this.openPDBImg.Name = "openPDBImg";
            this.openPDBImg.Size = new System.Drawing.Size(794, 417);
            this.openPDBImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.openPDBImg.TabIndex = 48;
            this.openPDBImg.TabStop = false;
            this.openPDBImg.Visible = false;
            // 
            // TutorialPopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.groupBox8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TutorialPopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TutorialPopUp";
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openHapImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOpsHAPImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cutOffImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileOpenImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOpsPDBImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openPDBImg)).EndInit();
            this.ResumeLayout(false);

        }

        private void closeTutorial_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void nextTutorialStep_Click(object sender, EventArgs e)
        {
            this.instructionBox.Clear();

            if (this.nextTutorialStep.Text.Equals("OK"))
            {
                this.nextTutorialStep.Text = "Next";
                this.Close();

            }

            switch (this.tutorialType)
            {

                case 0:
                    this.nextPDB();
                    this.nextTutorialStep.Text = "OK";
                    this.tutorialStage += 1;
                    break;

                case 1:
                    this.nextHAP();
                    this.nextTutorialStep.Text = "OK";
                    this.tutorialStage += 1;
                    break;
            }

            this.instructionBox.SelectAll();
            this.instructionBox.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void nextPDB()
        {

            switch (this.tutorialStage)
            {

                case 1:
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Stage 1" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("First select the file menu and press 'Open' " + Environment.NewLine);
                    this.fileOpenImg.Visible = true;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step " + Environment.NewLine);
                    break;
                case 2:
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Stage 2" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("From the resulting pop up box please press 'Do normal mode analysis now' " + Environment.NewLine);
                    this.fileOpenImg.Visible = false;
                    this.dataOpsPDBImg.Visible = true;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step" + Environment.NewLine);
                    break;
                case 3:
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Stage 3" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("From the Open File Dialog please select the 1CRN.pdb file " + Environment.NewLine);
                    this.dataOpsPDBImg.Visible = false;
                    this.openPDBImg.Visible = true;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step" + Environment.NewLine);
                    break;
                case 4:
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Stage 4" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("From the resulting dialog box please enter the cutoff radius in Angstroms used to define the elastic network" + Environment.NewLine);
                    this.instructionBox.AppendText("11 is found to be an optimal value in this case." + Environment.NewLine);
                    this.openPDBImg.Visible = false;
                    this.cutOffImg.Visible = true;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step" + Environment.NewLine);
                    break;
                case 5:

                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Final Stage" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("From the folder browser please select the location to save the processed files that can be used at a later date" + Environment.NewLine);
                    this.cutOffImg.Visible = false;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step" + Environment.NewLine);
                    break;
            }
        }

        private void nextHAP()
        {

            switch (this.tutorialStage)
            {

                case 1:
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Stage 1" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("First select the file menu and press 'Open' " + Environment.NewLine);
                    this.fileOpenImg.Visible = true;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step" + Environment.NewLine);
                    break;
                case 2:
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Stage 2" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("From the resulting pop up box please press 'Browse for eigenvalues and eigenvectors' " + Environment.NewLine);
                    this.fileOpenImg.Visible = false;
                    this.dataOpsHAPImg.Visible = true;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step " + Environment.NewLine);
                    break;
                case 3:
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Stage 3" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("From the Open File Dialog please select 1CRN.hdv and 1CRN.ppy " + Environment.NewLine);
                    this.dataOpsHAPImg.Visible = false;
                    this.openHapImg.Visible = true;
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step" + Environment.NewLine);
                    break;
                case 4:
                    this.openHapImg.Visible = false;
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.instructionBox.AppendText("Final Stage" + Environment.NewLine + Environment.NewLine);
                    this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
                    this.instructionBox.AppendText("All information required for simulation is confirmed. Please continue onto normal software use " + Environment.NewLine);
                    this.instructionBox.AppendText(Environment.NewLine + "When ready click OK to perform this step" + Environment.NewLine);
                    break;
            }
        }

        private void loadFromPDB_Click(object sender, EventArgs e)
        {
            this.loadFromHaptiMOL.Visible = false;
            this.loadFromPDB.Visible = false;
            this.nextTutorialStep.Enabled = true;

            this.instructionBox.Clear();
            this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionBox.AppendText("Tutorial on starting directly from a PDB file." + Environment.NewLine);
            this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
            this.instructionBox.AppendText(Environment.NewLine);
            this.instructionBox.AppendText("Please touch the 'Next' button to continue" + Environment.NewLine);
            this.tutorialType = 0;

            this.instructionBox.SelectAll();
            this.instructionBox.SelectionAlignment = HorizontalAlignment.Center;
        }
        
        private void loadFromHaptiMOL_Click(object sender, EventArgs e)
        {
            this.loadFromHaptiMOL.Visible = false;
            this.loadFromPDB.Visible = false;
            this.nextTutorialStep.Enabled = true;

            this.instructionBox.Clear();
            this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.instructionBox.AppendText("Tutorial on using HaptiMOL generated files." + Environment.NewLine);
            this.instructionBox.SelectionFont = new System.Drawing.Font("Lucida Sans Unicode", 10F);
            this.instructionBox.AppendText(Environment.NewLine);
            this.instructionBox.AppendText("Please touch the 'Next' button to continue" + Environment.NewLine);
            this.tutorialType = 1;

            this.instructionBox.SelectAll();
            this.instructionBox.SelectionAlignment = HorizontalAlignment.Center;
        }
        
        protected override void Dispose(bool disposing)
        {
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
