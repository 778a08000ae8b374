namespace _24uploader
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox cn_input;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox pw_input;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel l_progressStatus;
        private System.Windows.Forms.Button bLogin;
        private System.Windows.Forms.CheckBox chSavePass;
        private System.Windows.Forms.ToolStripSplitButton smLanguage;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nemcinaToolStripMenuItem;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cn_input = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pw_input = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.smLanguage = new System.Windows.Forms.ToolStripSplitButton();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nemcinaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.l_progressStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.bLogin = new System.Windows.Forms.Button();
            this.chSavePass = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::_24uploader.Properties.Resources.logo1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(125, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // cn_input
            // 
            this.cn_input.Location = new System.Drawing.Point(97, 71);
            this.cn_input.Name = "cn_input";
            this.cn_input.Size = new System.Drawing.Size(119, 20);
            this.cn_input.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Klientské číslo:";
            // 
            // pw_input
            // 
            this.pw_input.Location = new System.Drawing.Point(97, 97);
            this.pw_input.Name = "pw_input";
            this.pw_input.PasswordChar = '*';
            this.pw_input.Size = new System.Drawing.Size(119, 20);
            this.pw_input.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Heslo:";
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smLanguage,
            this.l_progressStatus});
            this.statusBar.Location = new System.Drawing.Point(0, 149);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(228, 22);
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = 5;
            this.statusBar.Text = "statusStrip1";
            // 
            // smLanguage
            // 
            this.smLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.smLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem,
            this.nemcinaToolStripMenuItem});
            this.smLanguage.Image = ((System.Drawing.Image)(resources.GetObject("smLanguage.Image")));
            this.smLanguage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.smLanguage.Name = "smLanguage";
            this.smLanguage.Size = new System.Drawing.Size(32, 20);
            this.smLanguage.Tag = "";
            this.smLanguage.Text = "toolStripSplitButton1";
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Image = global::_24uploader.Properties.Resources.flag_cze;
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.languageToolStripMenuItem.Text = "čeština";
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // nemcinaToolStripMenuItem
            // 
            this.nemcinaToolStripMenuItem.Image = global::_24uploader.Properties.Resources.flag_deu;
            this.nemcinaToolStripMenuItem.Name = "nemcinaToolStripMenuItem";
            this.nemcinaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.nemcinaToolStripMenuItem.Text = "Deutsch";
            this.nemcinaToolStripMenuItem.Click += new System.EventHandler(this.nemcinaToolStripMenuItem_Click);
            // 
            // l_progressStatus
            // 
            this.l_progressStatus.BackColor = System.Drawing.Color.Transparent;
            this.l_progressStatus.Name = "l_progressStatus";
            this.l_progressStatus.Size = new System.Drawing.Size(92, 17);
            this.l_progressStatus.Text = "l_progressStatus";
            this.l_progressStatus.Visible = false;
            // 
            // bLogin
            // 
            this.bLogin.Location = new System.Drawing.Point(141, 12);
            this.bLogin.Name = "bLogin";
            this.bLogin.Size = new System.Drawing.Size(75, 53);
            this.bLogin.TabIndex = 6;
            this.bLogin.Text = "Přihlásit";
            this.bLogin.UseVisualStyleBackColor = true;
            this.bLogin.Click += new System.EventHandler(this.bLogin_Click);
            // 
            // chSavePass
            // 
            this.chSavePass.AutoSize = true;
            this.chSavePass.Location = new System.Drawing.Point(97, 123);
            this.chSavePass.Name = "chSavePass";
            this.chSavePass.Size = new System.Drawing.Size(123, 17);
            this.chSavePass.TabIndex = 7;
            this.chSavePass.Text = "Zapamatovat heslo?";
            this.chSavePass.UseVisualStyleBackColor = true;
            this.chSavePass.CheckedChanged += new System.EventHandler(this.chSavePass_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(228, 171);
            this.Controls.Add(this.chSavePass);
            this.Controls.Add(this.bLogin);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pw_input);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cn_input);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form1";
            this.Text = "24uploader";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
