namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    public partial class AddNewColumn
    {
        private System.ComponentModel.IContainer components;
        private global::Siemens.Automation.UI.Controls.Label ColumnNameLabel;
        private global::Siemens.Automation.UI.Controls.TextBox NewColumnNameTextBox;

        private void InitializeComponent()
        {
            this.ColumnNameLabel = new global::Siemens.Automation.UI.Controls.Label();
            this.NewColumnNameTextBox = new global::Siemens.Automation.UI.Controls.TextBox();
            this.SuspendLayout();
            // 
            // ColumnNameLabel
            // 
            this.ColumnNameLabel.Location = new System.Drawing.Point(12, 12);
            this.ColumnNameLabel.Name = "ColumnNameLabel";
            this.ColumnNameLabel.Size = new System.Drawing.Size(186, 18);
            this.ColumnNameLabel.TabIndex = 0;
            this.ColumnNameLabel.Text = "COM_ColumnNameColonLabelResX";
            this.ColumnNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NewColumnNameTextBox
            // 
            this.NewColumnNameTextBox.Location = new System.Drawing.Point(204, 12);
            this.NewColumnNameTextBox.Name = "NewColumnNameTextBox";
            this.NewColumnNameTextBox.Size = new System.Drawing.Size(288, 20);
            this.NewColumnNameTextBox.TabIndex = 1;
            // 
            // AddNewColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NewColumnNameTextBox);
            this.Controls.Add(this.ColumnNameLabel);
            this.Name = "AddNewColumn";
            this.Size = new System.Drawing.Size(504, 120);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
