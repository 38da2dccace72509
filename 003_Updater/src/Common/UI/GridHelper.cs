using Janus.Windows.GridEX;

namespace SelsaRen.Common.UI
{
    /// <summary>
    /// Check states of the rows of a grid
    /// </summary>
    public class GridHelper
    {
        private readonly GridEX m_grid;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridHelper"/> class
        /// </summary>
        /// <param name="grid">Grid whose rows are checked</param>
        public GridHelper(GridEX grid)
        {
            m_grid = grid;
        }

        /// <summary>
        /// Checks or unchecks the selected rows; a selected group row checks or unchecks its records
        /// </summary>
        /// <param name="check">Whether to check them</param>
        public void CheckSelected(bool check)
        {
            for (int i = 0; i < m_grid.SelectedItems.Count; i++)
            {
                m_grid.SelectedItems[i].GetRow().IsChecked = check;
            }
        }
    }
}
