using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.UI.Controls;
using Janus.Windows.Common;

namespace SelsaRen.Build.UI.Controls
{
    /// <summary>
    /// Tip that is associated with some controls that gives more details about the control.
    /// Shows small tool tip in normal mode and information window in expanded mode
    /// </summary>
    internal class InfoTip : AxUserControl
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public InfoTip()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because setting ControlSize runs UpdateControl,
            // which uses pbInfoTip. This also applies the white background, since GroupHeaderTip
            // starts false.
            ControlSize = TipSize.Small;
        }

        #endregion

        #region ApplyAxLanguage Region

        /// <summary>
        /// Apply languge settings for this control
        /// </summary>
        protected override void ApplyUILanguage()
        {
            base.ApplyUILanguage();
        }

        #endregion

        #region InfoTip's constants

        // Settings of the super tip window
        private SuperTipSettings m_superTipSettings = new SuperTipSettings();

        // Indicates if the tip belongs to the group header
        private bool m_groupHeaderTip;

        #endregion

        #region Public properties and types
        /// <summary>
        /// Header of the super tip window
        /// </summary>
        public string HeaderText
        {
            get { return m_superTipSettings.HeaderText; }
            set { m_superTipSettings.HeaderText = value; }
        }

        /// <summary>
        /// Description of the super tip window
        /// </summary>
        public string Description
        {
            get { return m_superTipSettings.Text; }
            set { m_superTipSettings.Text = value; }
        }

        /// <summary>
        /// Sizes for the information tip control 
        /// </summary>
        internal enum TipSize
        {
            Small,
            Big
        }

        // The size of the control
        private TipSize m_tipSize;

        /// <summary>
        /// The size of the control
        /// </summary>
        public TipSize ControlSize
        {
            get { return m_tipSize; }
            set
            {
                m_tipSize = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// Indicates if the tip belongs to the group header
        /// </summary>
        internal bool GroupHeaderTip
        {
            get { return m_groupHeaderTip; }
            set
            {
                m_groupHeaderTip = value;
                UpdateControl();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Update the control in accordance with the group header tip, and the tip size
        /// </summary>
        private void UpdateControl()
        {
            // Only Small forces the size to 16x16. Big leaves the current size as it is and does
            // not restore an earlier one.
            if (TipSize.Small == m_tipSize)
            {
                Size size = Size;
                size.Width = 16;
                size.Height = 16;

                Size = size;
            }
            
            if (m_groupHeaderTip)
            {
                // Because pbInfoTip is docked to fill, its back color is the background of the
                // whole control.
                pbInfoTip.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            }
            else
            {
                pbInfoTip.BackColor = System.Drawing.Color.White;
            }
        }

        #endregion

        #region Events handlers

        /// <summary>
        /// Event for the tip clicks
        /// </summary>
        private void pbInfoTip_Click(object sender, EventArgs e)
        {
            // The picture box fills the whole control and receives the clicks, so they are raised
            // again as this control's Click.
            OnClick(e);
        }

        /// <summary>
        /// Update the super tip content in order to show correct information
        /// </summary>
        private void superTip_ToolTipPopUp(object sender, ToolTipPopUpEventArgs e)
        {
            // The settings registered with pbInfoTip at design time start empty, so each popup
            // copies the current header and text into them. Changes to HeaderText or Description
            // therefore show on the next popup.
            e.ToolTipSettings.HeaderText = m_superTipSettings.HeaderText;
            e.ToolTipSettings.Text = m_superTipSettings.Text;
        }

        /// <summary>
        /// Open super tip
        /// </summary>
        private void axInfoTip_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // Space opens the same tip from the keyboard. The point (16, 16) in control
                // coordinates is the bottom-right corner of the small control.
                superTip.Show(m_superTipSettings, this, PointToScreen(new System.Drawing.Point(16, 16)));
            }
        }
        #endregion

        #region Component Designer generated code

        private IContainer components;
        private PictureBox pbInfoTip;
        private JanusSuperTip superTip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns superTip, so the tip window is disposed with the control.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.Common.SuperTipSettings superTipSettings1 = new Janus.Windows.Common.SuperTipSettings();
            this.superTip = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.pbInfoTip = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoTip)).BeginInit();
            this.SuspendLayout();
            // 
            // superTip
            // 
            this.superTip.AutoPopDelay = 15000;
            this.superTip.ImageList = null;
            this.superTip.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Default;
            this.superTip.ToolTipPopUp += new Janus.Windows.Common.ToolTipPopUpEventHandler(this.superTip_ToolTipPopUp);
            // 
            // pbInfoTip
            // 
            this.pbInfoTip.BackColor = System.Drawing.Color.Transparent;
            this.pbInfoTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbInfoTip.Image = SelsaRen.Build.Properties.Resources.Tip_small;
            this.pbInfoTip.Location = new System.Drawing.Point(0, 0);
            this.pbInfoTip.Name = "pbInfoTip";
            this.pbInfoTip.Size = new System.Drawing.Size(16, 16);
            this.pbInfoTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            superTipSettings1.ImageListProvider = null;
            this.superTip.SetSuperTip(this.pbInfoTip, superTipSettings1);
            this.pbInfoTip.TabIndex = 1;
            this.pbInfoTip.TabStop = false;
            this.pbInfoTip.Click += new System.EventHandler(this.pbInfoTip_Click);
            // 
            // InfoTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pbInfoTip);
            this.MinimumSize = new System.Drawing.Size(16, 16);
            this.Name = "InfoTip";
            this.Size = new System.Drawing.Size(16, 16);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.axInfoTip_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoTip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
