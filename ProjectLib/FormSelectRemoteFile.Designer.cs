namespace ProjectLib
{
    partial class FormSelectRemoteFile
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

        private void InitializeComponent()
        {
            this.treeViewFiles = new System.Windows.Forms.TreeView();
            this.buttonAddFavorite = new System.Windows.Forms.Button();
            this.buttonRemoveFavorite = new System.Windows.Forms.Button();
            this.buttonLocal = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeViewFiles
            // 
            this.treeViewFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewFiles.HideSelection = false;
            this.treeViewFiles.Location = new System.Drawing.Point(12, 12);
            this.treeViewFiles.Name = "treeViewFiles";
            this.treeViewFiles.ShowNodeToolTips = true;
            this.treeViewFiles.Size = new System.Drawing.Size(360, 260);
            this.treeViewFiles.TabIndex = 0;
            this.treeViewFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFiles_AfterSelect);
            this.treeViewFiles.DoubleClick += new System.EventHandler(this.treeViewFiles_DoubleClick);
            // 
            // buttonAddFavorite
            // 
            this.buttonAddFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddFavorite.Location = new System.Drawing.Point(12, 280);
            this.buttonAddFavorite.Name = "buttonAddFavorite";
            this.buttonAddFavorite.Size = new System.Drawing.Size(115, 23);
            this.buttonAddFavorite.TabIndex = 1;
            this.buttonAddFavorite.Text = "Add to Favorites";
            this.buttonAddFavorite.UseVisualStyleBackColor = true;
            this.buttonAddFavorite.Click += new System.EventHandler(this.buttonAddFavorite_Click);
            // 
            // buttonRemoveFavorite
            // 
            this.buttonRemoveFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveFavorite.Location = new System.Drawing.Point(133, 280);
            this.buttonRemoveFavorite.Name = "buttonRemoveFavorite";
            this.buttonRemoveFavorite.Size = new System.Drawing.Size(115, 23);
            this.buttonRemoveFavorite.TabIndex = 2;
            this.buttonRemoveFavorite.Text = "Remove Favorite";
            this.buttonRemoveFavorite.UseVisualStyleBackColor = true;
            this.buttonRemoveFavorite.Click += new System.EventHandler(this.buttonRemoveFavorite_Click);
            // 
            // buttonLocal
            // 
            this.buttonLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLocal.Location = new System.Drawing.Point(12, 312);
            this.buttonLocal.Name = "buttonLocal";
            this.buttonLocal.Size = new System.Drawing.Size(115, 23);
            this.buttonLocal.TabIndex = 3;
            this.buttonLocal.Text = "Open Local File...";
            this.buttonLocal.UseVisualStyleBackColor = true;
            this.buttonLocal.Click += new System.EventHandler(this.buttonLocal_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNew.Location = new System.Drawing.Point(254, 280);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(118, 23);
            this.buttonNew.TabIndex = 6;
            this.buttonNew.Text = "New File...";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(216, 312);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(297, 312);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSelectRemoteFile
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 347);
            this.Controls.Add(this.treeViewFiles);
            this.Controls.Add(this.buttonAddFavorite);
            this.Controls.Add(this.buttonRemoveFavorite);
            this.Controls.Add(this.buttonLocal);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(392, 300);
            this.Name = "FormSelectRemoteFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Project File";
            this.Load += new System.EventHandler(this.FormSelectRemoteFile_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewFiles;
        private System.Windows.Forms.Button buttonAddFavorite;
        private System.Windows.Forms.Button buttonRemoveFavorite;
        private System.Windows.Forms.Button buttonLocal;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
