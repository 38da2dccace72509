// Stands in for DevExpress WinForms (DevExpress.LookAndFeel): look-and-feel settings only change looks.
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel : ISkinProvider
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public UserLookAndFeel ActiveLookAndFeel
        {
            get { return this; }
        }
    }
}
