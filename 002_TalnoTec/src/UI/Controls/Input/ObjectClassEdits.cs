using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using SelsaRen.Build.Core;
using SelsaRen.Common.Scripting;

namespace SelsaRen.Build.UI.Controls.Input
{
    /// <summary>
    /// The text editors of a grid's object cells, one per object class, each showing the image of its class
    /// </summary>
    internal class ObjectClassEdits
    {
        private readonly Dictionary<SqlObjClass, RepositoryItemTextEdit> m_edits = new Dictionary<SqlObjClass, RepositoryItemTextEdit>();
        private readonly GridControl m_grid;

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectClassEdits"/> class
        /// </summary>
        /// <param name="grid">Grid the editors are added to</param>
        public ObjectClassEdits(GridControl grid)
        {
            m_grid = grid;
        }

        /// <summary>
        /// Gets the editor of an object class, made and added to the grid when first asked for
        /// </summary>
        /// <param name="objectClass">Class of the object in the cell</param>
        /// <returns>Text editor with the image of the class</returns>
        public RepositoryItemTextEdit Get(SqlObjClass objectClass)
        {
            RepositoryItemTextEdit edit;
            if (!m_edits.TryGetValue(objectClass, out edit))
            {
                edit = new RepositoryItemTextEdit { ContextImage = CatalogObject.GetImage(objectClass) };
                m_grid.RepositoryItems.Add(edit);
                m_edits.Add(objectClass, edit);
            }
            return edit;
        }
    }
}
