namespace handBoard7.forms
{
    partial class frmAdBanner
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.p01 = new System.Windows.Forms.Panel();
            this.p02 = new System.Windows.Forms.Panel();
            this.pMenu = new System.Windows.Forms.Panel();
            this.pLine = new System.Windows.Forms.Panel();
            this.btnMenu01 = new System.Windows.Forms.Button();
            this.btnMenu00 = new System.Windows.Forms.Button();
            this.pMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // p01
            // 
            this.p01.BackColor = System.Drawing.Color.PaleVioletRed;
            this.p01.Location = new System.Drawing.Point(49, 57);
            this.p01.Name = "p01";
            this.p01.Size = new System.Drawing.Size(287, 370);
            this.p01.TabIndex = 0;
            this.p01.Visible = false;
            // 
            // p02
            // 
            this.p02.BackColor = System.Drawing.Color.LightBlue;
            this.p02.Location = new System.Drawing.Point(376, 57);
            this.p02.Name = "p02";
            this.p02.Size = new System.Drawing.Size(287, 370);
            this.p02.TabIndex = 1;
            this.p02.Visible = false;
            // 
            // pMenu
            // 
            this.pMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.pMenu.Controls.Add(this.pLine);
            this.pMenu.Controls.Add(this.btnMenu01);
            this.pMenu.Controls.Add(this.btnMenu00);
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(800, 44);
            this.pMenu.TabIndex = 6;
            // 
            // pLine
            // 
            this.pLine.BackColor = System.Drawing.Color.Olive;
            this.pLine.Location = new System.Drawing.Point(0, 38);
            this.pLine.Name = "pLine";
            this.pLine.Size = new System.Drawing.Size(620, 6);
            this.pLine.TabIndex = 90;
            // 
            // btnMenu01
            // 
            this.btnMenu01.BackColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.btnMenu01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu01.FlatAppearance.BorderColor = System.Drawing.Color.Olive;
            this.btnMenu01.FlatAppearance.BorderSize = 0;
            this.btnMenu01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu01.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu01.ForeColor = System.Drawing.Color.White;
            this.btnMenu01.Location = new System.Drawing.Point(62, 6);
            this.btnMenu01.Margin = new System.Windows.Forms.Padding(4);
            this.btnMenu01.Name = "btnMenu01";
            this.btnMenu01.Size = new System.Drawing.Size(40, 32);
            this.btnMenu01.TabIndex = 12;
            this.btnMenu01.Text = "02";
            this.btnMenu01.UseVisualStyleBackColor = false;
            this.btnMenu01.Click += new System.EventHandler(this.Tab_Select);
            // 
            // btnMenu00
            // 
            this.btnMenu00.BackColor = System.Drawing.Color.Olive;
            this.btnMenu00.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu00.FlatAppearance.BorderColor = System.Drawing.Color.Olive;
            this.btnMenu00.FlatAppearance.BorderSize = 0;
            this.btnMenu00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu00.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu00.ForeColor = System.Drawing.Color.White;
            this.btnMenu00.Location = new System.Drawing.Point(6, 6);
            this.btnMenu00.Margin = new System.Windows.Forms.Padding(4);
            this.btnMenu00.Name = "btnMenu00";
            this.btnMenu00.Size = new System.Drawing.Size(40, 32);
            this.btnMenu00.TabIndex = 11;
            this.btnMenu00.Text = "01";
            this.btnMenu00.UseVisualStyleBackColor = false;
            this.btnMenu00.Click += new System.EventHandler(this.Tab_Select);
            // 
            // frmAdBanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.ClientSize = new System.Drawing.Size(883, 544);
            this.Controls.Add(this.pMenu);
            this.Controls.Add(this.p02);
            this.Controls.Add(this.p01);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdBanner";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ad Banner";
            this.Resize += new System.EventHandler(this.frmAdBanner_Resize);
            this.pMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel p01;
        private System.Windows.Forms.Panel p02;
        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.Panel pLine;
        private System.Windows.Forms.Button btnMenu01;
        private System.Windows.Forms.Button btnMenu00;
    }
}
