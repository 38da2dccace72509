// Stands in for Janus WinForms (Janus.Windows.GridEX.EditControls.EditBox): a text box with Janus' border and alignment.
using System.Windows.Forms;
using JanusBorderStyle = Janus.Windows.GridEX.BorderStyle;
using JanusTextAlignment = Janus.Windows.GridEX.TextAlignment;

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBox : TextBox
    {
        private JanusBorderStyle m_borderStyle = JanusBorderStyle.Default;
        private JanusTextAlignment m_textAlignment = JanusTextAlignment.Near;

        public new JanusBorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                base.BorderStyle = value == JanusBorderStyle.None ? System.Windows.Forms.BorderStyle.None
                    : value == JanusBorderStyle.Flat ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public JanusTextAlignment TextAlignment
        {
            get { return m_textAlignment; }
            set
            {
                m_textAlignment = value;
                TextAlign = value == JanusTextAlignment.Far ? HorizontalAlignment.Right
                    : value == JanusTextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }
}
