using System;

namespace _24uploader
{
    public partial class dotaz : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button bSend;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.TextBox tDotaz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lProces;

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

        registration client;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bSend = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.tDotaz = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lProces = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bSend
            // 
            this.bSend.Location = new System.Drawing.Point(16, 182);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(99, 23);
            this.bSend.TabIndex = 0;
            this.bSend.Text = "Odeslat dotaz";
            this.bSend.UseVisualStyleBackColor = true;
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(197, 182);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "Zrušit";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // tDotaz
            // 
            this.tDotaz.Location = new System.Drawing.Point(16, 36);
            this.tDotaz.Multiline = true;
            this.tDotaz.Name = "tDotaz";
            this.tDotaz.Size = new System.Drawing.Size(256, 140);
            this.tDotaz.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Odeslat dotaz";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lProces});
            this.statusStrip1.Location = new System.Drawing.Point(0, 213);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(284, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lProces
            // 
            this.lProces.BackColor = System.Drawing.Color.Transparent;
            this.lProces.Name = "lProces";
            this.lProces.Size = new System.Drawing.Size(42, 17);
            this.lProces.Text = "proces";
            this.lProces.Visible = false;
            // 
            // dotaz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(284, 235);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tDotaz);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bSend);
            this.Name = "dotaz";
            this.Text = "24uploader - dotaz";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public dotaz()
        {
            InitializeComponent();
            this.Icon = global::_24uploader.Properties.Resources.ico24cz;
        }
        public dotaz(registration _client)
        {
            InitializeComponent();
            client = _client;
            this.Icon = global::_24uploader.Properties.Resources.ico24cz;
        }
        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bSend_Click(object sender, EventArgs e)
        {
            if (tDotaz.Text != "")
            {
                sysInfo sysinfo = new sysInfo();
                sysinfo.getOSInfo();
                FTPuploader2.HttpSettings hs = new FTPuploader2.HttpSettings();
                FTPuploader2.HTTPconnect httpConnect = new FTPuploader2.HTTPconnect();

                hs.Host = Properties.Resources.serverUrl;
                hs.TargetFolder = "public/software/24uploader";
                hs.RequestFile = "dotaz.php?cn=" + client.cn + "&q=" + Uri.EscapeDataString(tDotaz.Text) + "&machine=" + Uri.EscapeUriString(sysinfo.ToString());

                httpConnect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(sendQComplete);
                httpConnect.RunWorkerAsync(hs);
                lProces.Text = "Odesílám dotaz";
                lProces.Visible = true;                
            }
            else
            {
                lProces.Text = "Nejprve položte dotaz";
                lProces.Visible = true;
            }
        }

        private void sendQComplete(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                lProces.Text = "Dotaz se nepodařilo odeslat";
                return;
            }
            lProces.Text = "Odesláno";
            Close();
        }
    }
}
