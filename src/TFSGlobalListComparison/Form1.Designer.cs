namespace TFSGlobalListComparison
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnPrevLeft = new System.Windows.Forms.Button();
            this.btnNextLeft = new System.Windows.Forms.Button();
            this.treeViewLeft = new System.Windows.Forms.TreeView();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblFileNameLeft = new System.Windows.Forms.Label();
            this.btnPrevRight = new System.Windows.Forms.Button();
            this.btnNextRight = new System.Windows.Forms.Button();
            this.lblFileNameRight = new System.Windows.Forms.Label();
            this.treeViewRight = new System.Windows.Forms.TreeView();
            this.btnSelectFileRight = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ss1 = new System.Windows.Forms.StatusStrip();
            this.tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLabelRight = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ss1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(10, 10, 10, 2);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.panel1.Size = new System.Drawing.Size(958, 580);
            this.panel1.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(10, 10);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnPrevLeft);
            this.splitContainer1.Panel1.Controls.Add(this.btnNextLeft);
            this.splitContainer1.Panel1.Controls.Add(this.treeViewLeft);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectFile);
            this.splitContainer1.Panel1.Controls.Add(this.lblFileNameLeft);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnPrevRight);
            this.splitContainer1.Panel2.Controls.Add(this.btnNextRight);
            this.splitContainer1.Panel2.Controls.Add(this.lblFileNameRight);
            this.splitContainer1.Panel2.Controls.Add(this.treeViewRight);
            this.splitContainer1.Panel2.Controls.Add(this.btnSelectFileRight);
            this.splitContainer1.Size = new System.Drawing.Size(938, 565);
            this.splitContainer1.SplitterDistance = 470;
            this.splitContainer1.TabIndex = 8;
            // 
            // btnPrevLeft
            // 
            this.btnPrevLeft.Enabled = false;
            this.btnPrevLeft.Location = new System.Drawing.Point(110, 0);
            this.btnPrevLeft.Name = "btnPrevLeft";
            this.btnPrevLeft.Size = new System.Drawing.Size(33, 23);
            this.btnPrevLeft.TabIndex = 9;
            this.btnPrevLeft.Text = "<";
            this.btnPrevLeft.UseVisualStyleBackColor = true;
            this.btnPrevLeft.Click += new System.EventHandler(this.btnPrevLeft_Click);
            // 
            // btnNextLeft
            // 
            this.btnNextLeft.Enabled = false;
            this.btnNextLeft.Location = new System.Drawing.Point(73, 0);
            this.btnNextLeft.Name = "btnNextLeft";
            this.btnNextLeft.Size = new System.Drawing.Size(31, 23);
            this.btnNextLeft.TabIndex = 8;
            this.btnNextLeft.Text = ">";
            this.btnNextLeft.UseVisualStyleBackColor = true;
            this.btnNextLeft.Click += new System.EventHandler(this.btnNextLeft_Click);
            // 
            // treeViewLeft
            // 
            this.treeViewLeft.AllowDrop = true;
            this.treeViewLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewLeft.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewLeft.LabelEdit = true;
            this.treeViewLeft.Location = new System.Drawing.Point(0, 29);
            this.treeViewLeft.Margin = new System.Windows.Forms.Padding(3, 40, 3, 3);
            this.treeViewLeft.Name = "treeViewLeft";
            this.treeViewLeft.Size = new System.Drawing.Size(461, 533);
            this.treeViewLeft.TabIndex = 4;
            this.treeViewLeft.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLeft_AfterCollapse);
            this.treeViewLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewLeft_DragDrop);
            this.treeViewLeft.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewLeft_DragEnter);
            this.treeViewLeft.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLeft_AfterExpand);
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(3, 0);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(63, 23);
            this.btnSelectFile.TabIndex = 6;
            this.btnSelectFile.Text = "Browse ...";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lblFileNameLeft
            // 
            this.lblFileNameLeft.AutoSize = true;
            this.lblFileNameLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameLeft.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblFileNameLeft.Location = new System.Drawing.Point(149, 6);
            this.lblFileNameLeft.Name = "lblFileNameLeft";
            this.lblFileNameLeft.Size = new System.Drawing.Size(0, 13);
            this.lblFileNameLeft.TabIndex = 7;
            // 
            // btnPrevRight
            // 
            this.btnPrevRight.Enabled = false;
            this.btnPrevRight.Location = new System.Drawing.Point(109, 0);
            this.btnPrevRight.Name = "btnPrevRight";
            this.btnPrevRight.Size = new System.Drawing.Size(33, 23);
            this.btnPrevRight.TabIndex = 13;
            this.btnPrevRight.Text = "<";
            this.btnPrevRight.UseVisualStyleBackColor = true;
            this.btnPrevRight.Click += new System.EventHandler(this.btnPrevRight_Click);
            // 
            // btnNextRight
            // 
            this.btnNextRight.Enabled = false;
            this.btnNextRight.Location = new System.Drawing.Point(72, 0);
            this.btnNextRight.Name = "btnNextRight";
            this.btnNextRight.Size = new System.Drawing.Size(31, 23);
            this.btnNextRight.TabIndex = 12;
            this.btnNextRight.Text = ">";
            this.btnNextRight.UseVisualStyleBackColor = true;
            this.btnNextRight.Click += new System.EventHandler(this.btnNextRight_Click);
            // 
            // lblFileNameRight
            // 
            this.lblFileNameRight.AutoSize = true;
            this.lblFileNameRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNameRight.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblFileNameRight.Location = new System.Drawing.Point(149, 8);
            this.lblFileNameRight.Name = "lblFileNameRight";
            this.lblFileNameRight.Size = new System.Drawing.Size(0, 13);
            this.lblFileNameRight.TabIndex = 10;
            // 
            // treeViewRight
            // 
            this.treeViewRight.AllowDrop = true;
            this.treeViewRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewRight.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewRight.LabelEdit = true;
            this.treeViewRight.Location = new System.Drawing.Point(3, 29);
            this.treeViewRight.Margin = new System.Windows.Forms.Padding(3, 40, 3, 3);
            this.treeViewRight.Name = "treeViewRight";
            this.treeViewRight.Size = new System.Drawing.Size(458, 533);
            this.treeViewRight.TabIndex = 5;
            this.treeViewRight.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRight_AfterCollapse);
            this.treeViewRight.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewRight_DragDrop);
            this.treeViewRight.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewRight_DragEnter);
            this.treeViewRight.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRight_AfterExpand);
            // 
            // btnSelectFileRight
            // 
            this.btnSelectFileRight.Location = new System.Drawing.Point(3, 0);
            this.btnSelectFileRight.Name = "btnSelectFileRight";
            this.btnSelectFileRight.Size = new System.Drawing.Size(65, 23);
            this.btnSelectFileRight.TabIndex = 9;
            this.btnSelectFileRight.Text = "Browse ...";
            this.btnSelectFileRight.UseVisualStyleBackColor = true;
            this.btnSelectFileRight.Click += new System.EventHandler(this.btnSelectFileRight_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ss1
            // 
            this.ss1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssLabel,
            this.tssLabelRight});
            this.ss1.Location = new System.Drawing.Point(0, 592);
            this.ss1.Name = "ss1";
            this.ss1.Size = new System.Drawing.Size(958, 22);
            this.ss1.TabIndex = 4;
            this.ss1.Text = "statusStrip1";
            // 
            // tssLabel
            // 
            this.tssLabel.Name = "tssLabel";
            this.tssLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // tssLabelRight
            // 
            this.tssLabelRight.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tssLabelRight.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tssLabelRight.Margin = new System.Windows.Forms.Padding(480, 3, 0, 2);
            this.tssLabelRight.Name = "tssLabelRight";
            this.tssLabelRight.Size = new System.Drawing.Size(4, 17);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(958, 614);
            this.Controls.Add(this.ss1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "TFS Comparison Tool";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ss1.ResumeLayout(false);
            this.ss1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeViewLeft;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lblFileNameLeft;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblFileNameRight;
        private System.Windows.Forms.Button btnSelectFileRight;
        private System.Windows.Forms.TreeView treeViewRight;
        private System.Windows.Forms.StatusStrip ss1;
        private System.Windows.Forms.Button btnNextLeft;
        private System.Windows.Forms.Button btnPrevLeft;
        private System.Windows.Forms.Button btnPrevRight;
        private System.Windows.Forms.Button btnNextRight;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        private System.Windows.Forms.ToolStripStatusLabel tssLabelRight;
    }
}
