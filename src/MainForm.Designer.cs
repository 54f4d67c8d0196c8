namespace Configuration {
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBoxDescription = new System.Windows.Forms.GroupBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.BigPortraitBox = new System.Windows.Forms.PictureBox();
			this.buttonOpenWebsite = new System.Windows.Forms.Button();
			this.buttonCheckUpdate = new System.Windows.Forms.Button();
			this.buttonViewReadMe = new System.Windows.Forms.Button();
			this.groupBoxDescription.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BigPortraitBox)).BeginInit();
			this.SuspendLayout();
			//
			// buttonSave
			//
			this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonSave.ForeColor = System.Drawing.Color.Black;
			this.buttonSave.Location = new System.Drawing.Point(12, 152);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(107, 23);
			this.buttonSave.TabIndex = 12;
			this.buttonSave.Text = "Save to file";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			//
			// buttonClose
			//
			this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonClose.ForeColor = System.Drawing.Color.Black;
			this.buttonClose.Location = new System.Drawing.Point(12, 268);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(107, 23);
			this.buttonClose.TabIndex = 13;
			this.buttonClose.Text = "Close window";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			//
			// groupBoxDescription
			//
			this.groupBoxDescription.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxDescription.Controls.Add(this.labelDescription);
			this.groupBoxDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxDescription.ForeColor = System.Drawing.Color.White;
			this.groupBoxDescription.Location = new System.Drawing.Point(136, 162);
			this.groupBoxDescription.Name = "groupBoxDescription";
			this.groupBoxDescription.Size = new System.Drawing.Size(405, 129);
			this.groupBoxDescription.TabIndex = 14;
			this.groupBoxDescription.TabStop = false;
			this.groupBoxDescription.Text = "Description";
			//
			// labelDescription
			//
			this.labelDescription.AutoSize = true;
			this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDescription.Location = new System.Drawing.Point(6, 16);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(0, 13);
			this.labelDescription.TabIndex = 0;
			//
			// BigPortraitBox
			//
			this.BigPortraitBox.BackColor = System.Drawing.Color.Transparent;
			this.BigPortraitBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BigPortraitBox.BackgroundImage")));
			this.BigPortraitBox.Location = new System.Drawing.Point(417, 12);
			this.BigPortraitBox.Name = "BigPortraitBox";
			this.BigPortraitBox.Size = new System.Drawing.Size(124, 144);
			this.BigPortraitBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.BigPortraitBox.TabIndex = 16;
			this.BigPortraitBox.TabStop = false;
			//
			// buttonOpenWebsite
			//
			this.buttonOpenWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOpenWebsite.ForeColor = System.Drawing.Color.Black;
			this.buttonOpenWebsite.Location = new System.Drawing.Point(12, 239);
			this.buttonOpenWebsite.Name = "buttonOpenWebsite";
			this.buttonOpenWebsite.Size = new System.Drawing.Size(107, 23);
			this.buttonOpenWebsite.TabIndex = 17;
			this.buttonOpenWebsite.Text = "Official Website";
			this.buttonOpenWebsite.UseVisualStyleBackColor = true;
			this.buttonOpenWebsite.Click += new System.EventHandler(this.buttonOpenWebsite_Click);
			//
			// buttonCheckUpdate
			//
			this.buttonCheckUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCheckUpdate.ForeColor = System.Drawing.Color.Black;
			this.buttonCheckUpdate.Location = new System.Drawing.Point(12, 210);
			this.buttonCheckUpdate.Name = "buttonCheckUpdate";
			this.buttonCheckUpdate.Size = new System.Drawing.Size(107, 23);
			this.buttonCheckUpdate.TabIndex = 18;
			this.buttonCheckUpdate.Text = "Check for update";
			this.buttonCheckUpdate.UseVisualStyleBackColor = true;
			this.buttonCheckUpdate.Click += new System.EventHandler(this.buttonCheckUpdate_Click);
			//
			// buttonViewReadMe
			//
			this.buttonViewReadMe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonViewReadMe.ForeColor = System.Drawing.Color.Black;
			this.buttonViewReadMe.Location = new System.Drawing.Point(12, 181);
			this.buttonViewReadMe.Name = "buttonViewReadMe";
			this.buttonViewReadMe.Size = new System.Drawing.Size(107, 23);
			this.buttonViewReadMe.TabIndex = 19;
			this.buttonViewReadMe.Text = "View ReadMe";
			this.buttonViewReadMe.UseVisualStyleBackColor = true;
			this.buttonViewReadMe.Click += new System.EventHandler(this.buttonViewReadMe_Click);
			//
			// MainForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(553, 306);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonViewReadMe);
			this.Controls.Add(this.buttonCheckUpdate);
			this.Controls.Add(this.buttonOpenWebsite);
			this.Controls.Add(this.BigPortraitBox);
			this.Controls.Add(this.groupBoxDescription);
			this.Controls.Add(this.buttonClose);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "[Title]";
			this.groupBoxDescription.ResumeLayout(false);
			this.groupBoxDescription.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BigPortraitBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.GroupBox groupBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.PictureBox BigPortraitBox;
		private System.Windows.Forms.Button buttonOpenWebsite;
		private System.Windows.Forms.Button buttonCheckUpdate;
		private System.Windows.Forms.Button buttonViewReadMe;
		private Configuration Configuration;
	}
}
