namespace CalneRix
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer? components;

        private System.Windows.Forms.Label labelPackage;
        private System.Windows.Forms.Button buttonPackageContent;
        private System.Windows.Forms.ListView listViewInstruments;
        private System.Windows.Forms.ColumnHeader columnInstrument;
        private System.Windows.Forms.ColumnHeader columnStatus;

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
            this.labelPackage = new System.Windows.Forms.Label();
            this.buttonPackageContent = new System.Windows.Forms.Button();
            this.listViewInstruments = new System.Windows.Forms.ListView();
            this.columnInstrument = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelPackage
            // 
            this.labelPackage.AutoSize = true;
            this.labelPackage.Location = new System.Drawing.Point(12, 16);
            this.labelPackage.Name = "labelPackage";
            this.labelPackage.TabIndex = 0;
            // 
            // buttonPackageContent
            // 
            this.buttonPackageContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPackageContent.Location = new System.Drawing.Point(562, 10);
            this.buttonPackageContent.Name = "buttonPackageContent";
            this.buttonPackageContent.Size = new System.Drawing.Size(150, 28);
            this.buttonPackageContent.TabIndex = 1;
            this.buttonPackageContent.Text = "Package Content";
            this.buttonPackageContent.UseVisualStyleBackColor = true;
            this.buttonPackageContent.Click += new System.EventHandler(this.buttonPackageContent_Click);
            // 
            // listViewInstruments
            // 
            this.listViewInstruments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewInstruments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnInstrument,
            this.columnStatus});
            this.listViewInstruments.Location = new System.Drawing.Point(12, 48);
            this.listViewInstruments.Name = "listViewInstruments";
            this.listViewInstruments.Size = new System.Drawing.Size(700, 300);
            this.listViewInstruments.TabIndex = 2;
            this.listViewInstruments.UseCompatibleStateImageBehavior = false;
            this.listViewInstruments.View = System.Windows.Forms.View.Details;
            // 
            // columnInstrument
            // 
            this.columnInstrument.Text = "Instrument";
            this.columnInstrument.Width = 400;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.Width = 180;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 360);
            this.Controls.Add(this.labelPackage);
            this.Controls.Add(this.buttonPackageContent);
            this.Controls.Add(this.listViewInstruments);
            this.Name = "MainForm";
            this.Text = "LORVENEX Instrument Update";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
