namespace FeedBack
{
    partial class TrackSlider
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.markPanel = new System.Windows.Forms.Panel();
            this.sliderBar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Controls.Add(this.markPanel, 0, 0);
            this.tableLayoutMain.Controls.Add(this.sliderBar, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutMain.Size = new System.Drawing.Size(223, 57);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // markPanel
            // 
            this.markPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.markPanel.Location = new System.Drawing.Point(0, 0);
            this.markPanel.Margin = new System.Windows.Forms.Padding(0);
            this.markPanel.Name = "markPanel";
            this.markPanel.Size = new System.Drawing.Size(223, 22);
            this.markPanel.TabIndex = 0;
            this.markPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.markPanel_Paint);
            this.markPanel.Resize += new System.EventHandler(this.markPanel_Resize);
            // 
            // sliderBar
            // 
            this.sliderBar.BackColor = System.Drawing.SystemColors.Control;
            this.sliderBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sliderBar.Location = new System.Drawing.Point(0, 22);
            this.sliderBar.Margin = new System.Windows.Forms.Padding(0);
            this.sliderBar.Name = "sliderBar";
            this.sliderBar.Size = new System.Drawing.Size(223, 35);
            this.sliderBar.TabIndex = 1;
            this.sliderBar.Click += new System.EventHandler(this.sliderBar_Click);
            this.sliderBar.Resize += new System.EventHandler(this.sliderBar_Resize);
            // 
            // TrackSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMain);
            this.Name = "TrackSlider";
            this.Size = new System.Drawing.Size(223, 57);
            this.Load += new System.EventHandler(this.TrackSlider_Load);
            this.tableLayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Panel markPanel;
        private System.Windows.Forms.ProgressBar sliderBar;
    }
}
