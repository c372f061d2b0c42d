namespace ProjectManagerUI
{
	partial class FormUsers
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormUsers ) );
			this.buttonOK = new System.Windows.Forms.Button();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageUsers = new System.Windows.Forms.TabPage();
			this.toolStripUsers = new System.Windows.Forms.ToolStrip();
			this.buttonAddUser = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonEditUser = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonDeleteUser = new System.Windows.Forms.ToolStripButton();
			this.listViewUsers = new TSControls.AutoListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUserName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUserRole = new System.Windows.Forms.ColumnHeader();
			this.tabPageRoles = new System.Windows.Forms.TabPage();
			this.toolStripRoles = new System.Windows.Forms.ToolStrip();
			this.buttonAddRole = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonEditRole = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonRemoveRole = new System.Windows.Forms.ToolStripButton();
			this.listViewRoles = new TSControls.AutoListView();
			this.columnHeaderRoleName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUsers = new System.Windows.Forms.ColumnHeader();
			this.tabControlRolePermission = new System.Windows.Forms.TabControl();
			this.tabPagePermApplication = new System.Windows.Forms.TabPage();
			this.listViewAppPermissions = new TSControls.AutoListView();
			this.columnHeaderPermissionName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPermissionType = new System.Windows.Forms.ColumnHeader();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.buttonAddAppPermission = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonDeleteAppPermission = new System.Windows.Forms.ToolStripButton();
			this.columnHeaderPermissionGroup = new System.Windows.Forms.ColumnHeader();
			this.tabControlMain.SuspendLayout();
			this.tabPageUsers.SuspendLayout();
			this.toolStripUsers.SuspendLayout();
			this.tabPageRoles.SuspendLayout();
			this.toolStripRoles.SuspendLayout();
			this.tabControlRolePermission.SuspendLayout();
			this.tabPagePermApplication.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 711, 453 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "Done";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tabControlMain.Controls.Add( this.tabPageUsers );
			this.tabControlMain.Controls.Add( this.tabPageRoles );
			this.tabControlMain.Location = new System.Drawing.Point( 6, 12 );
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size( 780, 435 );
			this.tabControlMain.TabIndex = 5;
			// 
			// tabPageUsers
			// 
			this.tabPageUsers.Controls.Add( this.toolStripUsers );
			this.tabPageUsers.Controls.Add( this.listViewUsers );
			this.tabPageUsers.Location = new System.Drawing.Point( 4, 22 );
			this.tabPageUsers.Name = "tabPageUsers";
			this.tabPageUsers.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPageUsers.Size = new System.Drawing.Size( 772, 409 );
			this.tabPageUsers.TabIndex = 0;
			this.tabPageUsers.Text = "Users";
			this.tabPageUsers.UseVisualStyleBackColor = true;
			// 
			// toolStripUsers
			// 
			this.toolStripUsers.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.buttonAddUser,
            this.toolStripSeparator4,
            this.buttonEditUser,
            this.toolStripSeparator1,
            this.buttonDeleteUser} );
			this.toolStripUsers.Location = new System.Drawing.Point( 3, 3 );
			this.toolStripUsers.Name = "toolStripUsers";
			this.toolStripUsers.Size = new System.Drawing.Size( 766, 25 );
			this.toolStripUsers.TabIndex = 2;
			this.toolStripUsers.Text = "toolStrip2";
			// 
			// buttonAddUser
			// 
			this.buttonAddUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.buttonAddUser.Image = global::ProjectManagerUI.Properties.Resources.add1;
			this.buttonAddUser.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonAddUser.Name = "buttonAddUser";
			this.buttonAddUser.Size = new System.Drawing.Size( 23, 22 );
			this.buttonAddUser.Text = "Add a User to the data file.";
			this.buttonAddUser.Click += new System.EventHandler( this.buttonAddUser_Click );
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
			// 
			// buttonEditUser
			// 
			this.buttonEditUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.buttonEditUser.Image = global::ProjectManagerUI.Properties.Resources.edit;
			this.buttonEditUser.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonEditUser.Name = "buttonEditUser";
			this.buttonEditUser.Size = new System.Drawing.Size( 23, 22 );
			this.buttonEditUser.Text = "Edit the selected User.";
			this.buttonEditUser.Click += new System.EventHandler( this.buttonEditUser_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
			// 
			// buttonDeleteUser
			// 
			this.buttonDeleteUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.buttonDeleteUser.Image = global::ProjectManagerUI.Properties.Resources.delete;
			this.buttonDeleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonDeleteUser.Name = "buttonDeleteUser";
			this.buttonDeleteUser.Size = new System.Drawing.Size( 23, 22 );
			this.buttonDeleteUser.Text = "Delete the selected User.";
			this.buttonDeleteUser.Click += new System.EventHandler( this.buttonDeleteUser_Click );
			// 
			// listViewUsers
			// 
			this.listViewUsers.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.listViewUsers.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderUserName,
            this.columnHeaderUserRole} );
			this.listViewUsers.DoubleClickDoesCheck = false;
			this.listViewUsers.FullRowSelect = true;
			this.listViewUsers.HideSelection = false;
			this.listViewUsers.Location = new System.Drawing.Point( 3, 31 );
			this.listViewUsers.MultiSelect = false;
			this.listViewUsers.Name = "listViewUsers";
			this.listViewUsers.Size = new System.Drawing.Size( 763, 369 );
			this.listViewUsers.TabIndex = 0;
			this.listViewUsers.UseCompatibleStateImageBehavior = false;
			this.listViewUsers.View = System.Windows.Forms.View.Details;
			this.listViewUsers.DoubleClick += new System.EventHandler( this.buttonEditUser_Click );
			this.listViewUsers.SelectedIndexChanged += new System.EventHandler( this.listViewUsers_SelectedIndexChanged );
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 410;
			// 
			// columnHeaderUserName
			// 
			this.columnHeaderUserName.Text = "User Name";
			this.columnHeaderUserName.Width = 198;
			// 
			// columnHeaderUserRole
			// 
			this.columnHeaderUserRole.Text = "Role";
			this.columnHeaderUserRole.Width = 134;
			// 
			// tabPageRoles
			// 
			this.tabPageRoles.Controls.Add( this.toolStripRoles );
			this.tabPageRoles.Controls.Add( this.listViewRoles );
			this.tabPageRoles.Controls.Add( this.tabControlRolePermission );
			this.tabPageRoles.Location = new System.Drawing.Point( 4, 22 );
			this.tabPageRoles.Name = "tabPageRoles";
			this.tabPageRoles.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPageRoles.Size = new System.Drawing.Size( 772, 409 );
			this.tabPageRoles.TabIndex = 1;
			this.tabPageRoles.Text = "Roles";
			this.tabPageRoles.UseVisualStyleBackColor = true;
			// 
			// toolStripRoles
			// 
			this.toolStripRoles.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.buttonAddRole,
            this.toolStripSeparator5,
            this.buttonEditRole,
            this.toolStripSeparator2,
            this.buttonRemoveRole} );
			this.toolStripRoles.Location = new System.Drawing.Point( 3, 3 );
			this.toolStripRoles.Name = "toolStripRoles";
			this.toolStripRoles.Size = new System.Drawing.Size( 766, 25 );
			this.toolStripRoles.TabIndex = 3;
			this.toolStripRoles.Text = "toolStrip1";
			// 
			// buttonAddRole
			// 
			this.buttonAddRole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.buttonAddRole.Image = global::ProjectManagerUI.Properties.Resources.add1;
			this.buttonAddRole.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonAddRole.Name = "buttonAddRole";
			this.buttonAddRole.Size = new System.Drawing.Size( 23, 22 );
			this.buttonAddRole.Text = "Add a Role to the data file.";
			this.buttonAddRole.Click += new System.EventHandler( this.buttonAddRole_Click );
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
			// 
			// buttonEditRole
			// 
			this.buttonEditRole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.buttonEditRole.Image = global::ProjectManagerUI.Properties.Resources.edit;
			this.buttonEditRole.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonEditRole.Name = "buttonEditRole";
			this.buttonEditRole.Size = new System.Drawing.Size( 23, 22 );
			this.buttonEditRole.Text = "Edit the selected Role.";
			this.buttonEditRole.Click += new System.EventHandler( this.buttonEditRole_Click );
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
			// 
			// buttonRemoveRole
			// 
			this.buttonRemoveRole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.buttonRemoveRole.Image = global::ProjectManagerUI.Properties.Resources.delete;
			this.buttonRemoveRole.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonRemoveRole.Name = "buttonRemoveRole";
			this.buttonRemoveRole.Size = new System.Drawing.Size( 23, 22 );
			this.buttonRemoveRole.Text = "Delete the selected Role.";
			this.buttonRemoveRole.Click += new System.EventHandler( this.buttonRemoveRole_Click );
			// 
			// listViewRoles
			// 
			this.listViewRoles.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.listViewRoles.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderRoleName,
            this.columnHeaderUsers} );
			this.listViewRoles.DoubleClickDoesCheck = false;
			this.listViewRoles.FullRowSelect = true;
			this.listViewRoles.HideSelection = false;
			this.listViewRoles.Location = new System.Drawing.Point( 3, 31 );
			this.listViewRoles.MultiSelect = false;
			this.listViewRoles.Name = "listViewRoles";
			this.listViewRoles.Size = new System.Drawing.Size( 279, 368 );
			this.listViewRoles.TabIndex = 1;
			this.listViewRoles.UseCompatibleStateImageBehavior = false;
			this.listViewRoles.View = System.Windows.Forms.View.Details;
			this.listViewRoles.DoubleClick += new System.EventHandler( this.buttonEditRole_Click );
			this.listViewRoles.SelectedIndexChanged += new System.EventHandler( this.listViewRoles_SelectedIndexChanged );
			// 
			// columnHeaderRoleName
			// 
			this.columnHeaderRoleName.Text = "Name";
			this.columnHeaderRoleName.Width = 115;
			// 
			// columnHeaderUsers
			// 
			this.columnHeaderUsers.Text = "Users";
			this.columnHeaderUsers.Width = 159;
			// 
			// tabControlRolePermission
			// 
			this.tabControlRolePermission.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tabControlRolePermission.Controls.Add( this.tabPagePermApplication );
			this.tabControlRolePermission.Location = new System.Drawing.Point( 288, 31 );
			this.tabControlRolePermission.Name = "tabControlRolePermission";
			this.tabControlRolePermission.SelectedIndex = 0;
			this.tabControlRolePermission.Size = new System.Drawing.Size( 478, 372 );
			this.tabControlRolePermission.TabIndex = 2;
			// 
			// tabPagePermApplication
			// 
			this.tabPagePermApplication.Controls.Add( this.listViewAppPermissions );
			this.tabPagePermApplication.Controls.Add( this.toolStrip1 );
			this.tabPagePermApplication.Location = new System.Drawing.Point( 4, 22 );
			this.tabPagePermApplication.Name = "tabPagePermApplication";
			this.tabPagePermApplication.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPagePermApplication.Size = new System.Drawing.Size( 470, 346 );
			this.tabPagePermApplication.TabIndex = 1;
			this.tabPagePermApplication.Text = "Application Permissions";
			this.tabPagePermApplication.UseVisualStyleBackColor = true;
			// 
			// listViewAppPermissions
			// 
			this.listViewAppPermissions.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPermissionName,
            this.columnHeaderPermissionType,
            this.columnHeaderPermissionGroup} );
			this.listViewAppPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewAppPermissions.DoubleClickDoesCheck = false;
			this.listViewAppPermissions.FullRowSelect = true;
			this.listViewAppPermissions.HideSelection = false;
			this.listViewAppPermissions.Location = new System.Drawing.Point( 3, 28 );
			this.listViewAppPermissions.MultiSelect = false;
			this.listViewAppPermissions.Name = "listViewAppPermissions";
			this.listViewAppPermissions.Size = new System.Drawing.Size( 464, 315 );
			this.listViewAppPermissions.TabIndex = 2;
			this.listViewAppPermissions.UseCompatibleStateImageBehavior = false;
			this.listViewAppPermissions.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderPermissionName
			// 
			this.columnHeaderPermissionName.Text = "Name";
			this.columnHeaderPermissionName.Width = 223;
			// 
			// columnHeaderPermissionType
			// 
			this.columnHeaderPermissionType.Text = "Permission";
			this.columnHeaderPermissionType.Width = 105;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.buttonAddAppPermission,
            this.toolStripSeparator3,
            this.buttonDeleteAppPermission} );
			this.toolStrip1.Location = new System.Drawing.Point( 3, 3 );
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size( 464, 25 );
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// buttonAddAppPermission
			// 
			this.buttonAddAppPermission.Image = global::ProjectManagerUI.Properties.Resources.edit;
			this.buttonAddAppPermission.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonAddAppPermission.Name = "buttonAddAppPermission";
			this.buttonAddAppPermission.Size = new System.Drawing.Size( 122, 22 );
			this.buttonAddAppPermission.Text = "Change Permissions";
			this.buttonAddAppPermission.Click += new System.EventHandler( this.buttonAddAppPermission_Click );
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
			// 
			// buttonDeleteAppPermission
			// 
			this.buttonDeleteAppPermission.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.buttonDeleteAppPermission.Image = global::ProjectManagerUI.Properties.Resources.delete;
			this.buttonDeleteAppPermission.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonDeleteAppPermission.Name = "buttonDeleteAppPermission";
			this.buttonDeleteAppPermission.Size = new System.Drawing.Size( 23, 22 );
			this.buttonDeleteAppPermission.Text = "Delete";
			this.buttonDeleteAppPermission.Click += new System.EventHandler( this.buttonDeleteAppPermission_Click );
			// 
			// columnHeaderPermissionGroup
			// 
			this.columnHeaderPermissionGroup.Text = "Group";
			this.columnHeaderPermissionGroup.Width = 121;
			// 
			// FormUsers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 793, 488 );
			this.Controls.Add( this.tabControlMain );
			this.Controls.Add( this.buttonOK );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUsers";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Roles and Users";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FormUsers_FormClosed );
			this.Load += new System.EventHandler( this.FormUsers_Load );
			this.tabControlMain.ResumeLayout( false );
			this.tabPageUsers.ResumeLayout( false );
			this.tabPageUsers.PerformLayout();
			this.toolStripUsers.ResumeLayout( false );
			this.toolStripUsers.PerformLayout();
			this.tabPageRoles.ResumeLayout( false );
			this.tabPageRoles.PerformLayout();
			this.toolStripRoles.ResumeLayout( false );
			this.toolStripRoles.PerformLayout();
			this.tabControlRolePermission.ResumeLayout( false );
			this.tabPagePermApplication.ResumeLayout( false );
			this.tabPagePermApplication.PerformLayout();
			this.toolStrip1.ResumeLayout( false );
			this.toolStrip1.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageUsers;
		private TSControls.AutoListView listViewUsers;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderUserName;
		private System.Windows.Forms.TabPage tabPageRoles;
		private System.Windows.Forms.TabControl tabControlRolePermission;
		private System.Windows.Forms.TabPage tabPagePermApplication;
		private TSControls.AutoListView listViewRoles;
		private System.Windows.Forms.ColumnHeader columnHeaderRoleName;
		private System.Windows.Forms.ColumnHeader columnHeaderUsers;
		private System.Windows.Forms.ToolStrip toolStripRoles;
		private System.Windows.Forms.ToolStrip toolStripUsers;
		private System.Windows.Forms.ToolStripButton buttonAddUser;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton buttonDeleteUser;
		private System.Windows.Forms.ToolStripButton buttonAddRole;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton buttonRemoveRole;
		private TSControls.AutoListView listViewAppPermissions;
		private System.Windows.Forms.ColumnHeader columnHeaderPermissionName;
		private System.Windows.Forms.ColumnHeader columnHeaderPermissionType;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton buttonAddAppPermission;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton buttonDeleteAppPermission;
		private System.Windows.Forms.ToolStripButton buttonEditUser;
		private System.Windows.Forms.ColumnHeader columnHeaderUserRole;
		private System.Windows.Forms.ToolStripButton buttonEditRole;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ColumnHeader columnHeaderPermissionGroup;
	}
}
