using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Controls
{
    /// <summary>
    /// Lets the user switch the sending of usage statistics held by the settings it is given
    /// </summary>
    public class TelemetryOptions : UserControl
    {
        #region Fields

        private readonly CheckBox m_telemetryOn = new CheckBox
        {
            Text = "Send anonymous usage statistics to help improve the product",
            Dock = DockStyle.Top,
            AutoSize = true
        };

        private ITelemetryOptions m_telemetryOption;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelemetryOptions"/> class
        /// </summary>
        public TelemetryOptions()
        {
            m_telemetryOn.CheckedChanged += (sender, e) =>
            {
                if (m_telemetryOption != null)
                {
                    m_telemetryOption.TelemetryOn = m_telemetryOn.Checked;
                }
            };
            Controls.Add(m_telemetryOn);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the settings whose telemetry switch is edited; the choice is written to them at once
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ITelemetryOptions TelemetryOption
        {
            get
            {
                return m_telemetryOption;
            }
            set
            {
                m_telemetryOption = null;
                if (value != null)
                {
                    m_telemetryOn.Checked = value.TelemetryOn;
                }
                m_telemetryOption = value;
            }
        }

        #endregion
    }
}
