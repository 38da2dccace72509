// Stands in for DevExpress WinForms (DevExpress.Skins): skins and form border painters only change looks; the one skin
// here is the system colours, and painters paint nothing.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Skins
{
    /// <summary>Something whose skin can be asked for (a form's or the application's look and feel).</summary>
    public interface ISkinProvider
    {
    }

    public static class SkinManager
    {
        /// <summary>Skinned form borders: looks only, nothing to do.</summary>
        public static void EnableFormSkins()
        {
        }
    }

    public static class CommonSkins
    {
        public static Skin GetSkin(ISkinProvider provider)
        {
            return new Skin();
        }
    }

    /// <summary>The system colours: the base colour is the text colour, other colours stay as they are.</summary>
    public class Skin
    {
        public Color BaseColor
        {
            get { return SystemColors.WindowText; }
        }

        public Color TranslateColor(Color color)
        {
            return color;
        }
    }

    public class FormPainter
    {
        public FormPainter(Control owner, ISkinProvider provider)
        {
            Owner = owner;
            Provider = provider;
        }

        public Control Owner { get; }
        public ISkinProvider Provider { get; }

        protected virtual Size GetIconSize()
        {
            return SystemInformation.SmallIconSize;
        }
    }
}
