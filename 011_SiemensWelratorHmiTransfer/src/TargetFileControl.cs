/*
 * Lets the user choose a target folder, a file name and a split size for a packed transfer file.
 * The labels, the folder combo box (with a browse button), the name text box and the split combo
 * box are built and laid out in the constructor. InitTargetFileControl fills the folder and name
 * from the current project. Every edit to the folder or name is forwarded at once through
 * TargetPathChanged or TargetFileNameChanged. Callers read the final choice from FileName and
 * Splitting.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using System.IO;

    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;

    using Control = System.Windows.Forms.Control;
    using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
    using Label = Siemens.Automation.UI.Controls.Label;
    using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
    using TextBox = Siemens.Automation.UI.Controls.TextBox;
    #endregion


    /// <summary>
    /// TargetFileControl shows all controls for the specification of the transfer file: path, name and
    /// split value.
    /// </summary>
    public class TargetFileControl : GroupBox
    {
        #region Fields

        /// <summary>
        /// Description labels for the three rows; each is 180 pixels wide and right-aligned so its
        /// text sits next to its input control.
        /// </summary>
        private Label m_pathChooserDescLabel;
        private Label m_fileChooserDescLabel;
        private Label m_splittingDescLabel;
        private ComboBox m_pathChooserComboBox;
        private TextBox m_fileChooserTextBox;
        private ComboBox m_splittingComboBox;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the defined target file name.
        /// </summary>
        public string FileName
        {
            get
            {
                // Joins the folder and the file name with Path.Combine, e.g. "C:\Out" and
                // "Line1_PackNGo.zip" give "C:\Out\Line1_PackNGo.zip". If the name text is itself
                // rooted, Path.Combine returns the name alone.
                return Path.Combine(m_pathChooserComboBox.Text, m_fileChooserTextBox.Text);
            }
        }


        /// <summary>
        /// Gets the splitting value.
        /// </summary>
        public SplitSize Splitting
        {
            get
            {
                // The item index is cast straight to SplitSize, so the five entries inserted in
                // the constructor must keep the same order as the SplitSize values (index 0 is the
                // "none" entry).
                return (SplitSize)m_splittingComboBox.SelectedIndex;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// This event indicates, that the target path (in Combobox m_pathChooserComboBox)
        /// has changed.
        /// </summary>
        internal event PackNGoTargetPathChanged TargetPathChanged;


        /// <summary>
        /// This event indicates, that the target file name (in TextBox m_fileChooserTextBox)
        /// has changed.
        /// </summary>
        internal event PackNGoTargetFileNameChanged TargetFileNameChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Create a target file control instance.
        /// </summary>
        /// <param name="resourceManager">Resource manager object for all texts.</param>
        public TargetFileControl(ResourceManager resourceManager)
        {
            if (resourceManager == null)
            {
                throw new ArgumentNullException("resourceManager");
            }

            // A large starting size gives EffectiveClientRectangle room while the rows are placed;
            // the real size is set once the controls are positioned.
            ClientSize = new Size(1000, 1000);
            Text = resourceManager.GetString("PackNGo_TargetFileControl_Text");
            BackColor = this.Theme.Color.DialogDark;

            m_pathChooserDescLabel = new Label();
            m_pathChooserDescLabel.Text = resourceManager.GetString("PackNGo_TargetFileControl_PathChooser_DescName");
            m_pathChooserDescLabel.TextAlign = ContentAlignment.MiddleRight;
            m_pathChooserDescLabel.Width = 180;
            m_fileChooserDescLabel = new Label();
            m_fileChooserDescLabel.Text = resourceManager.GetString("PackNGo_TargetFileControl_DescName");
            m_fileChooserDescLabel.TextAlign = ContentAlignment.MiddleRight;
            m_fileChooserDescLabel.Width = 180;
            m_splittingDescLabel = new Label();
            m_splittingDescLabel.Text = resourceManager.GetString("PackNGo_TargetFileControl_SplittingName");
            m_splittingDescLabel.TextAlign = ContentAlignment.MiddleRight;
            m_splittingDescLabel.Width = 180;
            m_pathChooserComboBox = new ComboBox();
            m_pathChooserComboBox.BrowseButton = true;
            m_pathChooserComboBox.BrowseButtonClick += OnPathChooserComboBox_BrowseButtonClick;
            m_pathChooserComboBox.TextChanged += OnPathChooserComboBox_TextChanged;
            m_pathChooserComboBox.AccessibleName = "PathChooserComboBox";
            m_fileChooserTextBox = new TextBox();
            m_fileChooserTextBox.TextChanged += OnFileChooserTextBox_TextChanged;
            m_fileChooserTextBox.AccessibleName = "FileChooserTextBox";
            m_splittingComboBox = new ComboBox();
            // Entries are inserted at fixed indexes 0 to 4 because Splitting turns the selected
            // index into a SplitSize; reordering them changes the meaning of each choice.
            m_splittingComboBox.Items.Insert(0, resourceManager.GetString("PackNGo_FileSplitting_none"));
            m_splittingComboBox.Items.Insert(1, resourceManager.GetString("PackNGo_FileSplitting_1_44"));
            m_splittingComboBox.Items.Insert(2, resourceManager.GetString("PackNGo_FileSplitting_2"));
            m_splittingComboBox.Items.Insert(3, resourceManager.GetString("PackNGo_FileSplitting_10"));
            m_splittingComboBox.Items.Insert(4, resourceManager.GetString("PackNGo_FileSplitting_128"));
            m_splittingComboBox.AccessibleName = "FileSplittingComboBox";
            // Starting at index 0 means Splitting returns the first SplitSize value until the user
            // picks another entry.
            m_splittingComboBox.SelectedIndex = 0;
            this.Controls.AddRange(new Control[] {m_pathChooserDescLabel, 
                                                      m_fileChooserDescLabel,
                                                      m_splittingDescLabel,
                                                      m_pathChooserComboBox,
                                                      m_fileChooserTextBox, 
                                                      m_splittingComboBox} );

            // Rows are stacked with a 6-pixel gap: the file name row first, then the folder row,
            // then the splitting row. The input controls start 6 pixels to the right of the
            // 180-pixel labels.
            m_fileChooserDescLabel.Location = new Point(EffectiveClientRectangle.Left, EffectiveClientRectangle.Top);
            m_pathChooserDescLabel.Location = new Point(
                m_fileChooserDescLabel.Left, m_fileChooserDescLabel.Bottom + 6);
            m_splittingDescLabel.Location = new Point(m_pathChooserDescLabel.Left, m_pathChooserDescLabel.Bottom + 6);
            m_fileChooserTextBox.Location = new Point(m_fileChooserDescLabel.Right + 6, m_fileChooserDescLabel.Top);
            m_pathChooserComboBox.Location = new Point(m_fileChooserTextBox.Left, m_pathChooserDescLabel.Top);
            m_splittingComboBox.Location = new Point(m_pathChooserComboBox.Left, m_splittingDescLabel.Top);

            // Shrinks the client area to end at the bottom-right corner of the splitting combo
            // box, plus the margin between ClientRectangle and EffectiveClientRectangle on each
            // side.
            this.ClientSize = new Size(m_splittingComboBox.Right + ClientRectangle.Right - EffectiveClientRectangle.Right,
                                       m_splittingComboBox.Bottom + ClientRectangle.Bottom - EffectiveClientRectangle.Bottom);

            // Anchors are set only after the final resize, so shrinking from the starting
            // 1000-pixel size does not move or stretch the controls; from now on only the input
            // controls widen with the group box.
            m_pathChooserDescLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_fileChooserDescLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_splittingDescLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_pathChooserComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_fileChooserTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_splittingComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize the control with values of the current project.
        /// </summary>
        public void InitTargetFileControl()
        {
            // The project manager is loaded by name through the business-logic working context; if
            // that returns nothing, both fields are left unchanged.
            IProjectManager projectManager = 
                WorkingContext.ApplicationWorkingContextInBusinessLogic.DlcManager.Load(
                "Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
            if (projectManager != null)
            {
                // Builds the default name from the last part of the project path, e.g.
                // "C:\Projects\Line1" gives "Line1_PackNGo.zip" and the folder "C:\Projects".
                // Setting Text raises the TextChanged handlers, so subscribers get both values.
                m_fileChooserTextBox.Text = Path.GetFileName(projectManager.CurrentProjectPath) + "_PackNGo.zip";
                m_pathChooserComboBox.Text = Path.GetDirectoryName(projectManager.CurrentProjectPath);
            }
        }


        /// <summary>
        /// Pass the target file name to event subscribers.
        /// </summary>
        private void OnFileChooserTextBox_TextChanged(object sender, EventArgs e)
        {
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PackNGoTargetFileNameChanged targetFileNameChanged = TargetFileNameChanged;
            if (targetFileNameChanged != null)
            {
                targetFileNameChanged(m_fileChooserTextBox.Text);
            }
        }


        /// <summary>
        /// Pass the target path to event subscribers.
        /// </summary>
        private void OnPathChooserComboBox_TextChanged(object sender, EventArgs e)
        {
            PackNGoTargetPathChanged targetPathChanged = TargetPathChanged;
            if (targetPathChanged != null)
            {
                // Raised on every text change, including typing, browsing and
                // InitTargetFileControl, so subscribers may see partial paths.
                targetPathChanged(m_pathChooserComboBox.Text);
            }
        }


        /// <summary>
        /// Open a file folder selection dialog.
        /// </summary>
        private void OnPathChooserComboBox_BrowseButtonClick(object sender, EventArgs e)
        {
          FolderBrowserDialog projectPathDialog = new FolderBrowserDialog();
            // The dialog opens at the folder currently typed in the combo box.
            projectPathDialog.SelectedPath = m_pathChooserComboBox.Text;
            projectPathDialog.ShowNewFolderButton = true;

            // Only OK writes the chosen folder back; the assignment raises TextChanged, which
            // passes the new path to TargetPathChanged.
            if (projectPathDialog.ShowDialog() == DialogResult.OK)
            {
              m_pathChooserComboBox.Text = projectPathDialog.SelectedPath;
            }
        }


        #endregion
    }
}
