namespace WeatherMatePortableInstaller
{
    partial class InstallerWizardDlg
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallerWizardDlg));
            this._btnClose = new System.Windows.Forms.Button();
            this._lblBorder = new System.Windows.Forms.Label();
            this._btnFinish = new System.Windows.Forms.Button();
            this._btnNext = new System.Windows.Forms.Button();
            this._btnBack = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _btnClose
            // 
            this._btnClose.Location = new System.Drawing.Point(376, 265);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(75, 23);
            this._btnClose.TabIndex = 43;
            this._btnClose.Text = "Close";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Visible = false;
            this._btnClose.Click += new System.EventHandler(this.OnNavigationButtonClicked);
            // 
            // _lblBorder
            // 
            this._lblBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblBorder.Location = new System.Drawing.Point(0, 0);
            this._lblBorder.Name = "_lblBorder";
            this._lblBorder.Size = new System.Drawing.Size(460, 260);
            this._lblBorder.TabIndex = 42;
            this._lblBorder.Visible = false;
            // 
            // _btnFinish
            // 
            this._btnFinish.Enabled = false;
            this._btnFinish.Location = new System.Drawing.Point(296, 265);
            this._btnFinish.Name = "_btnFinish";
            this._btnFinish.Size = new System.Drawing.Size(75, 23);
            this._btnFinish.TabIndex = 41;
            this._btnFinish.Text = "Finish";
            this._btnFinish.UseVisualStyleBackColor = true;
            this._btnFinish.Click += new System.EventHandler(this.OnNavigationButtonClicked);
            // 
            // _btnNext
            // 
            this._btnNext.Location = new System.Drawing.Point(216, 265);
            this._btnNext.Name = "_btnNext";
            this._btnNext.Size = new System.Drawing.Size(75, 23);
            this._btnNext.TabIndex = 40;
            this._btnNext.Text = "Next >";
            this._btnNext.UseVisualStyleBackColor = true;
            this._btnNext.Click += new System.EventHandler(this.OnNavigationButtonClicked);
            // 
            // _btnBack
            // 
            this._btnBack.Enabled = false;
            this._btnBack.Location = new System.Drawing.Point(136, 265);
            this._btnBack.Name = "_btnBack";
            this._btnBack.Size = new System.Drawing.Size(75, 23);
            this._btnBack.TabIndex = 39;
            this._btnBack.Text = "< Back";
            this._btnBack.UseVisualStyleBackColor = true;
            this._btnBack.Click += new System.EventHandler(this.OnNavigationButtonClicked);
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(376, 265);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 44;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.OnNavigationButtonClicked);
            // 
            // InstallerWizardDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 293);
            this.ControlBox = false;
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._lblBorder);
            this.Controls.Add(this._btnFinish);
            this.Controls.Add(this._btnNext);
            this.Controls.Add(this._btnBack);
            this.Controls.Add(this._btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "InstallerWizardDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WeatherMate Portable Setup";
            this.Load += new System.EventHandler(this.InstallerWizardDlg_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Label _lblBorder;
        private System.Windows.Forms.Button _btnFinish;
        private System.Windows.Forms.Button _btnNext;
        private System.Windows.Forms.Button _btnBack;
        private System.Windows.Forms.Button _btnCancel;
    }
}
