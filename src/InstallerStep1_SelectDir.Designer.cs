namespace WeatherMatePortableInstaller {
    partial class InstallerStep1_SelectDir {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallerStep1_SelectDir));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._lblInstallFolder = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._editInstallFolder = new System.Windows.Forms.TextBox();
            this._lnkSelectFolder = new System.Windows.Forms.LinkLabel();
            this._errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).BeginInit();
            this.SuspendLayout();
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
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // _lblInstallFolder
            // 
            this._lblInstallFolder.AutoSize = true;
            this._lblInstallFolder.Location = new System.Drawing.Point(96, 68);
            this._lblInstallFolder.Name = "_lblInstallFolder";
            this._lblInstallFolder.Size = new System.Drawing.Size(214, 13);
            this._lblInstallFolder.TabIndex = 9;
            this._lblInstallFolder.Text = "Install WeatherMate Portable in this folder:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(92, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(336, 24);
            this.label1.TabIndex = 8;
            this.label1.Text = "WeatherMate Portable Setup Wizard";
            // 
            // _editInstallFolder
            // 
            this._editInstallFolder.Location = new System.Drawing.Point(96, 84);
            this._editInstallFolder.Name = "_editInstallFolder";
            this._editInstallFolder.Size = new System.Drawing.Size(320, 21);
            this._editInstallFolder.TabIndex = 10;
            // 
            // _lnkSelectFolder
            // 
            this._lnkSelectFolder.AutoSize = true;
            this._lnkSelectFolder.Location = new System.Drawing.Point(372, 68);
            this._lnkSelectFolder.Name = "_lnkSelectFolder";
            this._lnkSelectFolder.Size = new System.Drawing.Size(48, 13);
            this._lnkSelectFolder.TabIndex = 11;
            this._lnkSelectFolder.TabStop = true;
            this._lnkSelectFolder.Text = "Select...";
            this._lnkSelectFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkSelectFolder_LinkClicked);
            // 
            // _errProvider
            // 
            this._errProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this._errProvider.ContainerControl = this;
            // 
            // InstallerStep1_SelectDir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._lnkSelectFolder);
            this.Controls.Add(this._editInstallFolder);
            this.Controls.Add(this._lblInstallFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "InstallerStep1_SelectDir";
            this.Size = new System.Drawing.Size(460, 260);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label _lblInstallFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _editInstallFolder;
        private System.Windows.Forms.LinkLabel _lnkSelectFolder;
        private System.Windows.Forms.ErrorProvider _errProvider;
    }
}
