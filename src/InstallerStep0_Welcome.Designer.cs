namespace WeatherMatePortableInstaller {
    partial class InstallerStep0_Welcome {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallerStep0_Welcome));
            this._lblIntroduction = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._lnkPortableApp = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblIntroduction
            // 
            this._lblIntroduction.AutoSize = true;
            this._lblIntroduction.Location = new System.Drawing.Point(96, 56);
            this._lblIntroduction.Name = "_lblIntroduction";
            this._lblIntroduction.Size = new System.Drawing.Size(346, 52);
            this._lblIntroduction.TabIndex = 5;
            this._lblIntroduction.Text = "Welcome to the WeatherMate Portable Setup Wizard.\r\nThis wizard will install WeatherMate 4 Portable at a location you select.\r\n\r\nClick Next to continue.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(92, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(353, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "WeatherMate 4 Portable Setup Wizard";
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(32, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // _lnkPortableApp
            // 
            this._lnkPortableApp.AutoSize = true;
            this._lnkPortableApp.Location = new System.Drawing.Point(96, 124);
            this._lnkPortableApp.Name = "_lnkPortableApp";
            this._lnkPortableApp.Size = new System.Drawing.Size(151, 13);
            this._lnkPortableApp.TabIndex = 6;
            this._lnkPortableApp.TabStop = true;
            this._lnkPortableApp.Text = "What's a portable application?";
            this._lnkPortableApp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkPortableApp_LinkClicked);
            // 
            // InstallerStep0_Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._lnkPortableApp);
            this.Controls.Add(this._lblIntroduction);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "InstallerStep0_Welcome";
            this.Size = new System.Drawing.Size(460, 260);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _lblIntroduction;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel _lnkPortableApp;
    }
}
