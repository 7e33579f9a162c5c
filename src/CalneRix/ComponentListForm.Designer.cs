namespace CalneRix
{
    partial class ComponentListForm
    {
        private System.ComponentModel.IContainer? components;

        private System.Windows.Forms.Panel panelPackageContents;
        private System.Windows.Forms.ListView listViewComponents;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnFamily;
        private System.Windows.Forms.ColumnHeader columnSubfamily;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.ColumnHeader columnDescription;
        private System.Windows.Forms.ColumnHeader columnSize;
        private System.Windows.Forms.ColumnHeader columnDevicePath;
        private System.Windows.Forms.ColumnHeader columnBuildType;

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
            this.panelPackageContents = new System.Windows.Forms.Panel();
            this.listViewComponents = new System.Windows.Forms.ListView();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnFamily = new System.Windows.Forms.ColumnHeader();
            this.columnSubfamily = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.columnBuildType = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.columnSize = new System.Windows.Forms.ColumnHeader();
            this.columnDevicePath = new System.Windows.Forms.ColumnHeader();
            this.panelPackageContents.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPackageContents
            // 
            this.panelPackageContents.Controls.Add(this.listViewComponents);
            this.panelPackageContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPackageContents.Location = new System.Drawing.Point(0, 0);
            this.panelPackageContents.Name = "panelPackageContents";
            this.panelPackageContents.Size = new System.Drawing.Size(1029, 363);
            this.panelPackageContents.TabIndex = 0;
            // 
            // listViewComponents
            // 
            this.listViewComponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnType,
            this.columnName,
            this.columnFamily,
            this.columnSubfamily,
            this.columnVersion,
            this.columnBuildType,
            this.columnDescription,
            this.columnSize,
            this.columnDevicePath});
            this.listViewComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewComponents.Location = new System.Drawing.Point(0, 0);
            this.listViewComponents.Name = "listViewComponents";
            this.listViewComponents.Size = new System.Drawing.Size(1029, 363);
            this.listViewComponents.TabIndex = 1;
            this.listViewComponents.UseCompatibleStateImageBehavior = false;
            this.listViewComponents.View = System.Windows.Forms.View.Details;
            // 
            // columnType
            // 
            this.columnType.Text = "Type";
            this.columnType.Width = 124;
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 120;
            // 
            // columnFamily
            // 
            this.columnFamily.Text = "Family";
            this.columnFamily.Width = 105;
            // 
            // columnSubfamily
            // 
            this.columnSubfamily.Text = "Subfamily";
            this.columnSubfamily.Width = 104;
            // 
            // columnVersion
            // 
            this.columnVersion.Text = "Version";
            this.columnVersion.Width = 100;
            // 
            // columnBuildType
            // 
            this.columnBuildType.Text = "Build Type";
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "Description";
            this.columnDescription.Width = 110;
            // 
            // columnSize
            // 
            this.columnSize.Text = "Size";
            // 
            // columnDevicePath
            // 
            this.columnDevicePath.Text = "Device Path";
            this.columnDevicePath.Width = 181;
            // 
            // ComponentListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1029, 363);
            this.Controls.Add(this.panelPackageContents);
            this.Name = "ComponentListForm";
            this.Text = "Package Content";
            this.Load += new System.EventHandler(this.ComponentListForm_Load);
            this.panelPackageContents.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
