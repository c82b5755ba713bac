using System.Drawing;
using System.Windows.Forms;

namespace handBoard7.forms
{
    partial class frm_CK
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
            components = new System.ComponentModel.Container();
            pMenu = new Panel();
            btnMenu04 = new Button();
            btnMenu03 = new Button();
            pLine = new Panel();
            btnMenu02 = new Button();
            btnMenu01 = new Button();
            btnMenu00 = new Button();
            pCK = new Panel();
            btnHide07 = new Button();
            btnTab07 = new Button();
            btnHide06 = new Button();
            btnTab06 = new Button();
            btnHide05 = new Button();
            btnHide04 = new Button();
            btnHide03 = new Button();
            btnHide02 = new Button();
            btnHide01 = new Button();
            btnTab05 = new Button();
            btnTab04 = new Button();
            btnTab03 = new Button();
            btnTab02 = new Button();
            btnTab01 = new Button();
            pWindow = new Panel();
            timerPulse = new System.Windows.Forms.Timer(components);
            pColor = new Panel();
            lblRA = new Label();
            lblA = new Label();
            lblRB = new Label();
            lblB = new Label();
            lblRG = new Label();
            lblG = new Label();
            lblRR = new Label();
            lblR = new Label();
            btnC04 = new Button();
            btnC03 = new Button();
            btnC02 = new Button();
            btnC01 = new Button();
            pTitle = new Panel();
            lblTitle = new Label();
            pMenu.SuspendLayout();
            pCK.SuspendLayout();
            pColor.SuspendLayout();
            pTitle.SuspendLayout();
            SuspendLayout();
            // 
            // pMenu
            // 
            pMenu.BackColor = Color.FromArgb(37, 37, 37);
            pMenu.Controls.Add(btnMenu04);
            pMenu.Controls.Add(btnMenu03);
            pMenu.Controls.Add(pLine);
            pMenu.Controls.Add(btnMenu02);
            pMenu.Controls.Add(btnMenu01);
            pMenu.Controls.Add(btnMenu00);
            pMenu.Location = new Point(0, 0);
            pMenu.Name = "pMenu";
            pMenu.Size = new Size(800, 44);
            pMenu.TabIndex = 7;
            // 
            // btnMenu04
            // 
            btnMenu04.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu04.Cursor = Cursors.Hand;
            btnMenu04.FlatAppearance.BorderColor = Color.Olive;
            btnMenu04.FlatAppearance.BorderSize = 0;
            btnMenu04.FlatStyle = FlatStyle.Flat;
            btnMenu04.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            btnMenu04.ForeColor = Color.White;
            btnMenu04.Location = new Point(206, 6);
            btnMenu04.Margin = new Padding(4);
            btnMenu04.Name = "btnMenu04";
            btnMenu04.Size = new Size(40, 32);
            btnMenu04.TabIndex = 92;
            btnMenu04.Text = "05";
            btnMenu04.UseVisualStyleBackColor = false;
            btnMenu04.Click += Menu_Select;
            // 
            // btnMenu03
            // 
            btnMenu03.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu03.Cursor = Cursors.Hand;
            btnMenu03.FlatAppearance.BorderColor = Color.Olive;
            btnMenu03.FlatAppearance.BorderSize = 0;
            btnMenu03.FlatStyle = FlatStyle.Flat;
            btnMenu03.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            btnMenu03.ForeColor = Color.White;
            btnMenu03.Location = new Point(156, 6);
            btnMenu03.Margin = new Padding(4);
            btnMenu03.Name = "btnMenu03";
            btnMenu03.Size = new Size(40, 32);
            btnMenu03.TabIndex = 91;
            btnMenu03.Text = "04";
            btnMenu03.UseVisualStyleBackColor = false;
            btnMenu03.Click += Menu_Select;
            // 
            // pLine
            // 
            pLine.BackColor = Color.Olive;
            pLine.Location = new Point(0, 38);
            pLine.Name = "pLine";
            pLine.Size = new Size(620, 6);
            pLine.TabIndex = 90;
            // 
            // btnMenu02
            // 
            btnMenu02.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu02.Cursor = Cursors.Hand;
            btnMenu02.FlatAppearance.BorderColor = Color.Olive;
            btnMenu02.FlatAppearance.BorderSize = 0;
            btnMenu02.FlatStyle = FlatStyle.Flat;
            btnMenu02.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            btnMenu02.ForeColor = Color.White;
            btnMenu02.Location = new Point(106, 6);
            btnMenu02.Margin = new Padding(4);
            btnMenu02.Name = "btnMenu02";
            btnMenu02.Size = new Size(40, 32);
            btnMenu02.TabIndex = 13;
            btnMenu02.Text = "03";
            btnMenu02.UseVisualStyleBackColor = false;
            btnMenu02.Click += Menu_Select;
            // 
            // btnMenu01
            // 
            btnMenu01.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu01.Cursor = Cursors.Hand;
            btnMenu01.FlatAppearance.BorderColor = Color.Olive;
            btnMenu01.FlatAppearance.BorderSize = 0;
            btnMenu01.FlatStyle = FlatStyle.Flat;
            btnMenu01.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            btnMenu01.ForeColor = Color.White;
            btnMenu01.Location = new Point(56, 6);
            btnMenu01.Margin = new Padding(4);
            btnMenu01.Name = "btnMenu01";
            btnMenu01.Size = new Size(40, 32);
            btnMenu01.TabIndex = 12;
            btnMenu01.Text = "02";
            btnMenu01.UseVisualStyleBackColor = false;
            btnMenu01.Click += Menu_Select;
            // 
            // btnMenu00
            // 
            btnMenu00.BackColor = Color.Olive;
            btnMenu00.Cursor = Cursors.Hand;
            btnMenu00.FlatAppearance.BorderColor = Color.Olive;
            btnMenu00.FlatAppearance.BorderSize = 0;
            btnMenu00.FlatStyle = FlatStyle.Flat;
            btnMenu00.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            btnMenu00.ForeColor = Color.White;
            btnMenu00.Location = new Point(6, 6);
            btnMenu00.Margin = new Padding(4);
            btnMenu00.Name = "btnMenu00";
            btnMenu00.Size = new Size(40, 32);
            btnMenu00.TabIndex = 11;
            btnMenu00.Text = "01";
            btnMenu00.UseVisualStyleBackColor = false;
            btnMenu00.Click += Menu_Select;
            // 
            // pCK
            // 
            pCK.Controls.Add(btnHide07);
            pCK.Controls.Add(btnTab07);
            pCK.Controls.Add(btnHide06);
            pCK.Controls.Add(btnTab06);
            pCK.Controls.Add(btnHide05);
            pCK.Controls.Add(btnHide04);
            pCK.Controls.Add(btnHide03);
            pCK.Controls.Add(btnHide02);
            pCK.Controls.Add(btnHide01);
            pCK.Controls.Add(btnTab05);
            pCK.Controls.Add(btnTab04);
            pCK.Controls.Add(btnTab03);
            pCK.Controls.Add(btnTab02);
            pCK.Controls.Add(btnTab01);
            pCK.Location = new Point(6, 59);
            pCK.Name = "pCK";
            pCK.Size = new Size(363, 278);
            pCK.TabIndex = 9;
            // 
            // btnHide07
            // 
            btnHide07.BackColor = Color.Navy;
            btnHide07.Cursor = Cursors.Hand;
            btnHide07.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnHide07.FlatAppearance.BorderSize = 0;
            btnHide07.FlatStyle = FlatStyle.Flat;
            btnHide07.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnHide07.ForeColor = Color.Aqua;
            btnHide07.Location = new Point(176, 216);
            btnHide07.Name = "btnHide07";
            btnHide07.Padding = new Padding(4, 0, 0, 0);
            btnHide07.Size = new Size(112, 28);
            btnHide07.TabIndex = 153;
            btnHide07.Text = "Hide";
            btnHide07.TextAlign = ContentAlignment.MiddleLeft;
            btnHide07.UseVisualStyleBackColor = false;
            btnHide07.Click += Hide_div01;
            // 
            // btnTab07
            // 
            btnTab07.BackColor = Color.DarkSlateGray;
            btnTab07.Cursor = Cursors.Hand;
            btnTab07.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnTab07.FlatAppearance.BorderSize = 0;
            btnTab07.FlatAppearance.MouseOverBackColor = Color.Olive;
            btnTab07.FlatStyle = FlatStyle.Flat;
            btnTab07.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnTab07.ForeColor = Color.White;
            btnTab07.Location = new Point(12, 216);
            btnTab07.Name = "btnTab07";
            btnTab07.Padding = new Padding(4, 0, 0, 0);
            btnTab07.Size = new Size(112, 28);
            btnTab07.TabIndex = 152;
            btnTab07.Text = "History";
            btnTab07.TextAlign = ContentAlignment.MiddleLeft;
            btnTab07.UseVisualStyleBackColor = false;
            btnTab07.Click += btnTab_Click;
            // 
            // btnHide06
            // 
            btnHide06.BackColor = Color.Navy;
            btnHide06.Cursor = Cursors.Hand;
            btnHide06.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnHide06.FlatAppearance.BorderSize = 0;
            btnHide06.FlatStyle = FlatStyle.Flat;
            btnHide06.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnHide06.ForeColor = Color.Aqua;
            btnHide06.Location = new Point(176, 80);
            btnHide06.Name = "btnHide06";
            btnHide06.Padding = new Padding(4, 0, 0, 0);
            btnHide06.Size = new Size(112, 28);
            btnHide06.TabIndex = 151;
            btnHide06.Text = "Hide";
            btnHide06.TextAlign = ContentAlignment.MiddleLeft;
            btnHide06.UseVisualStyleBackColor = false;
            btnHide06.Click += Hide_div01;
            // 
            // btnTab06
            // 
            btnTab06.BackColor = Color.DarkSlateGray;
            btnTab06.Cursor = Cursors.Hand;
            btnTab06.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnTab06.FlatAppearance.BorderSize = 0;
            btnTab06.FlatAppearance.MouseOverBackColor = Color.Olive;
            btnTab06.FlatStyle = FlatStyle.Flat;
            btnTab06.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnTab06.ForeColor = Color.White;
            btnTab06.Location = new Point(12, 80);
            btnTab06.Name = "btnTab06";
            btnTab06.Padding = new Padding(4, 0, 0, 0);
            btnTab06.Size = new Size(112, 28);
            btnTab06.TabIndex = 150;
            btnTab06.Text = "VAR";
            btnTab06.TextAlign = ContentAlignment.MiddleLeft;
            btnTab06.UseVisualStyleBackColor = false;
            btnTab06.Click += btnTab_Click;
            // 
            // btnHide05
            // 
            btnHide05.BackColor = Color.Navy;
            btnHide05.Cursor = Cursors.Hand;
            btnHide05.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnHide05.FlatAppearance.BorderSize = 0;
            btnHide05.FlatStyle = FlatStyle.Flat;
            btnHide05.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnHide05.ForeColor = Color.Aqua;
            btnHide05.Location = new Point(176, 182);
            btnHide05.Name = "btnHide05";
            btnHide05.Padding = new Padding(4, 0, 0, 0);
            btnHide05.Size = new Size(112, 28);
            btnHide05.TabIndex = 149;
            btnHide05.Text = "Hide";
            btnHide05.TextAlign = ContentAlignment.MiddleLeft;
            btnHide05.UseVisualStyleBackColor = false;
            btnHide05.Click += Hide_div01;
            // 
            // btnHide04
            // 
            btnHide04.BackColor = Color.Navy;
            btnHide04.Cursor = Cursors.Hand;
            btnHide04.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnHide04.FlatAppearance.BorderSize = 0;
            btnHide04.FlatStyle = FlatStyle.Flat;
            btnHide04.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnHide04.ForeColor = Color.Aqua;
            btnHide04.Location = new Point(176, 148);
            btnHide04.Name = "btnHide04";
            btnHide04.Padding = new Padding(4, 0, 0, 0);
            btnHide04.Size = new Size(112, 28);
            btnHide04.TabIndex = 148;
            btnHide04.Text = "Hide";
            btnHide04.TextAlign = ContentAlignment.MiddleLeft;
            btnHide04.UseVisualStyleBackColor = false;
            btnHide04.Click += Hide_div01;
            // 
            // btnHide03
            // 
            btnHide03.BackColor = Color.Navy;
            btnHide03.Cursor = Cursors.Hand;
            btnHide03.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnHide03.FlatAppearance.BorderSize = 0;
            btnHide03.FlatStyle = FlatStyle.Flat;
            btnHide03.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnHide03.ForeColor = Color.Aqua;
            btnHide03.Location = new Point(176, 114);
            btnHide03.Name = "btnHide03";
            btnHide03.Padding = new Padding(4, 0, 0, 0);
            btnHide03.Size = new Size(112, 28);
            btnHide03.TabIndex = 147;
            btnHide03.Text = "Hide";
            btnHide03.TextAlign = ContentAlignment.MiddleLeft;
            btnHide03.UseVisualStyleBackColor = false;
            btnHide03.Click += Hide_div01;
            // 
            // btnHide02
            // 
            btnHide02.BackColor = Color.Navy;
            btnHide02.Cursor = Cursors.Hand;
            btnHide02.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnHide02.FlatAppearance.BorderSize = 0;
            btnHide02.FlatStyle = FlatStyle.Flat;
            btnHide02.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnHide02.ForeColor = Color.Aqua;
            btnHide02.Location = new Point(176, 46);
            btnHide02.Name = "btnHide02";
            btnHide02.Padding = new Padding(4, 0, 0, 0);
            btnHide02.Size = new Size(112, 28);
            btnHide02.TabIndex = 146;
            btnHide02.Text = "Hide";
            btnHide02.TextAlign = ContentAlignment.MiddleLeft;
            btnHide02.UseVisualStyleBackColor = false;
            btnHide02.Click += Hide_div01;
            // 
            // btnHide01
            // 
            btnHide01.BackColor = Color.Navy;
            btnHide01.Cursor = Cursors.Hand;
            btnHide01.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnHide01.FlatAppearance.BorderSize = 0;
            btnHide01.FlatStyle = FlatStyle.Flat;
            btnHide01.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnHide01.ForeColor = Color.Aqua;
            btnHide01.Location = new Point(176, 12);
            btnHide01.Name = "btnHide01";
            btnHide01.Padding = new Padding(4, 0, 0, 0);
            btnHide01.Size = new Size(112, 28);
            btnHide01.TabIndex = 145;
            btnHide01.Text = "Hide";
            btnHide01.TextAlign = ContentAlignment.MiddleLeft;
            btnHide01.UseVisualStyleBackColor = false;
            btnHide01.Click += btnHide01_Click;
            // 
            // btnTab05
            // 
            btnTab05.BackColor = Color.DarkSlateGray;
            btnTab05.Cursor = Cursors.Hand;
            btnTab05.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnTab05.FlatAppearance.BorderSize = 0;
            btnTab05.FlatAppearance.MouseOverBackColor = Color.Olive;
            btnTab05.FlatStyle = FlatStyle.Flat;
            btnTab05.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnTab05.ForeColor = Color.White;
            btnTab05.Location = new Point(12, 182);
            btnTab05.Name = "btnTab05";
            btnTab05.Padding = new Padding(4, 0, 0, 0);
            btnTab05.Size = new Size(112, 28);
            btnTab05.TabIndex = 144;
            btnTab05.Text = "Substitution";
            btnTab05.TextAlign = ContentAlignment.MiddleLeft;
            btnTab05.UseVisualStyleBackColor = false;
            btnTab05.Click += btnTab_Click;
            // 
            // btnTab04
            // 
            btnTab04.BackColor = Color.DarkSlateGray;
            btnTab04.Cursor = Cursors.Hand;
            btnTab04.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnTab04.FlatAppearance.BorderSize = 0;
            btnTab04.FlatAppearance.MouseOverBackColor = Color.Olive;
            btnTab04.FlatStyle = FlatStyle.Flat;
            btnTab04.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnTab04.ForeColor = Color.White;
            btnTab04.Location = new Point(12, 148);
            btnTab04.Name = "btnTab04";
            btnTab04.Padding = new Padding(4, 0, 0, 0);
            btnTab04.Size = new Size(112, 28);
            btnTab04.TabIndex = 86;
            btnTab04.Text = "Red Card";
            btnTab04.TextAlign = ContentAlignment.MiddleLeft;
            btnTab04.UseVisualStyleBackColor = false;
            btnTab04.Click += btnTab_Click;
            // 
            // btnTab03
            // 
            btnTab03.BackColor = Color.DarkSlateGray;
            btnTab03.Cursor = Cursors.Hand;
            btnTab03.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnTab03.FlatAppearance.BorderSize = 0;
            btnTab03.FlatAppearance.MouseOverBackColor = Color.Olive;
            btnTab03.FlatStyle = FlatStyle.Flat;
            btnTab03.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnTab03.ForeColor = Color.White;
            btnTab03.Location = new Point(12, 114);
            btnTab03.Name = "btnTab03";
            btnTab03.Padding = new Padding(4, 0, 0, 0);
            btnTab03.Size = new Size(112, 28);
            btnTab03.TabIndex = 85;
            btnTab03.Text = "Yellow Card";
            btnTab03.TextAlign = ContentAlignment.MiddleLeft;
            btnTab03.UseVisualStyleBackColor = false;
            btnTab03.Click += btnTab_Click;
            // 
            // btnTab02
            // 
            btnTab02.BackColor = Color.DarkSlateGray;
            btnTab02.Cursor = Cursors.Hand;
            btnTab02.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnTab02.FlatAppearance.BorderSize = 0;
            btnTab02.FlatAppearance.MouseOverBackColor = Color.Olive;
            btnTab02.FlatStyle = FlatStyle.Flat;
            btnTab02.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnTab02.ForeColor = Color.White;
            btnTab02.Location = new Point(12, 46);
            btnTab02.Name = "btnTab02";
            btnTab02.Padding = new Padding(4, 0, 0, 0);
            btnTab02.Size = new Size(112, 28);
            btnTab02.TabIndex = 84;
            btnTab02.Text = "Goal";
            btnTab02.TextAlign = ContentAlignment.MiddleLeft;
            btnTab02.UseVisualStyleBackColor = false;
            btnTab02.Click += btnTab_Click;
            // 
            // btnTab01
            // 
            btnTab01.BackColor = Color.Aqua;
            btnTab01.Cursor = Cursors.Hand;
            btnTab01.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnTab01.FlatAppearance.BorderSize = 0;
            btnTab01.FlatStyle = FlatStyle.Flat;
            btnTab01.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btnTab01.ForeColor = Color.Navy;
            btnTab01.Location = new Point(12, 12);
            btnTab01.Name = "btnTab01";
            btnTab01.Padding = new Padding(4, 0, 0, 0);
            btnTab01.Size = new Size(112, 28);
            btnTab01.TabIndex = 83;
            btnTab01.Text = "Scoreboard";
            btnTab01.TextAlign = ContentAlignment.MiddleLeft;
            btnTab01.UseVisualStyleBackColor = false;
            btnTab01.Click += btnTab01_Click;
            // 
            // pWindow
            // 
            pWindow.Location = new Point(404, 59);
            pWindow.Name = "pWindow";
            pWindow.Size = new Size(339, 113);
            pWindow.TabIndex = 10;
            // 
            // timerPulse
            // 
            timerPulse.Interval = 500;
            timerPulse.Tick += timerPulse_Tick;
            // 
            // pColor
            // 
            pColor.Controls.Add(lblRA);
            pColor.Controls.Add(lblA);
            pColor.Controls.Add(lblRB);
            pColor.Controls.Add(lblB);
            pColor.Controls.Add(lblRG);
            pColor.Controls.Add(lblG);
            pColor.Controls.Add(lblRR);
            pColor.Controls.Add(lblR);
            pColor.Controls.Add(btnC04);
            pColor.Controls.Add(btnC03);
            pColor.Controls.Add(btnC02);
            pColor.Controls.Add(btnC01);
            pColor.Controls.Add(pTitle);
            pColor.Location = new Point(12, 354);
            pColor.Name = "pColor";
            pColor.Size = new Size(546, 222);
            pColor.TabIndex = 11;
            // 
            // lblRA
            // 
            lblRA.BackColor = Color.FromArgb(66, 66, 66);
            lblRA.ForeColor = Color.Gainsboro;
            lblRA.Location = new Point(44, 184);
            lblRA.Name = "lblRA";
            lblRA.Size = new Size(132, 25);
            lblRA.TabIndex = 181;
            lblRA.Text = "0";
            lblRA.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblA
            // 
            lblA.BackColor = Color.FromArgb(55, 55, 55);
            lblA.ForeColor = Color.Gainsboro;
            lblA.Location = new Point(12, 184);
            lblA.Name = "lblA";
            lblA.Size = new Size(32, 25);
            lblA.TabIndex = 180;
            lblA.Text = "A";
            lblA.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRB
            // 
            lblRB.BackColor = Color.FromArgb(66, 66, 66);
            lblRB.ForeColor = Color.Gainsboro;
            lblRB.Location = new Point(44, 154);
            lblRB.Name = "lblRB";
            lblRB.Size = new Size(132, 25);
            lblRB.TabIndex = 179;
            lblRB.Text = "0";
            lblRB.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblB
            // 
            lblB.BackColor = Color.FromArgb(55, 55, 55);
            lblB.ForeColor = Color.Gainsboro;
            lblB.Location = new Point(12, 154);
            lblB.Name = "lblB";
            lblB.Size = new Size(32, 25);
            lblB.TabIndex = 178;
            lblB.Text = "B";
            lblB.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRG
            // 
            lblRG.BackColor = Color.FromArgb(66, 66, 66);
            lblRG.ForeColor = Color.Gainsboro;
            lblRG.Location = new Point(44, 124);
            lblRG.Name = "lblRG";
            lblRG.Size = new Size(132, 25);
            lblRG.TabIndex = 177;
            lblRG.Text = "0";
            lblRG.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblG
            // 
            lblG.BackColor = Color.FromArgb(55, 55, 55);
            lblG.ForeColor = Color.Gainsboro;
            lblG.Location = new Point(12, 124);
            lblG.Name = "lblG";
            lblG.Size = new Size(32, 25);
            lblG.TabIndex = 176;
            lblG.Text = "G";
            lblG.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRR
            // 
            lblRR.BackColor = Color.FromArgb(66, 66, 66);
            lblRR.ForeColor = Color.Gainsboro;
            lblRR.Location = new Point(44, 94);
            lblRR.Name = "lblRR";
            lblRR.Size = new Size(132, 25);
            lblRR.TabIndex = 175;
            lblRR.Text = "0";
            lblRR.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblR
            // 
            lblR.BackColor = Color.FromArgb(55, 55, 55);
            lblR.ForeColor = Color.Gainsboro;
            lblR.Location = new Point(12, 94);
            lblR.Name = "lblR";
            lblR.Size = new Size(32, 25);
            lblR.TabIndex = 174;
            lblR.Text = "R";
            lblR.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnC04
            // 
            btnC04.BackColor = Color.Magenta;
            btnC04.Cursor = Cursors.Hand;
            btnC04.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnC04.FlatAppearance.BorderSize = 2;
            btnC04.FlatStyle = FlatStyle.Flat;
            btnC04.Location = new Point(144, 50);
            btnC04.Name = "btnC04";
            btnC04.Size = new Size(32, 32);
            btnC04.TabIndex = 148;
            btnC04.UseVisualStyleBackColor = false;
            btnC04.Click += CKColor_Select;
            // 
            // btnC03
            // 
            btnC03.BackColor = Color.Blue;
            btnC03.Cursor = Cursors.Hand;
            btnC03.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnC03.FlatAppearance.BorderSize = 2;
            btnC03.FlatStyle = FlatStyle.Flat;
            btnC03.Location = new Point(100, 50);
            btnC03.Name = "btnC03";
            btnC03.Size = new Size(32, 32);
            btnC03.TabIndex = 147;
            btnC03.UseVisualStyleBackColor = false;
            btnC03.Click += CKColor_Select;
            // 
            // btnC02
            // 
            btnC02.BackColor = Color.Lime;
            btnC02.Cursor = Cursors.Hand;
            btnC02.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnC02.FlatAppearance.BorderSize = 2;
            btnC02.FlatStyle = FlatStyle.Flat;
            btnC02.Location = new Point(56, 50);
            btnC02.Name = "btnC02";
            btnC02.Size = new Size(32, 32);
            btnC02.TabIndex = 146;
            btnC02.UseVisualStyleBackColor = false;
            btnC02.Click += CKColor_Select;
            // 
            // btnC01
            // 
            btnC01.BackgroundImage = Properties.Resources.opacity;
            btnC01.Cursor = Cursors.Hand;
            btnC01.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnC01.FlatAppearance.BorderSize = 2;
            btnC01.FlatStyle = FlatStyle.Flat;
            btnC01.Location = new Point(12, 50);
            btnC01.Name = "btnC01";
            btnC01.Size = new Size(32, 32);
            btnC01.TabIndex = 145;
            btnC01.UseVisualStyleBackColor = true;
            btnC01.Click += CKColor_Select;
            // 
            // pTitle
            // 
            pTitle.BackColor = Color.Gainsboro;
            pTitle.Controls.Add(lblTitle);
            pTitle.Location = new Point(0, 0);
            pTitle.Name = "pTitle";
            pTitle.Size = new Size(543, 38);
            pTitle.TabIndex = 95;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Gainsboro;
            lblTitle.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            lblTitle.ForeColor = Color.Black;
            lblTitle.Location = new Point(12, 1);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(410, 37);
            lblTitle.TabIndex = 17;
            lblTitle.Text = "Chroma Key Color";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frm_CK
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(37, 37, 37);
            ClientSize = new Size(933, 588);
            Controls.Add(pColor);
            Controls.Add(pCK);
            Controls.Add(pMenu);
            Controls.Add(pWindow);
            Font = new Font("Segoe UI", 9.75F);
            ForeColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_CK";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "CK Screen";
            Resize += Form_Resize;
            pMenu.ResumeLayout(false);
            pCK.ResumeLayout(false);
            pColor.ResumeLayout(false);
            pTitle.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel pMenu;
        private Button btnMenu04;
        private Button btnMenu03;
        private Panel pLine;
        private Button btnMenu02;
        private Button btnMenu01;
        private Button btnMenu00;
        private Panel pCK;
        private Button btnTab04;
        private Button btnTab03;
        private Button btnTab02;
        private Button btnTab01;
        private Button btnTab05;
        private Button btnHide05;
        private Button btnHide04;
        private Button btnHide03;
        private Button btnHide02;
        private Button btnHide01;
        private Panel pWindow;
        private System.Windows.Forms.Timer timerPulse;
        private Panel pColor;
        private Panel pTitle;
        private Label lblTitle;
        private Button btnC04;
        private Button btnC03;
        private Button btnC02;
        private Button btnC01;
        private Label lblRA;
        private Label lblA;
        private Label lblRB;
        private Label lblB;
        private Label lblRG;
        private Label lblG;
        private Label lblRR;
        private Label lblR;
        private Button btnHide06;
        private Button btnTab06;
        private Button btnHide07;
        private Button btnTab07;
    }
}
