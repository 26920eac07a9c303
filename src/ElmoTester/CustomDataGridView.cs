/*
 * Subclasses DataGridView without changes, so it behaves like the base grid.
 */
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
    class CustomDataGridView : DataGridView
    {
        /// <summary>
        /// Empty; the base DataGridView constructor does all setup.
        /// </summary>
        public CustomDataGridView()
        {
        }
    }
}
