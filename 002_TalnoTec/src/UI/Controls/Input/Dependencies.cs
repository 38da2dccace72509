/*
 * Builds a two-level tree that lists each catalog object with dependents as a header node, with
 * the objects that reference it as child nodes, and draws an icon for each object class. Init
 * fills the tree: it rebuilds the image list, clears the nodes, hooks up a new tooltip controller,
 * adds the nodes, then sizes and expands the tree. GetImagesIndex returns positions in the list
 * that InitImages builds, so the two must keep the same order. The toolbar handlers record a
 * telemetry click and then expand, collapse or resize the tree. Hover text comes from each node's
 * Tag, which Init sets.
 */
using System;
using System.Drawing;
using SelsaRen.Common;
using SelsaRen.Common.MsSQL;
using SelsaRen.Common.MsSQL.UI;
using SelsaRen.Common.ReactiveTelemetry;
using SelsaRen.Common.Scripting;
using SelsaRen.Common.UI;
using SelsaRen.Build.Core;
using SelsaRen.Build.UI.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace SelsaRen.Build.UI.Controls.Input
{
    using MainForm = SelsaRen.Build.UI.Forms.MainForm;
    public partial class Dependencies: XtraUserControl
    {
        public Dependencies()
		{
			InitializeComponent();
            SetIcons();
        }

		/// <summary>
		/// Reads the main form's singleton on every access, so Init uses whatever catalog is
		/// current when it runs.
		/// </summary>
		private Catalog Catalog
		{
			get
			{
				return MainForm.Instance.Catalog;
			}
		}

		//Init
		public void Init()
		{
			// Runs first so StateImageList is in place before nodes are given StateImageIndex
			// values.
			InitImages();

			tlDependencies.ClearNodes();
			tlDependencies.ToolTipController = new DevExpress.Utils.ToolTipController();
			// The handler builds hover text from the Tag of the node under the mouse, so every
			// node Init adds needs a non-null Tag.
			tlDependencies.ToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);

            foreach (var obj in Catalog.Objects)
			{
				// Objects with no dependents get no node, so the tree holds only objects that
				// something references.
				if (obj.CountDeps > 0)
				{
                    TreeListNode parent = tlDependencies.AppendNode(null, null, obj.QualifiedName);
                    string combinedToolTipValue = String.Empty;
                    string delimeter = String.Empty;
                    string ToolTipValue = String.Empty;
                    parent.SetValue(0, String.Format("{0} referenced by:", obj.QualifiedName));
                    parent.StateImageIndex = (GetImagesIndex(obj.SqlObject.ObjectClass));
                    foreach (var subs in obj.ReferencedByObjects)
                    {

                        var node = tlDependencies.AppendNode(null, parent, subs.QualifiedName);
                        ToolTipValue = String.Format("{0} {1}", subs.ObjClass.ToString(), subs.Name);
                        node.Tag = ToolTipValue;
                        node.SetValue(0, String.Format(subs.QualifiedName));
                        // The delimiter is empty for the first child and a newline after that. For
                        // example, a view v1 and then a procedure p1 give "View v1", then "View
                        // v1\nStoredProcedure p1".
                        combinedToolTipValue = String.Format("{0}{1}{2}", combinedToolTipValue, delimeter, ToolTipValue);
                        node.StateImageIndex = GetImagesIndex(subs.ObjClass);
                        delimeter = Environment.NewLine;
                    }
                    // Hovering over the header shows every referencing object, one per line; a
                    // header with no children gets an empty string.
                    parent.Tag = combinedToolTipValue;
                }
			}
            // Makes sure the tree is fully built before BestFitColumns measures the node text.
            tlDependencies.ForceInitialize();
            // With AutoWidth off, BestFitColumns sets the column width from its content instead of
            // stretching it to the control.
            tlDependencies.OptionsView.AutoWidth = false;
            tlDependencies.BestFitColumns(true);
            tlDependencies.ExpandAll();
            tlDependencies.Refresh();
        }

        #region Handlers

        private void bbAutoSize_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Dependencies", "Auto_size_columns", null);
            // Turns stretching off so the best-fit width applies, undoing Fit to screen.
            tlDependencies.OptionsView.AutoWidth = false;
            tlDependencies.BestFitColumns(true);
        }

        private void bbCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Dependencies", "Collapse_all", null);
            tlDependencies.CollapseAll();
        }

        private void bbExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Dependencies", "Expand_all", null);
            tlDependencies.ExpandAll();
        }

        private void bbFitToScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            Telemetry.Instance.FeatureClick("Dependencies", "Fit_to_screen", null);
            // Turns stretching on so the single column fills the control's width.
            tlDependencies.OptionsView.AutoWidth = true;
            tlDependencies.BestFitColumns(true);
        }
        #endregion

        #region Supporting functions

        /// <summary>
        /// Maps an object class to a position in the image list that InitImages builds. For
        /// example, View returns 6, the seventh image added, Icons.View. Property and
        /// ExtendedProperty share 17, and any class not listed falls back to 0, the DependencyChild
        /// image. Index 1, the header image, is never returned here.
        /// </summary>
        private int GetImagesIndex(SqlObjClass sqlObjClass)
		{
			switch (sqlObjClass)
			{
				case SqlObjClass.Assembly:
					return 2;
				case SqlObjClass.User:
					return 3;
				case SqlObjClass.UserTable:
					return 4;
				case SqlObjClass.SystemTable:
					return 5;
				case SqlObjClass.View:
					return 6;
				case SqlObjClass.StoredProcedure:
					return 7;
				case SqlObjClass.Trigger:
					return 8;
				case SqlObjClass.TableType:
					return 9;
				case SqlObjClass.Default:
					return 10;
				case SqlObjClass.Sequence:
					return 11;
				case SqlObjClass.XmlSchemaCollection:
					return 12;
				case SqlObjClass.PartitionFunction:
					return 13;
				case SqlObjClass.LoginCredential:
					return 14;
				case SqlObjClass.Key:
					return 15;
				case SqlObjClass.Index:
					return 16;
				case SqlObjClass.Property:
				case SqlObjClass.ExtendedProperty:
					return 17;
				case SqlObjClass.SpatialIndex:
					return 18;
				case SqlObjClass.Synonym:
					return 19;
				case SqlObjClass.Schema:
					return 20;
				case SqlObjClass.Rule:
					return 21;
				case SqlObjClass.ScalarFunction:
					return 22;
				case SqlObjClass.TableFunction:
					return 23;
				case SqlObjClass.AggregateFunction:
					return 24;
				case SqlObjClass.Parameter:
					return 25;
				case SqlObjClass.Database:
					return 26;
				case SqlObjClass.Server:
					return 27;
				case SqlObjClass.Constraint:
					return 28;
				case SqlObjClass.Field:
					return 29;
				case SqlObjClass.FullTextIndex:
					return 30;
			}

			return 0;
		}

		private void InitImages()
		{
			// Each call builds a new collection, and Init assigns it to the tree again.
			ImageCollection ss = new ImageCollection();
			ss.Clear();
            Bitmap img = Icons.DependencyChild.Small();
            // All images take the size of the first icon.
            ss.ImageSize = new Size(img.Width, img.Height);
            // Images are added in index order, so adding, removing or reordering one shifts every
            // index that GetImagesIndex returns after it.
            ss.AddImage(img);
            ss.AddImage(Icons.DependencyHeader.Small());
            ss.AddImage(Icons.Assembly.Small());
            ss.AddImage(Icons.Users.Small());
            ss.AddImage(Icons.Table.Small());
            ss.AddImage(Icons.TableSnap.Small());
            ss.AddImage(Icons.View.Small());
            ss.AddImage(Icons.Storedprocedure.Small());
            ss.AddImage(Icons.Trigger.Small());
            ss.AddImage(Icons.Find.Small());
            ss.AddImage(Icons.ComboboxSource.Small());
            ss.AddImage(Icons.Folder.Small());
            ss.AddImage(Icons.AccessoryPassword.Small());
            ss.AddImage(Icons.GridSelectAll.Small());
            ss.AddImage(Icons.Index.Small());
            ss.AddImage(Icons.Property.Small());
            ss.AddImage(Icons.WatchWindow.Small());
            ss.AddImage(Icons.Rule.Small());
            ss.AddImage(Icons.FindFunctionDefinition.Small());
            ss.AddImage(Icons.GridFooter.Small());
            ss.AddImage(Icons.VariableConstant.Small());
            ss.AddImage(Icons.TableConstraint.Small());
            ss.AddImage(Icons.FieldSelect.Small());
            ss.AddImage(Icons.IndexFile.Small());
            ss.AddImage(Icons.WatchCallStack.Small());
            ss.AddImage(Icons.Parameter.Small());
            ss.AddImage(Icons.Database.Small());
            ss.AddImage(Icons.Server.Small());
            ss.AddImage(Icons.Constraint.Small());
            ss.AddImage(Icons.Field.Small());
            ss.AddImage(Icons.FullTextIndex.Small());

            tlDependencies.StateImageList = ss;
		}

        private void SetIcons()
        {
            // Runs from the constructor, so the toolbar glyphs are set before Init is called.
            bbExpandAll.Glyph = Icons.NodeExpand.Small();
            bbCollapseAll.Glyph = Icons.NodeChildHollowSelfAft.Small();
            bbAutoSize.Glyph = Icons.GridBestFit.Small();
            bbFitToScreen.Glyph = Icons.GridAutoFilterLayout.Small();
        }

        void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is DevExpress.XtraTreeList.TreeList)
            {
                TreeListHitInfo info2 = (e.SelectedControl as DevExpress.XtraTreeList.TreeList).CalcHitInfo(e.ControlMousePosition);
                // Gives a tooltip only when the mouse is over a cell, not over empty space or the
                // tree lines.
                if(info2.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                { 
                    object o = new TreeListCellToolTipInfo(info2.Node, info2.Column, null);
                    // Child nodes carry "Class Name" and header nodes carry the newline-joined
                    // list built in Init.
                    string val = info2.Node.Tag.ToString();
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(o, val);
                }
            }
        }
        #endregion
    }
}
