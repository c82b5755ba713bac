namespace handBoard7.forms
{
    partial class frmDownloads
    {
        private System.ComponentModel.IContainer components = null;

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
            this.pFrame00 = new System.Windows.Forms.Panel();
            this.pMenu = new System.Windows.Forms.Panel();
            this.btnMenu04 = new System.Windows.Forms.Button();
            this.btnMenu03 = new System.Windows.Forms.Button();
            this.pLine = new System.Windows.Forms.Panel();
            this.btnMenu02 = new System.Windows.Forms.Button();
            this.btnMenu01 = new System.Windows.Forms.Button();
            this.btnMenu00 = new System.Windows.Forms.Button();
            this.pFrame01 = new System.Windows.Forms.Panel();
            this.pFrame02 = new System.Windows.Forms.Panel();
            this.pFrame03 = new System.Windows.Forms.Panel();
            this.btnShowDownloads = new System.Windows.Forms.Button();
            this.pMenu.SuspendLayout();
            this.pFrame03.SuspendLayout();
            this.SuspendLayout();
            // 
            // pFrame00
            // 
            this.pFrame00.Location = new System.Drawing.Point(41, 73);
            this.pFrame00.Name = "pFrame00";
            this.pFrame00.Size = new System.Drawing.Size(469, 45);
            this.pFrame00.TabIndex = 10;
            // 
            // pMenu
            // 
            this.pMenu.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.pMenu.Controls.Add(this.btnMenu04);
            this.pMenu.Controls.Add(this.btnMenu03);
            this.pMenu.Controls.Add(this.pLine);
            this.pMenu.Controls.Add(this.btnMenu02);
            this.pMenu.Controls.Add(this.btnMenu01);
            this.pMenu.Controls.Add(this.btnMenu00);
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(800, 44);
            this.pMenu.TabIndex = 9;
            // 
            // btnMenu04
            // 
            this.btnMenu04.BackColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.btnMenu04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu04.FlatAppearance.BorderColor = System.Drawing.Color.Olive;
            this.btnMenu04.FlatAppearance.BorderSize = 0;
            this.btnMenu04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu04.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu04.ForeColor = System.Drawing.Color.White;
            this.btnMenu04.Location = new System.Drawing.Point(206, 6);
            this.btnMenu04.Margin = new System.Windows.Forms.Padding(4);
            this.btnMenu04.Name = "btnMenu04";
            this.btnMenu04.Size = new System.Drawing.Size(40, 32);
            this.btnMenu04.TabIndex = 92;
            this.btnMenu04.Text = "05";
            this.btnMenu04.UseVisualStyleBackColor = false;
            this.btnMenu04.Visible = false;
            this.btnMenu04.Click += new System.EventHandler(this.Menu_Select);
            // 
            // btnMenu03
            // 
            this.btnMenu03.BackColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.btnMenu03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu03.FlatAppearance.BorderColor = System.Drawing.Color.Olive;
            this.btnMenu03.FlatAppearance.BorderSize = 0;
            this.btnMenu03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu03.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu03.ForeColor = System.Drawing.Color.White;
            this.btnMenu03.Location = new System.Drawing.Point(156, 6);
            this.btnMenu03.Margin = new System.Windows.Forms.Padding(4);
            this.btnMenu03.Name = "btnMenu03";
            this.btnMenu03.Size = new System.Drawing.Size(40, 32);
            this.btnMenu03.TabIndex = 91;
            this.btnMenu03.Text = "04";
            this.btnMenu03.UseVisualStyleBackColor = false;
            this.btnMenu03.Click += new System.EventHandler(this.Menu_Select);
            // 
            // pLine
            // 
            this.pLine.BackColor = System.Drawing.Color.Olive;
            this.pLine.Location = new System.Drawing.Point(0, 38);
            this.pLine.Name = "pLine";
            this.pLine.Size = new System.Drawing.Size(620, 6);
            this.pLine.TabIndex = 90;
            // 
            // btnMenu02
            // 
            this.btnMenu02.BackColor = System.Drawing.Color.FromArgb(55, 55, 55);
            this.btnMenu02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMenu02.FlatAppearance.BorderColor = System.Drawing.Color.Olive;
            this.btnMenu02.FlatAppearance.BorderSize = 0;
            this.btnMenu02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenu02.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu02.ForeColor = System.Drawing.Color.White;
            this.btnMenu02.Location = new System.Drawing.Point(106, 6);
            this.btnMenu02.Margin = new System.Windows.Forms.Padding(4);
            this.btnMenu02.Name = "btnMenu02";
            this.btnMenu02.Size = new System.Drawing.Size(40, 32);
            this.btnMenu02.TabIndex = 13;
            this.btnMenu02.Text = "03";
            this.btnMenu02.UseVisualStyleBackColor = false;
            this.btnMenu02.Click += new System.EventHandler(this.Menu_Select);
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
            this.btnMenu01.Location = new System.Drawing.Point(56, 6);
            this.btnMenu01.Margin = new System.Windows.Forms.Padding(4);
            this.btnMenu01.Name = "btnMenu01";
            this.btnMenu01.Size = new System.Drawing.Size(40, 32);
            this.btnMenu01.TabIndex = 12;
            this.btnMenu01.Text = "02";
            this.btnMenu01.UseVisualStyleBackColor = false;
            this.btnMenu01.Click += new System.EventHandler(this.Menu_Select);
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
            this.btnMenu00.Click += new System.EventHandler(this.Menu_Select);
            // 
            // pFrame01
            // 
            this.pFrame01.Location = new System.Drawing.Point(41, 136);
            this.pFrame01.Name = "pFrame01";
            this.pFrame01.Size = new System.Drawing.Size(469, 45);
            this.pFrame01.TabIndex = 11;
            // 
            // pFrame02
            // 
            this.pFrame02.Location = new System.Drawing.Point(41, 196);
            this.pFrame02.Name = "pFrame02";
            this.pFrame02.Size = new System.Drawing.Size(469, 45);
            this.pFrame02.TabIndex = 12;
            // 
            // pFrame03
            // 
            this.pFrame03.Controls.Add(this.btnShowDownloads);
            this.pFrame03.Location = new System.Drawing.Point(41, 256);
            this.pFrame03.Name = "pFrame03";
            this.pFrame03.Size = new System.Drawing.Size(469, 45);
            this.pFrame03.TabIndex = 13;
            // 
            // btnShowDownloads
            // 
            this.btnShowDownloads.BackColor = System.Drawing.Color.Gold;
            this.btnShowDownloads.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowDownloads.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.btnShowDownloads.FlatAppearance.BorderSize = 0;
            this.btnShowDownloads.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowDownloads.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowDownloads.ForeColor = System.Drawing.Color.Black;
            this.btnShowDownloads.Location = new System.Drawing.Point(12, 6);
            this.btnShowDownloads.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowDownloads.Name = "btnShowDownloads";
            this.btnShowDownloads.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnShowDownloads.Size = new System.Drawing.Size(312, 32);
            this.btnShowDownloads.TabIndex = 158;
            this.btnShowDownloads.Text = "Show Downloaded Files";
            this.btnShowDownloads.UseVisualStyleBackColor = false;
            this.btnShowDownloads.Click += new System.EventHandler(this.btnShowDownloads_Click);
            // 
            // frmDownloads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.ClientSize = new System.Drawing.Size(585, 616);
            this.Controls.Add(this.pFrame03);
            this.Controls.Add(this.pFrame02);
            this.Controls.Add(this.pFrame01);
            this.Controls.Add(this.pFrame00);
            this.Controls.Add(this.pMenu);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloads";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Downloads";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDownloads_KeyDown);
            this.pMenu.ResumeLayout(false);
            this.pFrame03.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pFrame00;
        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.Button btnMenu04;
        private System.Windows.Forms.Button btnMenu03;
        private System.Windows.Forms.Panel pLine;
        private System.Windows.Forms.Button btnMenu02;
        private System.Windows.Forms.Button btnMenu01;
        private System.Windows.Forms.Button btnMenu00;
        private System.Windows.Forms.Panel pFrame01;
        private System.Windows.Forms.Panel pFrame02;
        private System.Windows.Forms.Panel pFrame03;
        private System.Windows.Forms.Button btnShowDownloads;
    }
}
