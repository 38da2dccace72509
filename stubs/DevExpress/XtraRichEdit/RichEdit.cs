// Stands in for DevExpress WinForms (DevExpress.XtraRichEdit): a RichTextBox with the rich edit options (kept, they
// only change looks and commands this control does not offer) and a Document whose ranges can be coloured.
using System.Windows.Forms;
using DevExpress.Portable;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        PrintLayout,
        Draft,
        Simple
    }

    public enum DocumentCapability
    {
        Default,
        Disabled,
        Enabled,
        Hidden
    }

    public enum RichEditRulerVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public enum RichEditScrollbarVisibility
    {
        Auto,
        Visible,
        Hidden
    }

    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    public class AutoCorrectOptions
    {
        public bool DetectUrls { get; set; }
        public bool ReplaceTextAsYouType { get; set; }
    }

    public class BehaviorOptions
    {
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability Open { get; set; }
        public DocumentCapability Printing { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
        public DocumentCapability ShowPopupMenu { get; set; }
        public DocumentCapability Zooming { get; set; }
    }

    public class DocumentCapabilitiesOptions
    {
        public DocumentCapability Bookmarks { get; set; }
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class ScrollbarOptions
    {
        public RichEditScrollbarVisibility Visibility { get; set; }
    }

    public class RichEditControlOptions
    {
        public AutoCorrectOptions AutoCorrect { get; } = new AutoCorrectOptions();
        public BehaviorOptions Behavior { get; } = new BehaviorOptions();
        public DocumentCapabilitiesOptions DocumentCapabilities { get; } = new DocumentCapabilitiesOptions();
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public ScrollbarOptions HorizontalScrollbar { get; } = new ScrollbarOptions();
        public ScrollbarOptions VerticalScrollbar { get; } = new ScrollbarOptions();
    }

    public class SimpleView
    {
        public PortablePadding Padding { get; set; }
        public bool WordWrap { get; set; }
    }

    public class RichEditViews
    {
        public SimpleView SimpleView { get; } = new SimpleView();
    }

    /// <summary>Without AcceptsReturn the Enter key adds no line.</summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new Document(this);
            ScrollBars = RichTextBoxScrollBars.None;
            DetectUrls = false;
        }

        public Document Document { get; }
        public bool AcceptsEscape { get; set; }
        public bool AcceptsReturn { get; set; }
        public RichEditViewType ActiveViewType { get; set; }
        public RichEditAppearance Appearance { get; } = new RichEditAppearance();
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public RichEditViews Views { get; } = new RichEditViews();

        protected override void OnTextChanged(System.EventArgs e)
        {
            Document.OnTextChanged();
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !AcceptsReturn)
            {
                e.SuppressKeyPress = true;
            }

            base.OnKeyDown(e);
        }
    }
}
