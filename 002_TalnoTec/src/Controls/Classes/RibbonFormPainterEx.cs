using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.XtraBars.Ribbon;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Build.Controls.Classes
{
    /// <summary>
    /// Implementation of the RibbonFormPainter which does not draw title bar icon
    /// </summary>
    public class RibbonFormPainterEx : RibbonFormPainter
    {
        public RibbonFormPainterEx(RibbonForm form, ISkinProvider provider) :
            base(form, provider)
        {
        }

        /// <summary>
        /// Returning Size.Empty reserves no space for the title bar icon, so the ribbon caption is
        /// drawn without one.
        /// </summary>
        protected override Size GetIconSize()
        {
            return Size.Empty;
        }
    }

    /// <summary>
    /// A helper class to FormPainter 
    /// </summary>
    /// <remarks>Changes the height of the form caption</remarks>
    internal class FormPainterIconHelper : FormPainter
    {
        public FormPainterIconHelper(Control owner, ISkinProvider provider)
            : base(owner, provider)
        {
        }

        /// <summary>
        /// Same empty icon size as RibbonFormPainterEx, applied to a plain FormPainter for
        /// non-ribbon owners.
        /// </summary>
        protected override Size GetIconSize()
        {
            return Size.Empty;
        }
    }
}
