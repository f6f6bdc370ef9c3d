/*
 * Keeps the session's lead list and rebinds the grid after each change, whether the list is
 * replaced or added to.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>The leads of the session, shown in a grid.</summary>
    public class Result
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly DataGridView _grid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> _datas = new List<Lead>();

        public List<Lead> Datas
        {
            get
            {
                return _datas;
            }

            set
            {
                // The list is taken as given, not copied, so the caller and the grid share one
                // object.
                _datas = value;
                Show();
            }
        }

        public Result(DataGridView grid)
        {
            _grid = grid;
        }

        public void AddData(Lead lead)
        {
            Datas.Add(lead);
            Show();
        }

        private void Show()
        {
            // Clearing DataSource first makes the grid reread the same list, because a List raises
            // no change events.
            _grid.DataSource = null;
            _grid.DataSource = _datas;
        }
    }
}
