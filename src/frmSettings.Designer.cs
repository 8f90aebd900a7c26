namespace TalsaDex
{
	partial class frmSettings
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
			this.checkShowTalsaDex = new System.Windows.Forms.CheckBox();
			this.checkShowTradingPosterDVDP = new System.Windows.Forms.CheckBox();
			this.checkShowWhatYaGot = new System.Windows.Forms.CheckBox();
			this.checkShowImageTag = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.textWhatYaGotURL = new System.Windows.Forms.TextBox();
			this.labelWhatYaGotURL = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.checkShowCustom = new System.Windows.Forms.CheckBox();
			this.textCustomHeader = new System.Windows.Forms.TextBox();
			this.textCustomBody = new System.Windows.Forms.TextBox();
			this.textCustomDivider = new System.Windows.Forms.TextBox();
			this.textCustomFooter = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numRepeatCustomDivider = new System.Windows.Forms.NumericUpDown();
			this.labelRepeatAfter = new System.Windows.Forms.Label();
			this.labelProfiles = new System.Windows.Forms.Label();
			this.labelCustomBody = new System.Windows.Forms.Label();
			this.labelCustomFooter = new System.Windows.Forms.Label();
			this.listCustomNames = new System.Windows.Forms.ListBox();
			this.btnAddCustom = new System.Windows.Forms.Button();
			this.btnDeleteCustom = new System.Windows.Forms.Button();
			this.lblCustomTags = new System.Windows.Forms.Label();
			this.listCustomTags = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.numRepeatCustomDivider)).BeginInit();
			this.SuspendLayout();
			// 
			// checkShowTalsaDex
			// 
			this.checkShowTalsaDex.AutoSize = true;
			this.checkShowTalsaDex.Location = new System.Drawing.Point(9, 11);
			this.checkShowTalsaDex.Name = "checkShowTalsaDex";
			this.checkShowTalsaDex.Size = new System.Drawing.Size(143, 17);
			this.checkShowTalsaDex.TabIndex = 0;
			this.checkShowTalsaDex.Text = "Show TalsaDex";
			this.checkShowTalsaDex.UseVisualStyleBackColor = true;
			// 
			// checkShowTradingPosterDVDP
			// 
			this.checkShowTradingPosterDVDP.AutoSize = true;
			this.checkShowTradingPosterDVDP.Location = new System.Drawing.Point(9, 34);
			this.checkShowTradingPosterDVDP.Name = "checkShowTradingPosterDVDP";
			this.checkShowTradingPosterDVDP.Size = new System.Drawing.Size(254, 17);
			this.checkShowTradingPosterDVDP.TabIndex = 1;
			this.checkShowTradingPosterDVDP.Text = "Show Trading Poster (www.dvdprofiler-forum.de)";
			this.checkShowTradingPosterDVDP.UseVisualStyleBackColor = true;
			// 
			// checkShowWhatYaGot
			// 
			this.checkShowWhatYaGot.AutoSize = true;
			this.checkShowWhatYaGot.Location = new System.Drawing.Point(9, 80);
			this.checkShowWhatYaGot.Name = "checkShowWhatYaGot";
			this.checkShowWhatYaGot.Size = new System.Drawing.Size(112, 17);
			this.checkShowWhatYaGot.TabIndex = 2;
			this.checkShowWhatYaGot.Text = "Show WhatYaGot";
			this.checkShowWhatYaGot.UseVisualStyleBackColor = true;
			// 
			// checkShowImageTag
			// 
			this.checkShowImageTag.AutoSize = true;
			this.checkShowImageTag.Location = new System.Drawing.Point(9, 57);
			this.checkShowImageTag.Name = "checkShowImageTag";
			this.checkShowImageTag.Size = new System.Drawing.Size(104, 17);
			this.checkShowImageTag.TabIndex = 3;
			this.checkShowImageTag.Text = "Show ImageTag";
			this.checkShowImageTag.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(691, 363);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 30);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// textWhatYaGotURL
			// 
			this.textWhatYaGotURL.Location = new System.Drawing.Point(40, 125);
			this.textWhatYaGotURL.Name = "textWhatYaGotURL";
			this.textWhatYaGotURL.Size = new System.Drawing.Size(191, 20);
			this.textWhatYaGotURL.TabIndex = 5;
			this.textWhatYaGotURL.Visible = false;
			// 
			// labelWhatYaGotURL
			// 
			this.labelWhatYaGotURL.AutoSize = true;
			this.labelWhatYaGotURL.Location = new System.Drawing.Point(38, 109);
			this.labelWhatYaGotURL.Name = "labelWhatYaGotURL";
			this.labelWhatYaGotURL.Size = new System.Drawing.Size(91, 13);
			this.labelWhatYaGotURL.TabIndex = 6;
			this.labelWhatYaGotURL.Text = "WhatYaGot URL:";
			this.labelWhatYaGotURL.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(782, 363);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(89, 30);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// checkShowCustom
			// 
			this.checkShowCustom.AutoSize = true;
			this.checkShowCustom.Location = new System.Drawing.Point(12, 155);
			this.checkShowCustom.Name = "checkShowCustom";
			this.checkShowCustom.Size = new System.Drawing.Size(91, 17);
			this.checkShowCustom.TabIndex = 8;
			this.checkShowCustom.Text = "Show Custom";
			this.checkShowCustom.UseVisualStyleBackColor = true;
			// 
			// textCustomHeader
			// 
			this.textCustomHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textCustomHeader.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textCustomHeader.Location = new System.Drawing.Point(312, 16);
			this.textCustomHeader.Multiline = true;
			this.textCustomHeader.Name = "textCustomHeader";
			this.textCustomHeader.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textCustomHeader.Size = new System.Drawing.Size(400, 58);
			this.textCustomHeader.TabIndex = 9;
			this.textCustomHeader.TextChanged += new System.EventHandler(this.textCustomHeader_TextChanged);
			// 
			// textCustomBody
			// 
			this.textCustomBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textCustomBody.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textCustomBody.Location = new System.Drawing.Point(312, 97);
			this.textCustomBody.Multiline = true;
			this.textCustomBody.Name = "textCustomBody";
			this.textCustomBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textCustomBody.Size = new System.Drawing.Size(400, 75);
			this.textCustomBody.TabIndex = 10;
			this.textCustomBody.TextChanged += new System.EventHandler(this.textCustomBody_TextChanged);
			// 
			// textCustomDivider
			// 
			this.textCustomDivider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textCustomDivider.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textCustomDivider.Location = new System.Drawing.Point(312, 218);
			this.textCustomDivider.Multiline = true;
			this.textCustomDivider.Name = "textCustomDivider";
			this.textCustomDivider.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textCustomDivider.Size = new System.Drawing.Size(400, 63);
			this.textCustomDivider.TabIndex = 11;
			this.textCustomDivider.TextChanged += new System.EventHandler(this.textCustomDivider_TextChanged);
			// 
			// textCustomFooter
			// 
			this.textCustomFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textCustomFooter.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textCustomFooter.Location = new System.Drawing.Point(312, 310);
			this.textCustomFooter.Multiline = true;
			this.textCustomFooter.Name = "textCustomFooter";
			this.textCustomFooter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textCustomFooter.Size = new System.Drawing.Size(400, 47);
			this.textCustomFooter.TabIndex = 12;
			this.textCustomFooter.TextChanged += new System.EventHandler(this.textCustomFooter_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(309, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Custom Header:";
			// 
			// numRepeatCustomDivider
			// 
			this.numRepeatCustomDivider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numRepeatCustomDivider.Location = new System.Drawing.Point(410, 192);
			this.numRepeatCustomDivider.Name = "numRepeatCustomDivider";
			this.numRepeatCustomDivider.Size = new System.Drawing.Size(34, 20);
			this.numRepeatCustomDivider.TabIndex = 14;
			this.numRepeatCustomDivider.ValueChanged += new System.EventHandler(this.numRepeatCustomDivider_ValueChanged);
			// 
			// labelRepeatAfter
			// 
			this.labelRepeatAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelRepeatAfter.AutoSize = true;
			this.labelRepeatAfter.Location = new System.Drawing.Point(309, 197);
			this.labelRepeatAfter.Name = "labelRepeatAfter";
			this.labelRepeatAfter.Size = new System.Drawing.Size(95, 13);
			this.labelRepeatAfter.TabIndex = 15;
			this.labelRepeatAfter.Text = "Repeat after every";
			// 
			// labelProfiles
			// 
			this.labelProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelProfiles.AutoSize = true;
			this.labelProfiles.Location = new System.Drawing.Point(450, 197);
			this.labelProfiles.Name = "labelProfiles";
			this.labelProfiles.Size = new System.Drawing.Size(44, 13);
			this.labelProfiles.TabIndex = 16;
			this.labelProfiles.Text = "Profiles:";
			// 
			// labelCustomBody
			// 
			this.labelCustomBody.AutoSize = true;
			this.labelCustomBody.Location = new System.Drawing.Point(309, 80);
			this.labelCustomBody.Name = "labelCustomBody";
			this.labelCustomBody.Size = new System.Drawing.Size(178, 13);
			this.labelCustomBody.TabIndex = 17;
			this.labelCustomBody.Text = "Custom Body (code for each profile):";
			// 
			// labelCustomFooter
			// 
			this.labelCustomFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCustomFooter.AutoSize = true;
			this.labelCustomFooter.Location = new System.Drawing.Point(309, 294);
			this.labelCustomFooter.Name = "labelCustomFooter";
			this.labelCustomFooter.Size = new System.Drawing.Size(78, 13);
			this.labelCustomFooter.TabIndex = 18;
			this.labelCustomFooter.Text = "Custom Footer:";
			// 
			// listCustomNames
			// 
			this.listCustomNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.listCustomNames.FormattingEnabled = true;
			this.listCustomNames.Location = new System.Drawing.Point(132, 180);
			this.listCustomNames.Name = "listCustomNames";
			this.listCustomNames.Size = new System.Drawing.Size(152, 212);
			this.listCustomNames.TabIndex = 19;
			this.listCustomNames.SelectedIndexChanged += new System.EventHandler(this.listCustomNames_SelectedIndexChanged);
			// 
			// btnAddCustom
			// 
			this.btnAddCustom.Location = new System.Drawing.Point(9, 192);
			this.btnAddCustom.Name = "btnAddCustom";
			this.btnAddCustom.Size = new System.Drawing.Size(115, 32);
			this.btnAddCustom.TabIndex = 20;
			this.btnAddCustom.Text = "Add Custom...";
			this.btnAddCustom.UseVisualStyleBackColor = true;
			this.btnAddCustom.Click += new System.EventHandler(this.btnAddCustom_Click);
			// 
			// btnDeleteCustom
			// 
			this.btnDeleteCustom.Location = new System.Drawing.Point(9, 230);
			this.btnDeleteCustom.Name = "btnDeleteCustom";
			this.btnDeleteCustom.Size = new System.Drawing.Size(114, 32);
			this.btnDeleteCustom.TabIndex = 21;
			this.btnDeleteCustom.Text = "Delete Custom";
			this.btnDeleteCustom.UseVisualStyleBackColor = true;
			this.btnDeleteCustom.Click += new System.EventHandler(this.btnDeleteCustom_Click);
			// 
			// lblCustomTags
			// 
			this.lblCustomTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCustomTags.AutoSize = true;
			this.lblCustomTags.Location = new System.Drawing.Point(715, 0);
			this.lblCustomTags.Name = "lblCustomTags";
			this.lblCustomTags.Size = new System.Drawing.Size(69, 13);
			this.lblCustomTags.TabIndex = 22;
			this.lblCustomTags.Text = "Custom Tags";
			// 
			// listCustomTags
			// 
			this.listCustomTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.listCustomTags.FormattingEnabled = true;
			this.listCustomTags.Location = new System.Drawing.Point(718, 16);
			this.listCustomTags.Name = "listCustomTags";
			this.listCustomTags.Size = new System.Drawing.Size(153, 342);
			this.listCustomTags.TabIndex = 23;
			this.listCustomTags.Click += new System.EventHandler(this.listCustomTags_Click);
			// 
			// frmSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(883, 405);
			this.Controls.Add(this.listCustomTags);
			this.Controls.Add(this.lblCustomTags);
			this.Controls.Add(this.btnDeleteCustom);
			this.Controls.Add(this.btnAddCustom);
			this.Controls.Add(this.listCustomNames);
			this.Controls.Add(this.numRepeatCustomDivider);
			this.Controls.Add(this.textCustomFooter);
			this.Controls.Add(this.textCustomDivider);
			this.Controls.Add(this.textCustomBody);
			this.Controls.Add(this.textCustomHeader);
			this.Controls.Add(this.checkShowCustom);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.textWhatYaGotURL);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.checkShowImageTag);
			this.Controls.Add(this.checkShowWhatYaGot);
			this.Controls.Add(this.checkShowTradingPosterDVDP);
			this.Controls.Add(this.checkShowTalsaDex);
			this.Controls.Add(this.labelCustomBody);
			this.Controls.Add(this.labelProfiles);
			this.Controls.Add(this.labelRepeatAfter);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelCustomFooter);
			this.Controls.Add(this.labelWhatYaGotURL);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmSettings_HelpButtonClicked);
			this.Load += new System.EventHandler(this.frmSettings_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSettings_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.numRepeatCustomDivider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox checkShowTalsaDex;
		private System.Windows.Forms.CheckBox checkShowTradingPosterDVDP;
		private System.Windows.Forms.CheckBox checkShowWhatYaGot;
		private System.Windows.Forms.CheckBox checkShowImageTag;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox textWhatYaGotURL;
		private System.Windows.Forms.Label labelWhatYaGotURL;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox checkShowCustom;
		private System.Windows.Forms.TextBox textCustomHeader;
		private System.Windows.Forms.TextBox textCustomBody;
		private System.Windows.Forms.TextBox textCustomDivider;
		private System.Windows.Forms.TextBox textCustomFooter;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numRepeatCustomDivider;
		private System.Windows.Forms.Label labelRepeatAfter;
		private System.Windows.Forms.Label labelProfiles;
		private System.Windows.Forms.Label labelCustomBody;
		private System.Windows.Forms.Label labelCustomFooter;
		private System.Windows.Forms.ListBox listCustomNames;
		private System.Windows.Forms.Button btnAddCustom;
		private System.Windows.Forms.Button btnDeleteCustom;
		private System.Windows.Forms.Label lblCustomTags;
		private System.Windows.Forms.ListBox listCustomTags;
	}
}
