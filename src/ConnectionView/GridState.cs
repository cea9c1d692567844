using System.Collections.Generic;

namespace ConnectionView
{
    /// <summary>
    /// Scroll position and expanded items of the grid for one connection.
    /// </summary>
    public class GridState
    {
        public int Id;
        public int ScrollPos;
        private List<string> _expanded = new List<string>();

        public GridState(int id)
        {
            Id = id;
        }

        public void AddExpanded(string name)
        {
            if (!_expanded.Contains(name))
                _expanded.Add(name);
        }

        public bool IsExpanded(string name)
        {
            return _expanded.Contains(name);
        }
    }
}
