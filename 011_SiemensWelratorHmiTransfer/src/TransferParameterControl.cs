/*
 * Shows a combo box of transfer modes and three fixed rows for the selected mode's parameters.
 * When a mode is picked, each parameter's own control is moved into one of the three slots, taking
 * the slot's position, size and anchor, and unused rows are hidden. The control subscribes to
 * TransferModeValidChanged on every mode passed in. Each such event, and each new selection,
 * recomputes IsValid from the selected mode's AreTransferParamsValid and raises
 * TransferParameterControlIsValidChanged. A mode with more than three parameters exceeds the three
 * slots.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Device;

    using Control = System.Windows.Forms.Control;
    using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
    using Label = Siemens.Automation.UI.Controls.Label;
    using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
    using TextBox = Siemens.Automation.UI.Controls.TextBox;

    #endregion

    /// <summary>
    /// TransferParameterControl shows all controls for the specification of the transfer mode and 
    /// all parameters.
    /// </summary>
    public class TransferParameterControl : GroupBox
    {
        #region Fields

        /// <summary>
        /// Description labels.
        /// </summary>
        private Label m_transferModeDescLabel;


        /// <summary>
        /// Description labels.
        /// </summary>
        private Label[] m_transferParamDescLabel;


        /// <summary>
        /// Combobox for the available transfer modes.
        /// </summary>
        private ComboBox m_transferModeComboBox;


        /// <summary>
        /// Textboxes for several transfer parameter.
        /// </summary>
        private Control[] m_transferParamTextBox;


        /// <summary>
        /// Member variable for the resource manager.
        /// </summary>
        private ResourceManager m_resourceManager;
        #endregion


        #region Properties


        /// <summary>
        /// True only while a mode is selected and that mode reports AreTransferParamsValid. It
        /// starts false and is recomputed in OnTransferModeValidChanged.
        /// </summary>
        public bool IsValid
        {
            get;
            private set;
        }


        /// <summary>
        /// Gets the selected transfer mode.
        /// </summary>
        public ITransferMode SelectedTransferMode
        {
            get
            {
                // A direct cast: it is null before any selection and otherwise one of the modes
                // passed to the constructor, since the list is drop-down only.
                return (ITransferMode)m_transferModeComboBox.SelectedItem;
            }
            set
            {
                // Setting the selected item goes through the combo box, so the shown parameter
                // rows follow the mode when its selection-changed event fires.
                m_transferModeComboBox.SelectedItem = value;
            }
        }


        /// <summary>
        /// Gets the resource manager.
        /// </summary>
        private ResourceManager ResourceManager
        {
            get
            {
                return m_resourceManager;
            }
        }
        #endregion


        #region Events          


        /// <summary>
        /// Occurs when [transfer parameter control is valid changed].
        /// </summary>
        public event EventHandler TransferParameterControlIsValidChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Create a TransferTool control instance.
        /// </summary>
        /// <param name="resourceManager">Resource manager object for all texts.</param>
        /// <param name="transferModes">Transfermodes, that should to be added in the comboBox.</param>
        public TransferParameterControl(ResourceManager resourceManager, List< ITransferMode > transferModes )
        {
            if (resourceManager == null)
            {
                throw new ArgumentNullException("resourceManager");
            }
            if (transferModes == null)
            {
                throw new ArgumentNullException("transferModes");
            }
            // Stored before the labels are created, because InitializeLabels reads texts through
            // the ResourceManager property.
            m_resourceManager = resourceManager;
            IsValid = false;
            foreach (ITransferMode tm in transferModes)
            {
                // Every mode is hooked, not only the selected one; the handler still judges
                // validity only by the selected mode.
                tm.TransferModeValidChanged += OnTransferModeValidChanged;
            }
            Size = new Size(1000, 1000);
            this.Text = resourceManager.GetString("PackNGo_TransferParameterControl_Text");
            this.BackColor = this.Theme.Color.DialogDark;
            // Order matters: labels and slots must exist before LocateLabels places them, and the
            // slots must be placed before ClientSize is computed from slot 2.
            InitializeLabels();
            InitializeTextAndComboboxes(transferModes);
            LocateLabels();

            // Ends the client area at the bottom-right corner of the third parameter slot, plus
            // the margin between ClientRectangle and EffectiveClientRectangle.
            ClientSize = new Size(
                m_transferParamTextBox[2].Right + ClientRectangle.Right - EffectiveClientRectangle.Right,
                m_transferParamTextBox[2].Bottom + ClientRectangle.Bottom - EffectiveClientRectangle.Bottom);

            // Anchors are set after the resize so the shrink from the starting 1000-pixel size
            // does not move or stretch the controls.
            SetAnchorsForControls();
            // Subscribed last, after the items are added and the layout is done, so no slot
            // rebuild runs while the control is still being built.
            m_transferModeComboBox.SelectedValueChanged += TransferModeComboBoxSelectedValueChanged;
        }


        /// <summary>
        /// Location of all Label Controls by this control.
        /// </summary>
        private void LocateLabels()
        {
            // Rows are stacked 6 pixels apart, with the mode row on top; each slot sits 6 pixels
            // right of the 180-pixel labels and on the same row as its label.
            m_transferModeDescLabel.Location = new Point(EffectiveClientRectangle.Left, EffectiveClientRectangle.Top);
            m_transferParamDescLabel[0].Location =
                new Point(m_transferModeDescLabel.Left, m_transferModeDescLabel.Bottom + 6);
            m_transferParamDescLabel[1].Location =
                new Point(m_transferParamDescLabel[0].Left, m_transferParamDescLabel[0].Bottom + 6);
            m_transferParamDescLabel[2].Location =
                new Point(m_transferParamDescLabel[1].Left, m_transferParamDescLabel[1].Bottom + 6);
            m_transferModeComboBox.Location =
                new Point(m_transferModeDescLabel.Right + 6, m_transferModeDescLabel.Top);
            m_transferParamTextBox[0].Location =
                new Point(m_transferModeComboBox.Left, m_transferParamDescLabel[0].Top);
            m_transferParamTextBox[1].Location =
                new Point(m_transferParamTextBox[0].Left, m_transferParamDescLabel[1].Top);
            m_transferParamTextBox[2].Location =
                new Point(m_transferParamTextBox[1].Left, m_transferParamDescLabel[2].Top);
        }


        /// <summary>
        /// Create all label controls for this control.
        /// </summary>
        private void InitializeLabels()
        {
            m_transferModeDescLabel = new Label();
            m_transferModeDescLabel.Text = ResourceManager.GetString("PackNGo_TransferModeLabel_Text");
            m_transferModeDescLabel.TextAlign = ContentAlignment.MiddleRight;
            m_transferModeDescLabel.Width = 180;

            // Exactly three label slots exist. "Param1" to "Param3" are only placeholders until a
            // mode is selected.
            m_transferParamDescLabel = new Label[3];
            m_transferParamDescLabel[0] = new Label();
            m_transferParamDescLabel[0].Text = "Param1";
            m_transferParamDescLabel[0].TextAlign = ContentAlignment.MiddleRight;
            m_transferParamDescLabel[0].Width = 180;

            m_transferParamDescLabel[1] = new Label();
            m_transferParamDescLabel[1].Text = "Param2";
            m_transferParamDescLabel[1].TextAlign = ContentAlignment.MiddleRight;
            m_transferParamDescLabel[1].Width = 180;

            m_transferParamDescLabel[2] = new Label();
            m_transferParamDescLabel[2].Text = "Param3";
            m_transferParamDescLabel[2].TextAlign = ContentAlignment.MiddleRight;
            m_transferParamDescLabel[2].Width = 180;
        }


        /// <summary>
        /// Create all text lable controls for this control.
        /// </summary>
        private void InitializeTextAndComboboxes(List< ITransferMode > transferModes)
        {
            m_transferParamTextBox = new Control[3];
            m_transferModeComboBox = new ComboBox();
            // DropDownList stops free text, so SelectedItem is always null or one of the given
            // modes.
            m_transferModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_transferModeComboBox.AccessibleName = "TransferModeComboBox";
            m_transferModeComboBox.Items.AddRange(transferModes.ToArray());            
            // Plain text boxes act as placeholders that hold the slot's position, size and anchor
            // until a mode's parameter controls replace them.
            m_transferParamTextBox[0] = new TextBox();
            m_transferParamTextBox[1] = new TextBox();
            m_transferParamTextBox[2] = new TextBox();         

            this.Controls.AddRange(new Control[] {m_transferModeDescLabel, 
                                           m_transferParamDescLabel[0],
                                           m_transferParamDescLabel[1],
                                           m_transferParamDescLabel[2],
                                           m_transferModeComboBox,
                                           m_transferParamTextBox[0],
                                           m_transferParamTextBox[1],
                                           m_transferParamTextBox[2]});      
       }


        /// <summary>
        /// SetAnchorsForControls.
        /// </summary>
        private void SetAnchorsForControls()
        {
            m_transferModeDescLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_transferParamDescLabel[0].Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_transferParamDescLabel[1].Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_transferParamDescLabel[2].Anchor = AnchorStyles.Top | AnchorStyles.Left;
            m_transferModeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_transferParamTextBox[0].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_transferParamTextBox[1].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_transferParamTextBox[2].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        #endregion


        #region Methods        
        

        /// <summary>
        /// Events for changing the selected transfer mode, user interface will be changed.
        /// </summary>
        /// <param name="sender">Sender Object, the combobox m_transferModeCombobox</param>
        /// <param name="e">EventArgs</param>
        private void TransferModeComboBoxSelectedValueChanged(object sender, EventArgs e)
        {
            if (m_transferModeComboBox.SelectedItem != null)
            {
                ITransferMode transferMode = m_transferModeComboBox.SelectedItem as ITransferMode;
                if (transferMode != null)
                {
                    int i = 0;
                    for (; transferMode.TransferParameter.Count > i; i++)
                    {
                        // Walks the selected mode's parameters in order and puts parameter i into
                        // slot i. Example: a mode with two parameters fills slots 0 and 1, and the
                        // second loop hides slot 2.
                        m_transferParamDescLabel[i].Text = transferMode.TransferParameter[i].Name;
                        m_transferParamDescLabel[i].Visible = true;
                        Control description = transferMode.TransferParameter[i].Control;
                        // The parameter control takes the geometry of whatever control now fills
                        // the slot. This may be the placeholder or a previous mode's parameter
                        // control.
                        description.Size = m_transferParamTextBox[i].Size;
                        description.Location = m_transferParamTextBox[i].Location;
                        description.Anchor = m_transferParamTextBox[i].Anchor;
                        // The previous control is only removed from the group box; it stays with
                        // its parameter object, so choosing that mode again adds it back.
                        this.Controls.Remove(m_transferParamTextBox[i]);
                        this.Controls.Add(description);
                        // The array now points to the new control, so the next mode switch reads
                        // its geometry and removes it.
                        m_transferParamTextBox[i] = description;
                        m_transferParamTextBox[i].AccessibleName = "TransferParamTextBox"; 
                        m_transferParamTextBox[i].Visible = true;
                    }

                    // Continues from the first unused slot and hides both its label and its
                    // control. A mode with no parameters hides all three rows.
                    for (; m_transferParamDescLabel.Length > i; i++)
                    {
                        m_transferParamDescLabel[i].Visible = false;
                        m_transferParamTextBox[i].Visible = false;
                    }

                    // A new selection changes which mode decides validity, so IsValid is
                    // recomputed here even though no parameter changed.
                    OnTransferModeValidChanged(this, null);
                }
            }
        }        

        /// <summary>
        /// Handles the TransferModeValidChanged event of the transfer mode objects.
        /// </summary>
        /// <param name="sender">The ITransferMode object.</param>
        /// <param name="args">event arguments.</param>
        void OnTransferModeValidChanged(object sender, EventArgs args)
        {


            // IsValid is false if no mode is selected. A parameter event from a mode can
            // reach this handler before any selection has been made.
            ITransferMode selectedMode = m_transferModeComboBox.SelectedItem as ITransferMode;
            // Recomputed on every call rather than toggled, so events from modes that are not
            // selected leave the result unchanged.
            this.IsValid = selectedMode != null && selectedMode.AreTransferParamsValid;
            if (TransferParameterControlIsValidChanged != null)
            {
                // Raised on every recompute, even if IsValid did not change, and with null event
                // arguments.
                TransferParameterControlIsValidChanged(this, null);
            }
        }      
        #endregion
    }
    // end class TransferParameterControl
}
