/*
 * Shows the catalog's generated summaries in a grid whose toolbar switches between a flat list,
 * grouping by object type and grouping by action type, and offers expand, collapse and two column
 * sizing modes. Init makes sure dependency investigation has run, either behind a progress form or
 * directly in console mode, then sorts and binds the summary array and builds the image
 * collection. The display-text handler writes <image=key> tags into group values, and those keys
 * must match the names registered in InitImages. Caption cells get a per-object-class editor from
 * ObjectClassEdits, with the shared text editor te as the column default.
 */
using System;
using System.Windows.Forms;
using SelsaRen.Build.Core;
using SelsaRen.Build.UI.Forms;
using SelsaRen.Build.UI.Progress;
using SelsaRen.Common.UI;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SelsaRen.Common.ReactiveTelemetry;
using System.Drawing;

namespace SelsaRen.Build.UI.Controls.Input
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    /// <summary>
    /// A user control responsible for displaying generated summaries
    /// </summary>
    public partial class Summaries : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Shared text editor that becomes the Caption column's default editor the first time a
        /// cell is drawn; it is also registered with the grid's repository in the constructor.
        /// </summary>
        private readonly RepositoryItemTextEdit te = new RepositoryItemTextEdit();
        /// <summary>
        /// Built over the grid; returns a repository item for an object class, used to show each
        /// caption next to its object image.
        /// </summary>
        private readonly ObjectClassEdits captionEdits;
        public Summaries()
        {
            // Must run first, because captionEdits and SetIcons use controls that the designer
            // code creates.
            InitializeComponent();
            captionEdits = new ObjectClassEdits(gcSummaries);
            SetIcons();

            // The grid starts ungrouped (bbUngroup is Down in the designer), so expanding and
            // collapsing have nothing to act on until a grouping button is pressed.
            bbExpand.Visibility = BarItemVisibility.Never;
            bbCollapse.Visibility = BarItemVisibility.Never;
            gvMain.CustomDrawCell += GvMain_CustomDrawCell;
            gvMain.CustomRowCellEdit += GvMain_CustomRowCellEdit;
            // Registers te with the grid so that it can serve as a column editor.
            gcSummaries.RepositoryItems.Add(te);
        }

        /// <summary>
        /// Catalog instance
        /// </summary>
        private Catalog Catalog
        {
            // Reads MainForm.Instance on every access rather than caching the catalog.
            get { return MainForm.Instance.Catalog; }
        }

        /// <summary>
        /// Initialize this control.
        /// </summary>
        public void Init()
        {
            // In the UI, the work is attached to the progress info's OnStartWork and run by
            // ProgressForm: an unparsed catalog gets the full investigation, and a parsed catalog
            // that needs rescripting gets the variant without parsing. If neither applies, the
            // progress form is still shown but no work is attached.
            if (!Console.BuildProcessor.IsConsole)
            {
                InvestigateDepsProgressinfo investigateDepProgress = new InvestigateDepsProgressinfo();
                if (!Catalog.Parsed)
                    investigateDepProgress.OnStartWork += Catalog.InvestigateDependencies;

                else if (MainForm.Instance.NeedRescript)
                {
                    investigateDepProgress.OnStartWork += Catalog.InvestigateDependenciesWithOutParse;
                    // Clearing the flag keeps the next Init from repeating the investigation.
                    MainForm.Instance.NeedRescript = false;
                }
                SelsaRen.Common.UI.Forms.ProgressForm.ShowProgress(this, investigateDepProgress);
            }

            else if(!Catalog.Parsed)
            {
                // Console mode runs the same work directly on the calling thread with no progress
                // form, and clears the rescript flag after the full investigation as well.
                Catalog.InvestigateDependencies();
                MainForm.Instance.NeedRescript = false;
            }

            else if(MainForm.Instance.NeedRescript)
            {
                Catalog.InvestigateDependenciesWithOutParse();
                MainForm.Instance.NeedRescript = false;
            }

            Summary[] summaries = MainForm.Instance.Catalog.Summaries.GetSummaryList();
            // The sort orders by TopOrder, then SubOrder, then subclass name, then caption.
            if (summaries.Length > 0)
                Array.Sort(summaries, CompareSummariesByCategoryId);

            // Binding a new array replaces whatever list an earlier Init call showed.
            gcSummaries.DataSource = summaries;
            // With auto width off, BestFitColumns sizes each column to its content instead of
            // stretching the columns across the view.
            gvMain.OptionsView.ColumnAutoWidth = false;
            gvMain.BestFitColumns();
            gcSummaries.Refresh();

            // Runs after binding and builds a new image collection on every call.
            InitImages();
        }

        /// <summary>
        /// Handles toogle buttons group code.
        /// </summary>
        private void CheckInterface(string name)
        {
            // The name is the bar item's designer Name. An unknown name matches no case, so only
            // the column hiding below runs.
            switch (name)
            {
                case "bbGroupByAction":
                    Telemetry.Instance.FeatureClick("Summaries", "Group_by_action");
                    // Clearing the other two check buttons makes the three behave as one radio
                    // group.
                    bbGroupByObject.Down = false;
                    bbUngroup.Down = false;
                    // The other grouping column is removed before grouping, so only one grouping
                    // level is active at a time, and that level is GroupIndex 0, which the
                    // display-text handler tests.
                    gcObjectType.UnGroup();
                    gcActionType.Group();
                    bbExpand.Visibility = BarItemVisibility.Always;
                    bbCollapse.Visibility = BarItemVisibility.Always;
                    break;

                case "bbUngroup":
                    Telemetry.Instance.FeatureClick("Summaries", "Ungroup");
                    bbGroupByObject.Down = false;
                    bbGroupByAction.Down = false;
                    bbExpand.Visibility = BarItemVisibility.Never;
                    bbCollapse.Visibility = BarItemVisibility.Never;
                    gvMain.ClearGrouping();
                    break;

                case "bbGroupByObject":
                    Telemetry.Instance.FeatureClick("Summaries", "Group_by_object");
                    bbGroupByAction.Down = false;
                    bbUngroup.Down = false;
                    gcActionType.UnGroup();
                    gcObjectType.Group();
                    bbExpand.Visibility = BarItemVisibility.Always;
                    bbCollapse.Visibility = BarItemVisibility.Always;
                    break;
            }
            // Keeps the object and action columns out of the cell area after any grouping change,
            // so Caption stays the only visible data column.
            gcActionType.Visible = false;
            gcObjectType.Visible = false;
        }

        /// <summary>
        /// Compares summaries by category ID.
        /// </summary>
        /// <param name="x">
        /// First summary instance
        /// </param>
        /// <param name="y">
        /// Second summary instance.
        /// </param>
        /// <returns>
        /// Returns the result of the comparison.
        /// </returns>
        private int CompareSummariesByCategoryId(Summary x, Summary y)
        {
            //Compare by order
            if (x.TopOrder != y.TopOrder)
            {
                // Returns fixed -1 or 1. For example, TopOrder 2 against 5 gives -1, so x sorts
                // first.
                if (x.TopOrder > y.TopOrder)
                    return 1;

                return -1;
            }

            //Compare by order
            if (x.SubOrder != y.SubOrder)
            {
                // Ties on TopOrder fall to SubOrder, then to a case-insensitive subclass name,
                // then to an ordinal caption. For example, subclasses "table" and "Table" tie, and
                // the captions "A" and "a" then order "A" first.
                if (x.SubOrder > y.SubOrder)
                    return 1;

                return -1;
            }

            //Compare by sub class name
            if (string.Compare(x.SubClassName, y.SubClassName, StringComparison.OrdinalIgnoreCase) != 0)
                return string.Compare(x.SubClassName, y.SubClassName, StringComparison.OrdinalIgnoreCase);
            
            //Compare by caption
            return string.Compare(x.Caption, y.Caption, StringComparison.Ordinal);
        }

        /// <summary>
        /// This method is executed before the grid is drawn and allows you to align image or icon with the text 
        /// </summary>
        private void gvMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Applies only while object type is the first grouping level. The group value doubles
            // as the image key, so "Table" becomes "<image=Table> Table" and matches the "Table"
            // key in InitImages.
            if (e.Column == gcObjectType && gcObjectType.GroupIndex == 0)
                e.DisplayText = string.Format("<image={0}> {1}", e.Value, e.Value);

            if (e.Column == gcActionType && gcActionType.GroupIndex == 0)
            {
                // Synonyms share one icon: "New" shows the Create image and "Remove" shows Drop.
                // Unlisted actions get "Other".
                switch (e.Value.ToString())
                {
                    case "Add":
                        e.DisplayText = string.Format("<image=Add> {0}", e.Value);
                        break;
                    case "Create":
                    case "New":
                        e.DisplayText = string.Format("<image=Create> {0}", e.Value);
                        break;
                    case "Drop":
                    case "Remove":
                        e.DisplayText = string.Format("<image=Drop> {0}", e.Value);
                        break;
                    case "Alter":
                    case "Change":
                        e.DisplayText = string.Format("<image=Alter> {0}", e.Value);
                        break;
                    default:
                        e.DisplayText = string.Format("<image=Other> {0}", e.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Uses for custom drawing of group row.
        /// </summary>
        private void gvMain_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // The view info supplies the horizontal line colour. The row's background is filled
            // and its default content drawn, a 2-pixel border in that colour is added, and Handled
            // stops the grid from painting the row again.
            GridViewInfo info = ((GridView)sender).GetViewInfo() as GridViewInfo;

            //Fill background
            e.Appearance.FillRectangle(e.Cache, e.Bounds);
            //Draw object
            e.Painter.DrawObject(e.Info);
            //Draw border around it
            e.Graphics.DrawRectangle(new Pen(info.PaintAppearance.HorzLine.BackColor, 2), e.Bounds);
            //Custom draw
            e.Handled = true;
        }

        /// <summary>
        /// Builds the image collection used for the images shown in the grid's group rows.
        /// </summary>
        private void InitImages()
        {
            ImageCollection coll = new ImageCollection();
            coll.Clear();

            // The first image has no key. Its size sets ImageSize for the whole collection, so
            // every icon is shown at the size of this small icon.
            Bitmap image = Icons.green.Small(BackColorType.Default);
            coll.ImageSize = new Size(image.Width, image.Height);
            coll.AddImage(image);

            // These keys must equal the object type values, because the display-text handler uses
            // the value itself as the image name. "Role" and "App role" share one icon.
            coll.AddImage(Icons.database.Small(BackColorType.Default), "Database");
            coll.AddImage(Icons.system__file.Small(BackColorType.Default), "System files");
            coll.AddImage(Icons.file.Small(BackColorType.Default), "File");
            coll.AddImage(Icons.leaf.Small(BackColorType.Default), "ViewEdit");
            coll.AddImage(Icons.CLR__base.Small(BackColorType.Default), "Assembly");
            coll.AddImage(Icons.AMO__contract.Small(BackColorType.Default), "Contract");
            coll.AddImage(Icons.security__sc.Small(BackColorType.Default), "Credentials");
            coll.AddImage(Icons.primitive.Small(BackColorType.Default), "Data type");
            coll.AddImage(Icons.scan.Small(BackColorType.Default), "DDL trigger");
            coll.AddImage(Icons.data__transformation.Small(BackColorType.Default), "Default");
            coll.AddImage(Icons.option6.Small(BackColorType.Default), "Event notify");
            coll.AddImage(Icons.undirectioned__links.Small(BackColorType.Default), "Fulltext catalog");
            coll.AddImage(Icons.string_length.Small(BackColorType.Default), "Function");
            coll.AddImage(Icons.message.Small(BackColorType.Default), "Message type");
            coll.AddImage(Icons.partition__functions.Small(BackColorType.Default), "Partition function");
            coll.AddImage(Icons.partition__scheme.Small(BackColorType.Default), "Partition scheme");
            coll.AddImage(Icons.options5.Small(BackColorType.Default), "Procedure");
            coll.AddImage(Icons.q.Small(BackColorType.Default), "Queue");
            coll.AddImage(Icons.sequence__flow.Small(BackColorType.Default), "Remote service binding");
            coll.AddImage(Icons.users__roles.Small(BackColorType.Default), "Role");
            coll.AddImage(Icons.users__roles.Small(BackColorType.Default), "App role");
            coll.AddImage(Icons.route__road.Small(BackColorType.Default), "Route");
            coll.AddImage(Icons.rule.Small(BackColorType.Default), "Rule");
            coll.AddImage(Icons.schema.Small(BackColorType.Default), "Schema");
            coll.AddImage(Icons.service.Small(BackColorType.Default), "Service");
            coll.AddImage(Icons.search__list.Small(BackColorType.Default), "Search property list");
            coll.AddImage(Icons.sequence.Small(BackColorType.Default), "Sequence");
            coll.AddImage(Icons.synonim.Small(BackColorType.Default), "Synonim");
            coll.AddImage(Icons.table.Small(BackColorType.Default), "Table");
            coll.AddImage(Icons.trigger.Small(BackColorType.Default), "Trigger");
            coll.AddImage(Icons.primitive.Small(BackColorType.Default), "Type");
            coll.AddImage(Icons.user_2.Small(BackColorType.Default), "User");
            coll.AddImage(Icons.routines.Small(BackColorType.Default), "View");
            coll.AddImage(Icons.structured_xml_data.Small(BackColorType.Default), "XML schema collection");
            coll.AddImage(Icons.undirectioned__links_off.Small(BackColorType.Default), "Fulltext stoplist");
            
            // Action keys matching the names written by the display-text switch. "Other" reuses
            // the Create icon.
            coll.AddImage(Icons.create_2.Small(BackColorType.Default), "Add");
            coll.AddImage(Icons.create.Small(BackColorType.Default), "Create");
            coll.AddImage(Icons.remove.Small(BackColorType.Default), "Drop");
            coll.AddImage(Icons.edit_2.Small(BackColorType.Default), "Alter");
            coll.AddImage(Icons.create.Small(BackColorType.Default), "Other");
            
            // Assigning the collection to HtmlImages is what lets the <image=key> tags in group
            // rows resolve.
            gvMain.HtmlImages = coll;
        }

        private void SetIcons()
        {
            // bbAutoSize and bbFitToScreen have no caption in the designer, so their glyph is what
            // the user sees.
            bbExpand.Glyph = Icons.expand.Small(BackColorType.Default);
            bbCollapse.Glyph = Icons.collapse.Small(BackColorType.Default);
            bbAutoSize.Glyph = Icons.auto_size.Small(BackColorType.Default);
            bbFitToScreen.Glyph = Icons.fitz.Small(BackColorType.Default);
        }

        private void bbGroupItems_ItemClick(object sender, ItemClickEventArgs e)
        {
            // All three grouping buttons share this handler, and it dispatches on the clicked
            // item's Name.
            CheckInterface(e.Item.Name);
        }

        private void bbExpand_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Summaries", "Expand_all");
            // The button is visible only while a grouping is active.
            gvMain.ExpandAllGroups();
        }

        private void bbCollapse_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Summaries", "Collapse_all");
            gvMain.CollapseAllGroups();
        }

        private void bbAutoSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Summaries", "Auto_size_columns");
            // Differs from fit-to-screen only in ColumnAutoWidth: false leaves columns at their
            // best-fit widths and lets the view scroll horizontally, while true makes them fill
            // the view.
            gvMain.OptionsView.ColumnAutoWidth = false;
            gvMain.BestFitColumns(true);
        }

        private void bbFitToScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Summaries", "Fit_to_screen");
            gvMain.OptionsView.ColumnAutoWidth = true;
            gvMain.BestFitColumns(true);
        }

        #region DevEx

        /// <summary>
        /// Assigns the default editor of the caption column.
        /// </summary>
        private void GvMain_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Runs on every cell draw but assigns only once, because it compares against te.
            // Per-row editors from CustomRowCellEdit still override this default.
            if (e.Column.FieldName.Equals("Caption") && e.Column.ColumnEdit != te)
            {
                e.Column.ColumnEdit = te;
            }
        }

        /// <summary>
        /// Sets the object image shown next to the caption cell.
        /// </summary>
        private void GvMain_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only Caption cells get a per-row editor.
            if (!e.Column.FieldName.Equals("Caption"))
                return;
            // GetRow gives no Summary for group rows, so the null check leaves those rows with the
            // default editor.
            Summary row = gvMain.GetRow(e.RowHandle) as Summary;
            // The editor is chosen by the class of the summary's top object.
            if (row != null)
                e.RepositoryItem = captionEdits.Get(row.TopObject.ObjectClass);
        }

        #endregion
    }
}
