namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.WinCCIDB.Common;

    /// <summary>
    /// This class represents the dialog to create a new column.
    /// </summary>
    public partial class AddNewColumn : DialogWindow
    {
        #region Ctor

        /// <summary>
        /// Creates an instance of the <see cref="AddNewColumn"/> class .
        /// </summary>
        public AddNewColumn()        
        {            
            this.InitializeComponent();
            this.ShowAcknowledgeArea = true;
            // Enter cancels until a name is typed; the TextChanged handler moves AcceptButton to
            // OkButton once the text is non-blank.
            this.AcceptButton = this.RejectButton;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            this.RejectButton.Click += new EventHandler(this.RejectButton_Click);            
            this.NewColumnNameTextBox.TextChanged += new EventHandler(this.NewColumnNameTextBox_TextChanged);
            // OK starts disabled because the text box starts empty and TextChanged has not fired
            // yet.
            this.OkButton.Enabled = false;

            this.BackColor = Color.FromArgb(234, 234, 234);
            this.StartPosition = FormStartPosition.CenterParent;           
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.UpdateUI();
        }

        #endregion

        #region Public Member

        /// <summary>
        /// Gets the column name.
        /// </summary>
        public string ColumnName
        {
            get 
            { 
                // Leading and trailing blanks are dropped, so a caller never sees surrounding
                // whitespace.
                return NewColumnNameTextBox.Text.Trim(); 
            }
        }

        #endregion

        #region Overridden Members

        /// <summary>
        /// Overriden event method. Gets called after the DialogForm has 
        /// been loaded. 
        /// Used to dynamically localize the texts of the DialogForm.
        /// </summary>
        /// <param name="e">The event parameters</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);            
            // The OK caption is replaced here rather than in the constructor, after the base load
            // has run.
            this.OkButton.Text = Resources.CSV_CreateButtonResX;                
        }

        /// <summary>
        /// Local dispose machanism. Independent of the IDisposable.Dispose() pattern.
        /// This method is used by the framework when the window gets finalized which 
        /// means the content must be freed.
        /// </summary>
        /// <param name="disposing">Flag that shows if the method is called from the 
        /// garbage collector or not. true, if the method is not called from the 
        /// garbage collector. false, if the method is called from the garbage collector.</param>
        protected override void Dispose(bool disposing)
        {
            // The handlers are only detached when disposing is true and the designer container
            // exists; components.Dispose() is skipped otherwise.
            if (disposing && (components != null))
            {
                if (null != this.OkButton)
                {
                    this.OkButton.Click -= new EventHandler(this.OkButton_Click);
                }

                if (null != this.RejectButton)
                {
                    this.RejectButton.Click -= new EventHandler(this.RejectButton_Click);
                }

                if (null != this.NewColumnNameTextBox)
                {
                    this.NewColumnNameTextBox.TextChanged -= new EventHandler(this.NewColumnNameTextBox_TextChanged);
                }
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion        

        #region Event Handling

        private void UpdateUI()
        {
            // Set UI string resources
            this.Text = Resources.COM_ColumnNameLabelResX;
            this.ColumnNameLabel.Text = Resources.COM_ColumnNameColonLabelResX;
        }

        private void NewColumnNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, matching ColumnName, which returns the
            // trimmed text. Without the trim a name of only blanks would enable OK and hand back
            // an empty column name.
            if (string.IsNullOrEmpty(this.NewColumnNameTextBox.Text.Trim()))
            {
                // While no name is entered, Enter maps to the reject button so it never confirms
                // through a disabled OK button.
                this.AcceptButton = this.RejectButton;
                this.OkButton.Enabled = false;
            }
            else
            {
                this.OkButton.Enabled = true;
                this.AcceptButton = this.OkButton;
            }
        }

        private void RejectButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog, so no explicit Close call is needed.
            this.DialogResult = DialogResult.Cancel;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
