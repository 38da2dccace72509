using System.Drawing;
using System.Drawing.Imaging;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// The images of one icon in the sizes the screens use, scaled to the screen's DPI. The art of the icons is
    /// missing: each size is a blank transparent image of its size; overlays and backgrounds are part of the art.
    /// </summary>
    public sealed class IconSet
    {
        #region Consts

        internal const int SMALL = 16;
        internal const int MEDIUM = 24;
        internal const int LARGE = 32;

        #endregion

        #region Methods

        /// <summary>Small image (16 pixels at 96 DPI)</summary>
        public Bitmap Small() => Create(SMALL);

        /// <summary>Small image for a background</summary>
        public Bitmap Small(BackColorType backColor) => Create(SMALL);

        /// <summary>Small image with an overlay, for a background</summary>
        public Bitmap Small(Overlays overlay, OverlayDock dock, OverlaySize size, BackColorType backColor) => Create(SMALL);

        /// <summary>Medium image (24 pixels at 96 DPI)</summary>
        public Bitmap Medium() => Create(MEDIUM);

        /// <summary>Medium image for a background</summary>
        public Bitmap Medium(BackColorType backColor) => Create(MEDIUM);

        /// <summary>Large image (32 pixels at 96 DPI)</summary>
        public Bitmap Large() => Create(LARGE);

        /// <summary>Large image with an overlay</summary>
        public Bitmap Large(Overlays overlay, OverlayDock dock) => Create(LARGE);

        /// <summary>Small image of a ribbon item</summary>
        public Bitmap RibbonSmall() => Create(SMALL);

        /// <summary>Image of a status bar item</summary>
        public Bitmap Status() => Create(SMALL);

        /// <summary>Image of a grid cell or editor button</summary>
        public Bitmap Grid() => Create(SMALL);

        /// <summary>Image of a button</summary>
        public Bitmap Button() => Create(SMALL);

        private static Bitmap Create(int size)
        {
            int scaled = HighDpi.GetSizeDpiScaled(size);
            Bitmap image = new Bitmap(scaled, scaled, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.Transparent);
            }
            return image;
        }

        #endregion
    }

    /// <summary>
    /// The product's icons by name (missing art: every name has the blank <see cref="IconSet"/>)
    /// </summary>
    public static class Icons
    {
        private static readonly IconSet s_missing = new IconSet();

        public static IconSet AMO__contract => s_missing;
        public static IconSet AccessoryPassword => s_missing;
        public static IconSet Arrow12 => s_missing;
        public static IconSet Assembly => s_missing;
        public static IconSet AutoSize => s_missing;
        public static IconSet BarCaptionDatabases => s_missing;
        public static IconSet CLR__base => s_missing;
        public static IconSet CenterText => s_missing;
        public static IconSet Check => s_missing;
        public static IconSet CheckAllOff => s_missing;
        public static IconSet CircleQuestion => s_missing;
        public static IconSet Collapse => s_missing;
        public static IconSet ComboboxSource => s_missing;
        public static IconSet ComputerFolder => s_missing;
        public static IconSet Constraint => s_missing;
        public static IconSet Contract => s_missing;
        public static IconSet Credential => s_missing;
        public static IconSet Credentials => s_missing;
        public static IconSet DDL => s_missing;
        public static IconSet DDLscript => s_missing;
        public static IconSet DataType => s_missing;
        public static IconSet Database => s_missing;
        public static IconSet DatabaseDdlTrigger => s_missing;
        public static IconSet Default => s_missing;
        public static IconSet DependencyChild => s_missing;
        public static IconSet DependencyHeader => s_missing;
        public static IconSet DevOpsProject => s_missing;
        public static IconSet Document2 => s_missing;
        public static IconSet Dtrigger => s_missing;
        public static IconSet EventNotification => s_missing;
        public static IconSet Fcatal => s_missing;
        public static IconSet Field => s_missing;
        public static IconSet FieldSelect => s_missing;
        public static IconSet FileName => s_missing;
        public static IconSet Find => s_missing;
        public static IconSet FindFunctionDefinition => s_missing;
        public static IconSet FitToPage => s_missing;
        public static IconSet FloppyDisk => s_missing;
        public static IconSet Folder => s_missing;
        public static IconSet FullTextCatalog => s_missing;
        public static IconSet FullTextIndex => s_missing;
        public static IconSet FullTextStopList => s_missing;
        public static IconSet Function => s_missing;
        public static IconSet GitHub => s_missing;
        public static IconSet GridAutoFilterLayout => s_missing;
        public static IconSet GridBestFit => s_missing;
        public static IconSet GridFooter => s_missing;
        public static IconSet GridSelectAll => s_missing;
        public static IconSet Index => s_missing;
        public static IconSet IndexFile => s_missing;
        public static IconSet MenuItemComparisonWizard => s_missing;
        public static IconSet MenuItemOpen => s_missing;
        public static IconSet MenuItemRecentFiles => s_missing;
        public static IconSet MenuItemSave => s_missing;
        public static IconSet MenuItemSaveAs => s_missing;
        public static IconSet MenuItemSaveProject => s_missing;
        public static IconSet MessageType => s_missing;
        public static IconSet NodeChildHollowSelfAft => s_missing;
        public static IconSet NodeExpand => s_missing;
        public static IconSet Options => s_missing;
        public static IconSet PageTemplate => s_missing;
        public static IconSet Parameter => s_missing;
        public static IconSet Partfun => s_missing;
        public static IconSet PartitionFunction => s_missing;
        public static IconSet PartitionScheme => s_missing;
        public static IconSet Partsch => s_missing;
        public static IconSet Procedure => s_missing;
        public static IconSet ProjectFile => s_missing;
        public static IconSet Property => s_missing;
        public static IconSet Queue => s_missing;
        public static IconSet RemoteServiceBinding => s_missing;
        public static IconSet Replace => s_missing;
        public static IconSet Reports => s_missing;
        public static IconSet Role => s_missing;
        public static IconSet Route => s_missing;
        public static IconSet Rule => s_missing;
        public static IconSet Rules => s_missing;
        public static IconSet Scalar => s_missing;
        public static IconSet Scclude => s_missing;
        public static IconSet Schema => s_missing;
        public static IconSet ScriptDocument => s_missing;
        public static IconSet ScriptFolder => s_missing;
        public static IconSet SearchPropertyList => s_missing;
        public static IconSet Sequence => s_missing;
        public static IconSet Server => s_missing;
        public static IconSet Service => s_missing;
        public static IconSet ServiceBrokerService => s_missing;
        public static IconSet Snapshot => s_missing;
        public static IconSet SqlTrigger => s_missing;
        public static IconSet StoredProcedure => s_missing;
        public static IconSet Storedprocedure => s_missing;
        public static IconSet Synonim => s_missing;
        public static IconSet Synonyms => s_missing;
        public static IconSet Table => s_missing;
        public static IconSet TableConstraint => s_missing;
        public static IconSet TableSnap => s_missing;
        public static IconSet ToolbarBtnBuild => s_missing;
        public static IconSet ToolbarBtnConsolidate => s_missing;
        public static IconSet ToolbarBtnExport => s_missing;
        public static IconSet ToolbarBtnOptions => s_missing;
        public static IconSet ToolbarBtnRescript => s_missing;
        public static IconSet ToolbarServer => s_missing;
        public static IconSet Trigger => s_missing;
        public static IconSet Unset => s_missing;
        public static IconSet Update => s_missing;
        public static IconSet User => s_missing;
        public static IconSet Users => s_missing;
        public static IconSet VariableConstant => s_missing;
        public static IconSet View => s_missing;
        public static IconSet ViewEdits2 => s_missing;
        public static IconSet Warning => s_missing;
        public static IconSet WatchCallStack => s_missing;
        public static IconSet WatchWindow => s_missing;
        public static IconSet XMLDocument => s_missing;
        public static IconSet XmlSchemaCollection => s_missing;
        public static IconSet auto_size => s_missing;
        public static IconSet calendar => s_missing;
        public static IconSet collapse => s_missing;
        public static IconSet create => s_missing;
        public static IconSet create_2 => s_missing;
        public static IconSet data__transformation => s_missing;
        public static IconSet database => s_missing;
        public static IconSet edit_2 => s_missing;
        public static IconSet expand => s_missing;
        public static IconSet file => s_missing;
        public static IconSet fitz => s_missing;
        public static IconSet green => s_missing;
        public static IconSet image => s_missing;
        public static IconSet leaf => s_missing;
        public static IconSet message => s_missing;
        public static IconSet option6 => s_missing;
        public static IconSet options5 => s_missing;
        public static IconSet page_edit => s_missing;
        public static IconSet partition__functions => s_missing;
        public static IconSet partition__scheme => s_missing;
        public static IconSet primitive => s_missing;
        public static IconSet q => s_missing;
        public static IconSet remove => s_missing;
        public static IconSet route__road => s_missing;
        public static IconSet routines => s_missing;
        public static IconSet rule => s_missing;
        public static IconSet scan => s_missing;
        public static IconSet schema => s_missing;
        public static IconSet search__list => s_missing;
        public static IconSet security__sc => s_missing;
        public static IconSet sequence => s_missing;
        public static IconSet sequence__flow => s_missing;
        public static IconSet service => s_missing;
        public static IconSet string_length => s_missing;
        public static IconSet structured_xml_data => s_missing;
        public static IconSet synonim => s_missing;
        public static IconSet system__file => s_missing;
        public static IconSet table => s_missing;
        public static IconSet time_countdown => s_missing;
        public static IconSet trigger => s_missing;
        public static IconSet undirectioned__links => s_missing;
        public static IconSet undirectioned__links_off => s_missing;
        public static IconSet user_2 => s_missing;
        public static IconSet users__roles => s_missing;
        public static IconSet width => s_missing;
        public static IconSet zoom_fit => s_missing;
    }
}
