namespace MiviRex
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView MainGV;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblUrlsFoundCount;
        private System.Windows.Forms.PictureBox imgSide;
        private System.Windows.Forms.PictureBox picAppLogo;
        
        private System.Windows.Forms.Label lblSideBar;
        private System.Windows.Forms.Label lblSiteActDesc;
        private System.Windows.Forms.Label lblSelSiteAction;
        private System.Windows.Forms.Label lblSiteUrl;
        private System.Windows.Forms.Label lblTopDescription;
        private System.Windows.Forms.PictureBox btnStop;
        private System.Windows.Forms.PictureBox picGenerate;
        private System.Windows.Forms.PictureBox picOpenSitemap;
        private System.Windows.Forms.PictureBox picExport;
        private System.Windows.Forms.PictureBox picVendorLogo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.MainGV = new System.Windows.Forms.DataGridView();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.lblUrlsFoundCount = new System.Windows.Forms.Label();
            this.lblSideBar = new System.Windows.Forms.Label();
            this.lblSiteActDesc = new System.Windows.Forms.Label();
            this.lblSelSiteAction = new System.Windows.Forms.Label();
            this.lblSiteUrl = new System.Windows.Forms.Label();            
            this.lblTopDescription = new System.Windows.Forms.Label();
            this.picVendorLogo = new System.Windows.Forms.PictureBox();
            this.picExport = new System.Windows.Forms.PictureBox();
            this.picOpenSitemap = new System.Windows.Forms.PictureBox();
            this.picGenerate = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.PictureBox();
            this.picAppLogo = new System.Windows.Forms.PictureBox();
            this.imgSide = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MainGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVendorLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenSitemap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGenerate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSide)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGV
            // 
            this.MainGV.BackgroundColor = System.Drawing.Color.White;
            this.MainGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainGV.Location = new System.Drawing.Point(216, 235);
            this.MainGV.Name = "MainGV";
            this.MainGV.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.MainGV.Size = new System.Drawing.Size(785, 282);
            this.MainGV.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(216, 197);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(785, 23);
            this.progressBar.TabIndex = 1;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // txtUrl
            // 
            this.txtUrl.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUrl.Location = new System.Drawing.Point(296, 156);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(247, 26);
            this.txtUrl.TabIndex = 4;
            this.txtUrl.Text = "http://www.yoursite.com";
            // 
            // lblUrlsFoundCount
            // 
            this.lblUrlsFoundCount.AutoSize = true;
            this.lblUrlsFoundCount.Location = new System.Drawing.Point(293, 223);
            this.lblUrlsFoundCount.Name = "lblUrlsFoundCount";
            this.lblUrlsFoundCount.Size = new System.Drawing.Size(0, 13);
            this.lblUrlsFoundCount.TabIndex = 9;
            // 
            // lblSideBar
            // 
            this.lblSideBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(130)))), ((int)(((byte)(112)))));
            this.lblSideBar.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSideBar.ForeColor = System.Drawing.Color.White;
            this.lblSideBar.Location = new System.Drawing.Point(0, 387);
            this.lblSideBar.Name = "lblSideBar";
            this.lblSideBar.Size = new System.Drawing.Size(201, 117);
            this.lblSideBar.TabIndex = 30;
            this.lblSideBar.Text = "Create Your Sitemap";
            this.lblSideBar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSiteActDesc
            // 
            this.lblSiteActDesc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteActDesc.Location = new System.Drawing.Point(213, 98);
            this.lblSiteActDesc.Name = "lblSiteActDesc";
            this.lblSiteActDesc.Size = new System.Drawing.Size(645, 45);
            this.lblSiteActDesc.TabIndex = 32;
            this.lblSiteActDesc.Text = "Create your Google compatible sitemap here. Just put in your site\'s URL and hit \'G" +
    "enerate\' to get started.";
            // 
            // lblSelSiteAction
            // 
            this.lblSelSiteAction.AutoSize = true;
            this.lblSelSiteAction.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelSiteAction.Location = new System.Drawing.Point(210, 64);
            this.lblSelSiteAction.Name = "lblSelSiteAction";
            this.lblSelSiteAction.Size = new System.Drawing.Size(460, 32);
            this.lblSelSiteAction.TabIndex = 31;
            this.lblSelSiteAction.Text = "Make Google Compatible Sitemap";
            // 
            // lblSiteUrl
            // 
            this.lblSiteUrl.AutoSize = true;
            this.lblSiteUrl.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteUrl.Location = new System.Drawing.Point(213, 159);
            this.lblSiteUrl.Name = "lblSiteUrl";
            this.lblSiteUrl.Size = new System.Drawing.Size(71, 18);
            this.lblSiteUrl.TabIndex = 33;
            this.lblSiteUrl.Text = "Site URL";
            // 
            // lblTopDescription
            // 
            this.lblTopDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblTopDescription.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTopDescription.ForeColor = System.Drawing.Color.Black;
            this.lblTopDescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTopDescription.Location = new System.Drawing.Point(890, 22);
            this.lblTopDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTopDescription.Name = "lblTopDescription";
            this.lblTopDescription.Size = new System.Drawing.Size(139, 27);
            this.lblTopDescription.TabIndex = 34;
            this.lblTopDescription.Text = "Sitemapper";
            this.lblTopDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.picVendorLogo.BackColor = System.Drawing.Color.Transparent;
            this.picVendorLogo.BackgroundImage = global::MiviRex.Properties.Resources.Side_bar4;
            this.picVendorLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picVendorLogo.Image = global::MiviRex.Properties.Resources.tek_logo;
            this.picVendorLogo.Location = new System.Drawing.Point(12, 524);
            this.picVendorLogo.Name = "picVendorLogo";
            this.picVendorLogo.Size = new System.Drawing.Size(171, 33);
            this.picVendorLogo.TabIndex = 39;
            this.picVendorLogo.TabStop = false;
            this.picVendorLogo.Click += new System.EventHandler(this.PicVendorLogo_Click);

            this.picExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picExport.BackgroundImage")));
            this.picExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picExport.Location = new System.Drawing.Point(866, 522);
            this.picExport.Name = "picExport";
            this.picExport.Size = new System.Drawing.Size(135, 42);
            this.picExport.TabIndex = 38;
            this.picExport.TabStop = false;
            this.picExport.Click += new System.EventHandler(this.PicExport_Click);

            this.picOpenSitemap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picOpenSitemap.BackgroundImage")));
            this.picOpenSitemap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picOpenSitemap.Location = new System.Drawing.Point(216, 522);
            this.picOpenSitemap.Name = "picOpenSitemap";
            this.picOpenSitemap.Size = new System.Drawing.Size(172, 42);
            this.picOpenSitemap.TabIndex = 37;
            this.picOpenSitemap.TabStop = false;
            this.picOpenSitemap.Click += new System.EventHandler(this.PicOpenSitemap_Click);

            this.picGenerate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGenerate.BackgroundImage")));
            this.picGenerate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picGenerate.Location = new System.Drawing.Point(549, 149);
            this.picGenerate.Name = "picGenerate";
            this.picGenerate.Size = new System.Drawing.Size(136, 42);
            this.picGenerate.TabIndex = 36;
            this.picGenerate.TabStop = false;
            this.picGenerate.Click += new System.EventHandler(this.PicGenerate_Click);

            this.btnStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStop.BackgroundImage")));
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStop.Location = new System.Drawing.Point(691, 149);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(136, 42);
            this.btnStop.TabIndex = 35;
            this.btnStop.TabStop = false;
            this.btnStop.Click += new System.EventHandler(this.BtnStop_Click);
            // 
            // picAppLogo
            // 
            this.picAppLogo.Image = ((System.Drawing.Image)(resources.GetObject("picAppLogo.Image")));
            this.picAppLogo.Location = new System.Drawing.Point(203, 0);
            this.picAppLogo.Name = "picAppLogo";
            this.picAppLogo.Size = new System.Drawing.Size(836, 59);
            this.picAppLogo.TabIndex = 11;
            this.picAppLogo.TabStop = false;
            // 
            // imgSide
            // 
            this.imgSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.imgSide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgSide.Image = ((System.Drawing.Image)(resources.GetObject("imgSide.Image")));
            this.imgSide.Location = new System.Drawing.Point(1, -1);
            this.imgSide.Name = "imgSide";
            this.imgSide.Size = new System.Drawing.Size(200, 570);
            this.imgSide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgSide.TabIndex = 10;
            this.imgSide.TabStop = false;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1040, 569);
            this.Controls.Add(this.picVendorLogo);
            this.Controls.Add(this.picExport);
            this.Controls.Add(this.picOpenSitemap);
            this.Controls.Add(this.picGenerate);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblTopDescription);
            this.Controls.Add(this.lblSiteUrl);
            this.Controls.Add(this.lblSiteActDesc);
            this.Controls.Add(this.lblSelSiteAction);            
            this.Controls.Add(this.lblSideBar);
            this.Controls.Add(this.picAppLogo);            
            this.Controls.Add(this.imgSide);
            this.Controls.Add(this.lblUrlsFoundCount);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.MainGV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "DalreMex Sitemapper";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.MainGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVendorLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenSitemap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGenerate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAppLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
