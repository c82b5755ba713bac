namespace handBoard7.forms
{
    partial class frm_Ad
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pMenu = new System.Windows.Forms.Panel();
            this.btnMenu04 = new System.Windows.Forms.Button();
            this.btnMenu03 = new System.Windows.Forms.Button();
            this.pLine = new System.Windows.Forms.Panel();
            this.btnMenu02 = new System.Windows.Forms.Button();
            this.btnMenu01 = new System.Windows.Forms.Button();
            this.btnMenu00 = new System.Windows.Forms.Button();
            this.pAd = new System.Windows.Forms.Panel();
            this.pSegment = new System.Windows.Forms.Panel();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.cmbYes = new System.Windows.Forms.ComboBox();
            this.cmbPos = new System.Windows.Forms.ComboBox();
            this.btnApply01 = new System.Windows.Forms.Button();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colProp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnTab04 = new System.Windows.Forms.Button();
            this.btnTab03 = new System.Windows.Forms.Button();
            this.btnTab02 = new System.Windows.Forms.Button();
            this.btnTab01 = new System.Windows.Forms.Button();
            this.timerPulse = new System.Windows.Forms.Timer(this.components);
            this.pMenu.SuspendLayout();
            this.pSegment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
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
            this.pMenu.TabIndex = 6;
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
            // pAd
            // 
            this.pAd.Location = new System.Drawing.Point(35, 447);
            this.pAd.Name = "pAd";
            this.pAd.Size = new System.Drawing.Size(378, 186);
            this.pAd.TabIndex = 7;
            this.pAd.Visible = false;
            // 
            // pSegment
            // 
            this.pSegment.Controls.Add(this.cmbMode);
            this.pSegment.Controls.Add(this.cmbYes);
            this.pSegment.Controls.Add(this.cmbPos);
            this.pSegment.Controls.Add(this.btnApply01);
            this.pSegment.Controls.Add(this.dgv);
            this.pSegment.Controls.Add(this.btnTab04);
            this.pSegment.Controls.Add(this.btnTab03);
            this.pSegment.Controls.Add(this.btnTab02);
            this.pSegment.Controls.Add(this.btnTab01);
            this.pSegment.Location = new System.Drawing.Point(56, 73);
            this.pSegment.Name = "pSegment";
            this.pSegment.Size = new System.Drawing.Size(638, 246);
            this.pSegment.TabIndex = 8;
            this.pSegment.Visible = false;
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(237, 80);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(116, 25);
            this.cmbMode.TabIndex = 176;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // cmbYes
            // 
            this.cmbYes.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.cmbYes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYes.ForeColor = System.Drawing.Color.White;
            this.cmbYes.FormattingEnabled = true;
            this.cmbYes.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.cmbYes.Location = new System.Drawing.Point(237, 180);
            this.cmbYes.Name = "cmbYes";
            this.cmbYes.Size = new System.Drawing.Size(116, 25);
            this.cmbYes.TabIndex = 147;
            this.cmbYes.Visible = false;
            this.cmbYes.SelectedIndexChanged += new System.EventHandler(this.cmbYes_SelectedIndexChanged);
            // 
            // cmbPos
            // 
            this.cmbPos.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.cmbPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPos.ForeColor = System.Drawing.Color.White;
            this.cmbPos.FormattingEnabled = true;
            this.cmbPos.Items.AddRange(new object[] {
            "Top",
            "Bottom",
            "Left",
            "Right"});
            this.cmbPos.Location = new System.Drawing.Point(237, 131);
            this.cmbPos.Name = "cmbPos";
            this.cmbPos.Size = new System.Drawing.Size(116, 25);
            this.cmbPos.TabIndex = 146;
            this.cmbPos.Visible = false;
            this.cmbPos.SelectedIndexChanged += new System.EventHandler(this.cmbPos_SelectedIndexChanged);
            // 
            // btnApply01
            // 
            this.btnApply01.BackColor = System.Drawing.Color.Aqua;
            this.btnApply01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply01.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.btnApply01.FlatAppearance.BorderSize = 0;
            this.btnApply01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply01.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply01.ForeColor = System.Drawing.Color.Navy;
            this.btnApply01.Location = new System.Drawing.Point(12, 148);
            this.btnApply01.Name = "btnApply01";
            this.btnApply01.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnApply01.Size = new System.Drawing.Size(118, 32);
            this.btnApply01.TabIndex = 143;
            this.btnApply01.Text = "Apply";
            this.btnApply01.UseVisualStyleBackColor = false;
            this.btnApply01.Click += new System.EventHandler(this.btnApply01_Click);
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.Black;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProp,
            this.colValue});
            this.dgv.Location = new System.Drawing.Point(172, 12);
            this.dgv.Name = "dgv";
            this.dgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv.Size = new System.Drawing.Size(256, 200);
            this.dgv.TabIndex = 87;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // colProp
            // 
            this.colProp.HeaderText = "Properties";
            this.colProp.Name = "colProp";
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            // 
            // btnTab04
            // 
            this.btnTab04.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnTab04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTab04.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.btnTab04.FlatAppearance.BorderSize = 0;
            this.btnTab04.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnTab04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab04.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab04.ForeColor = System.Drawing.Color.White;
            this.btnTab04.Location = new System.Drawing.Point(12, 114);
            this.btnTab04.Name = "btnTab04";
            this.btnTab04.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnTab04.Size = new System.Drawing.Size(112, 28);
            this.btnTab04.TabIndex = 86;
            this.btnTab04.Text = "Multimedya";
            this.btnTab04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTab04.UseVisualStyleBackColor = false;
            this.btnTab04.Click += new System.EventHandler(this.Tab_Select);
            // 
            // btnTab03
            // 
            this.btnTab03.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnTab03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTab03.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.btnTab03.FlatAppearance.BorderSize = 0;
            this.btnTab03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnTab03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab03.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab03.ForeColor = System.Drawing.Color.White;
            this.btnTab03.Location = new System.Drawing.Point(12, 80);
            this.btnTab03.Name = "btnTab03";
            this.btnTab03.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnTab03.Size = new System.Drawing.Size(112, 28);
            this.btnTab03.TabIndex = 85;
            this.btnTab03.Text = "2. Banner";
            this.btnTab03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTab03.UseVisualStyleBackColor = false;
            this.btnTab03.Click += new System.EventHandler(this.Tab_Select);
            // 
            // btnTab02
            // 
            this.btnTab02.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnTab02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTab02.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.btnTab02.FlatAppearance.BorderSize = 0;
            this.btnTab02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnTab02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab02.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab02.ForeColor = System.Drawing.Color.White;
            this.btnTab02.Location = new System.Drawing.Point(12, 46);
            this.btnTab02.Name = "btnTab02";
            this.btnTab02.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnTab02.Size = new System.Drawing.Size(112, 28);
            this.btnTab02.TabIndex = 84;
            this.btnTab02.Text = "1. Banner";
            this.btnTab02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTab02.UseVisualStyleBackColor = false;
            this.btnTab02.Click += new System.EventHandler(this.Tab_Select);
            // 
            // btnTab01
            // 
            this.btnTab01.BackColor = System.Drawing.Color.Olive;
            this.btnTab01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTab01.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.btnTab01.FlatAppearance.BorderSize = 0;
            this.btnTab01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnTab01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab01.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTab01.ForeColor = System.Drawing.Color.White;
            this.btnTab01.Location = new System.Drawing.Point(12, 12);
            this.btnTab01.Name = "btnTab01";
            this.btnTab01.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnTab01.Size = new System.Drawing.Size(112, 28);
            this.btnTab01.TabIndex = 83;
            this.btnTab01.Text = "Scoreboard";
            this.btnTab01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTab01.UseVisualStyleBackColor = false;
            this.btnTab01.Click += new System.EventHandler(this.Tab_Select);
            // 
            // timerPulse
            // 
            this.timerPulse.Interval = 500;
            this.timerPulse.Tick += new System.EventHandler(this.timerPulse_Tick);
            // 
            // frm_Ad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.ClientSize = new System.Drawing.Size(819, 645);
            this.ControlBox = false;
            this.Controls.Add(this.pSegment);
            this.Controls.Add(this.pAd);
            this.Controls.Add(this.pMenu);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Ad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ad Screen";
            this.Resize += new System.EventHandler(this.frm_Ad_Resize);
            this.pMenu.ResumeLayout(false);
            this.pSegment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.Button btnMenu04;
        private System.Windows.Forms.Button btnMenu03;
        private System.Windows.Forms.Panel pLine;
        private System.Windows.Forms.Button btnMenu02;
        private System.Windows.Forms.Button btnMenu01;
        private System.Windows.Forms.Button btnMenu00;
        private System.Windows.Forms.Panel pAd;
        private System.Windows.Forms.Panel pSegment;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button btnTab04;
        private System.Windows.Forms.Button btnTab03;
        private System.Windows.Forms.Button btnTab02;
        private System.Windows.Forms.Button btnTab01;
        private System.Windows.Forms.Button btnApply01;
        private System.Windows.Forms.ComboBox cmbYes;
        private System.Windows.Forms.ComboBox cmbPos;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Timer timerPulse;
    }
}
