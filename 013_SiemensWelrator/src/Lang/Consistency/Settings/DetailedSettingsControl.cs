/*
 * Shows, for one consistency-check mode, which DLCs provide checks of that mode, and lets the user
 * move them between an enabled list on the left and a disabled list on the right. The constructor
 * finds the DLCs through CheckLocator, using the interface chosen by GetCheckInterface. It splits
 * them by the stored exclude list and writes that list back when stale names were dropped. Each
 * move button updates a tree view and its matching string list together, then calls
 * StoreExcludedDLCs, which saves the disabled list as one semicolon-joined string under the key
 * for the mode. The lists and tree views must stay in step, because the handlers test the lists
 * but move tree nodes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.Lang.Consistency.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Settings
{
    public class DetailedSettingsControl : UserControl
    {
        /// <summary>
        /// Fixed at construction; it selects both the check interface searched for and the settings
        /// key written by StoreExcludedDLCs.
        /// </summary>
        private readonly CheckConsistencyModes m_CheckConsistencyMode;
        private readonly ISettingsService m_SettingsService;

        /// <summary>
        /// DLC names currently enabled, mirroring the node names in TV_RegisteredDLCs.
        /// </summary>
        private readonly List<string> m_RegisteredDLCs;
        /// <summary>
        /// DLC names currently disabled, mirroring TV_ExcludedDLCs; this list, not the tree view,
        /// is what gets saved.
        /// </summary>
        private readonly List<string> m_ExcludedDLCs;

        private IContainer components;
        private Button B_EnableAll;
        private Button B_DisableAll;
        private Button B_SingleEnable;
        private Button B_DisableSingle;
        private Label label2;
        private TreeView TV_ExcludedDLCs;
        private Label label1;
        private TreeView TV_RegisteredDLCs;
        private Label LabelHeader;

        public DetailedSettingsControl(CheckConsistencyModes checkConsistencyMode, ISettingsService settingsService, IWorkingContext workingContext, string labelText)
        {
            InitializeComponent();

            this.m_CheckConsistencyMode = checkConsistencyMode;
            this.m_SettingsService = settingsService;
            this.LabelHeader.Text = "Settings for " + labelText;

            this.m_RegisteredDLCs = new List<string>();
            this.m_ExcludedDLCs = new List<string>();

            // Names stored as excluded for this mode; these may include names of DLCs that are no
            // longer found.
            var excludedDLCNames = ConsistencySettings.GetExcludedDLCs(this.m_SettingsService, this.m_CheckConsistencyMode);

            var checkLocator = new CheckLocator(this.m_SettingsService, workingContext.DlcManager);
            // Each found name becomes a tree node whose key and text are both the DLC name, so the
            // handlers can move a node by its Name.
            var foundChecksForMode = checkLocator.FindChecks(this.GetCheckInterface(this.m_CheckConsistencyMode)).ToList();

            foreach (var dlc in foundChecksForMode.ToList())
            {
                if (excludedDLCNames.Contains(dlc))
                {
                    this.TV_ExcludedDLCs.Nodes.Add(dlc, dlc);
                    this.m_ExcludedDLCs.Add(dlc);
                }
                else
                {
                    this.TV_RegisteredDLCs.Nodes.Add(dlc, dlc);
                    this.m_RegisteredDLCs.Add(dlc);
                }
            }

            // Stored names that matched no found DLC are dropped here. For example, stored A;B;C
            // with only A and D found gives one excluded entry against three stored names, so the
            // setting is rewritten as A.
            if (excludedDLCNames.Count() != this.m_ExcludedDLCs.Count)
            {
                this.StoreExcludedDLCs();
            }
        }

        /// <summary>
        /// Maps the mode to the interface that CheckLocator searches for; any mode not listed
        /// yields null.
        /// </summary>
        private System.Type GetCheckInterface(CheckConsistencyModes checkConsistencyMode)
        {
            switch (checkConsistencyMode)
            {
                case CheckConsistencyModes.IECPLCheckConsistency:
                    return typeof(ICheckObject);
                case CheckConsistencyModes.PECheckConsistency:
                    return typeof(IPeRepairObject);
                case CheckConsistencyModes.CheckOnCompile:
                    return typeof(ICheckOnCompile);
                case CheckConsistencyModes.CheckOnFlush:
                    return typeof(ICheckOnFlush);
                case CheckConsistencyModes.CheckOnMake:
                    return typeof(ICheckOnMake);
                case CheckConsistencyModes.CheckOnMigrate:
                    return typeof(ICheckOnMigrate);
                case CheckConsistencyModes.CheckOnUpgrade:
                    return typeof(ICheckOnUpgrade);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Saves the whole excluded list joined with semicolons: [A, B] becomes "A;B", and an empty
        /// list becomes an empty string. The value is written only when the key for the mode
        /// already exists, so for a missing key the change lives only in this control; a mode
        /// without a case writes nothing.
        /// </summary>
        private void StoreExcludedDLCs()
        {
            string stDLCsToExclude = string.Empty;
            stDLCsToExclude = string.Join(";", this.m_ExcludedDLCs);

            switch (this.m_CheckConsistencyMode)
            {
                case CheckConsistencyModes.IECPLCheckConsistency:
                    if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLCheckConsistencyExlcudes"))
                    {
                        this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLCheckConsistencyExlcudes", stDLCsToExclude);
                    }
                    break;
                case CheckConsistencyModes.PECheckConsistency:
                    if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/PECheckConsistencyExlcudes"))
                    {
                        this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/PECheckConsistencyExlcudes", stDLCsToExclude);
                    }
                    break;
                case CheckConsistencyModes.CheckOnCompile:
                    if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnCompileExlcudes"))
                    {
                        this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnCompileExlcudes", stDLCsToExclude);
                    }
                    break;
                case CheckConsistencyModes.CheckOnFlush:
                    if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnFlushExlcudes"))
                    {
                        this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnFlushExlcudes", stDLCsToExclude);
                    }
                    break;
                case CheckConsistencyModes.CheckOnMake:
                    if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMakeExlcudes"))
                    {
                        this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMakeExlcudes", stDLCsToExclude);
                    }
                    break;
                case CheckConsistencyModes.CheckOnMigrate:
                    if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMigrateExlcudes"))
                    {
                        this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnMigrateExlcudes", stDLCsToExclude);
                    }
                    break;
                case CheckConsistencyModes.CheckOnUpgrade:
                    if (this.m_SettingsService.SettingExists(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnUpgradeExlcudes"))
                    {
                        this.m_SettingsService.SetValue(@"Welrator/Lang/Consistency/IECPLDeveloperChecksCheckOnUpgradeExlcudes", stDLCsToExclude);
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves every enabled DLC to the disabled side, skipping names already disabled so that no
        /// duplicate node or entry appears, then empties the enabled side and saves.
        /// </summary>
        private void B_DisableAll_Click(object sender, System.EventArgs e)
        {
            foreach (var dlc in this.m_RegisteredDLCs)
            {
                if (!this.m_ExcludedDLCs.Contains(dlc))
                {
                    this.TV_ExcludedDLCs.Nodes.Add(dlc, dlc);
                    this.m_ExcludedDLCs.Add(dlc);
                }
            }
            // Cleared after the loop, because removing from m_RegisteredDLCs while iterating over
            // it would throw.
            this.TV_RegisteredDLCs.Nodes.Clear();
            this.m_RegisteredDLCs.Clear();

            this.StoreExcludedDLCs();
        }

        /// <summary>
        /// Moves the selected enabled DLC to the disabled side and saves; it does nothing when no
        /// node is selected.
        /// </summary>
        private void B_DisableSingle_Click(object sender, System.EventArgs e)
        {
            var treeNode = this.TV_RegisteredDLCs.SelectedNode;
            if (treeNode == null)
            {
                return;
            }

            if (!this.m_ExcludedDLCs.Contains(treeNode.Name))
            {
                this.TV_ExcludedDLCs.Nodes.Add(treeNode.Name, treeNode.Name);
                this.m_ExcludedDLCs.Add(treeNode.Name);
            }
            // The node is removed by reference and the list entry by name, and List.Remove deletes
            // only the first match.
            this.TV_RegisteredDLCs.Nodes.Remove(treeNode);
            this.m_RegisteredDLCs.Remove(treeNode.Name);

            this.StoreExcludedDLCs();
        }

        /// <summary>
        /// Moves the selected disabled DLC back to the enabled side and saves; without a selection
        /// it returns early.
        /// </summary>
        private void B_SingleEnable_Click(object sender, System.EventArgs e)
        {
            var treeNode = this.TV_ExcludedDLCs.SelectedNode;
            if (treeNode == null)
            {
                return;
            }

            // The node object is detached here, and only its Name is reused to build a new node in
            // the other tree.
            this.m_ExcludedDLCs.Remove(treeNode.Name);
            this.TV_ExcludedDLCs.Nodes.Remove(treeNode);

            this.TV_RegisteredDLCs.Nodes.Add(treeNode.Name, treeNode.Name);
            this.m_RegisteredDLCs.Add(treeNode.Name);

            this.StoreExcludedDLCs();
        }

        /// <summary>
        /// Mirror of B_DisableAll_Click: all disabled DLCs become enabled, the disabled side is
        /// emptied, and the saved exclude list becomes an empty string.
        /// </summary>
        private void B_EnableAll_Click(object sender, System.EventArgs e)
        {
            foreach (var dlc in this.m_ExcludedDLCs)
            {
                if (!this.m_RegisteredDLCs.Contains(dlc))
                {
                    this.TV_RegisteredDLCs.Nodes.Add(dlc, dlc);
                    this.m_RegisteredDLCs.Add(dlc);
                }
            }
            this.TV_ExcludedDLCs.Nodes.Clear();
            this.m_ExcludedDLCs.Clear();

            this.StoreExcludedDLCs();
        }

        /// <summary>
        /// Releases the designer components when disposing managed resources, then lets the base
        /// control dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the enabled tree on the left, the disabled tree on the right, and the
        /// four move buttons between them, each wired to its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.B_EnableAll = new Button();
            this.B_DisableAll = new Button();
            this.B_SingleEnable = new Button();
            this.B_DisableSingle = new Button();
            this.label2 = new Label();
            this.TV_ExcludedDLCs = new TreeView();
            this.label1 = new Label();
            this.TV_RegisteredDLCs = new TreeView();
            this.LabelHeader = new Label();
            this.SuspendLayout();
            // 
            // B_EnableAll
            // 
            this.B_EnableAll.Location = new System.Drawing.Point(439, 371);
            this.B_EnableAll.Name = "B_EnableAll";
            this.B_EnableAll.Size = new System.Drawing.Size(75, 23);
            this.B_EnableAll.TabIndex = 15;
            this.B_EnableAll.Text = "<<<";
            this.B_EnableAll.UseVisualStyleBackColor = true;
            this.B_EnableAll.Click += new System.EventHandler(this.B_EnableAll_Click);
            // 
            // B_DisableAll
            // 
            this.B_DisableAll.Location = new System.Drawing.Point(439, 203);
            this.B_DisableAll.Name = "B_DisableAll";
            this.B_DisableAll.Size = new System.Drawing.Size(75, 23);
            this.B_DisableAll.TabIndex = 14;
            this.B_DisableAll.Text = ">>>";
            this.B_DisableAll.UseVisualStyleBackColor = true;
            this.B_DisableAll.Click += new System.EventHandler(this.B_DisableAll_Click);
            // 
            // B_SingleEnable
            // 
            this.B_SingleEnable.Location = new System.Drawing.Point(439, 310);
            this.B_SingleEnable.Name = "B_SingleEnable";
            this.B_SingleEnable.Size = new System.Drawing.Size(75, 23);
            this.B_SingleEnable.TabIndex = 13;
            this.B_SingleEnable.Text = "<";
            this.B_SingleEnable.UseVisualStyleBackColor = true;
            this.B_SingleEnable.Click += new System.EventHandler(this.B_SingleEnable_Click);
            // 
            // B_DisableSingle
            // 
            this.B_DisableSingle.Location = new System.Drawing.Point(439, 256);
            this.B_DisableSingle.Name = "B_DisableSingle";
            this.B_DisableSingle.Size = new System.Drawing.Size(75, 23);
            this.B_DisableSingle.TabIndex = 12;
            this.B_DisableSingle.Text = ">";
            this.B_DisableSingle.UseVisualStyleBackColor = true;
            this.B_DisableSingle.Click += new System.EventHandler(this.B_DisableSingle_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(567, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Disabled DLCs for this Check:";
            // 
            // TV_ExcludedDLCs
            // 
            this.TV_ExcludedDLCs.Location = new System.Drawing.Point(570, 131);
            this.TV_ExcludedDLCs.Name = "TV_ExcludedDLCs";
            this.TV_ExcludedDLCs.Size = new System.Drawing.Size(330, 340);
            this.TV_ExcludedDLCs.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Enabled DLCs for this Check:";
            // 
            // TV_RegisteredDLCs
            // 
            this.TV_RegisteredDLCs.Location = new System.Drawing.Point(50, 131);
            this.TV_RegisteredDLCs.Name = "TV_RegisteredDLCs";
            this.TV_RegisteredDLCs.Size = new System.Drawing.Size(323, 340);
            this.TV_RegisteredDLCs.TabIndex = 8;
            // 
            // LabelHeader
            // 
            this.LabelHeader.AutoSize = true;
            this.LabelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.LabelHeader.Location = new System.Drawing.Point(50, 34);
            this.LabelHeader.Name = "LabelHeader";
            this.LabelHeader.Size = new System.Drawing.Size(51, 20);
            this.LabelHeader.TabIndex = 16;
            this.LabelHeader.Text = "label3";
            // 
            // DetailedSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.LabelHeader);
            this.Controls.Add(this.B_EnableAll);
            this.Controls.Add(this.B_DisableAll);
            this.Controls.Add(this.B_SingleEnable);
            this.Controls.Add(this.B_DisableSingle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TV_ExcludedDLCs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TV_RegisteredDLCs);
            this.Name = "DetailedSettingsControl";
            this.Size = new System.Drawing.Size(939, 509);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
