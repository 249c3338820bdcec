// Stand-in for ComponentOne's C1.Win.C1FlexGrid, written for TeldeVan: rows, columns and
// their collections (grid.Rows, grid.Cols). Rows hold the cell values; row 0 of the fixed
// rows shows each column's Caption.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>One grid row: its cell values, height and visibility.</summary>
    public class Row
    {
        internal readonly Dictionary<Column, object> Cells = new Dictionary<Column, object>();
        private int _height = -1;
        private bool _visible = true;

        internal Row(C1FlexGrid grid) { Grid = grid; }

        public C1FlexGrid Grid { get; internal set; }

        /// <summary>Position in grid.Rows, or -1 once removed.</summary>
        public int Index => Grid == null ? -1 : Grid.Rows.IndexOf(this);

        /// <summary>Height in pixels; -1 means the grid's default row height.</summary>
        public int Height { get => _height; set { _height = value; Grid?.LayoutChanged(); } }

        public int HeightDisplay => Grid == null ? _height : Grid.GetRowHeight(this);

        public bool Visible { get => _visible; set { _visible = value; Grid?.LayoutChanged(); } }

        /// <summary>The bound item (DataRow or list item) this row shows, when the grid is bound.</summary>
        public object DataSource { get; internal set; }

        public object this[int col]
        {
            get => Grid.GetData(Index, col);
            set => Grid.SetData(Index, col, value);
        }

        public object this[string colName]
        {
            get => Grid.GetData(Index, colName);
            set => Grid.SetData(Index, colName, value);
        }
    }

    /// <summary>One grid column: name, caption, width, format, type, alignment, editability.</summary>
    public class Column
    {
        private string _caption;
        private int _width = -1;
        private bool _visible = true;
        private string _format;
        private Type _dataType;
        private bool _allowEditing = true;
        private string _comboList;
        private TextAlignEnum _textAlign = TextAlignEnum.GeneralCenter;
        private TextAlignEnum _textAlignFixed = TextAlignEnum.GeneralCenter;
        private ImageAlignEnum _imageAlign = ImageAlignEnum.CenterCenter;
        private CellStyle _style;

        internal Column(C1FlexGrid grid) { Grid = grid; }

        public C1FlexGrid Grid { get; internal set; }

        public int Index => Grid == null ? -1 : Grid.Cols.IndexOf(this);

        /// <summary>Key for Cols["name"], GetData(row, "name") and row["name"].</summary>
        public string Name { get; set; }

        /// <summary>Header text; it is the value of the first fixed row in this column.</summary>
        public string Caption { get => _caption; set { _caption = value; Changed(); } }

        /// <summary>Width in pixels; -1 means the grid's default column width.</summary>
        public int Width { get => _width; set { _width = value; Grid?.LayoutChanged(); } }

        public int WidthDisplay => Grid == null ? _width : Grid.GetColWidth(Index);

        public bool Visible { get => _visible; set { _visible = value; Grid?.LayoutChanged(); } }

        /// <summary>.NET format string applied to IFormattable values when they are shown.</summary>
        public string Format { get => _format; set { _format = value; Changed(); } }

        /// <summary>Values set into this column are converted to this type where possible;
        /// bool shows a check box, Image shows the picture.</summary>
        public Type DataType { get => _dataType; set { _dataType = value; Changed(); } }

        public bool AllowEditing { get => _allowEditing; set => _allowEditing = value; }

        /// <summary>Choices of the cell editor, separated by "|": the cell is edited in a drop-down
        /// list; a leading "|" lets other text be typed too. Null or empty: a plain text box.</summary>
        public string ComboList { get => _comboList; set => _comboList = value; }

        public TextAlignEnum TextAlign { get => _textAlign; set { _textAlign = value; Changed(); } }

        public TextAlignEnum TextAlignFixed { get => _textAlignFixed; set { _textAlignFixed = value; Changed(); } }

        public ImageAlignEnum ImageAlign { get => _imageAlign; set { _imageAlign = value; Changed(); } }

        /// <summary>This column's own style (word wrap, colours); created on first use.</summary>
        public CellStyle Style
        {
            get
            {
                if (_style == null) _style = new CellStyle("Col" + Index, Grid?.Styles);
                return _style;
            }
            set { _style = value; Changed(); }
        }

        internal CellStyle StyleOrNull => _style;

        /// <summary>Name of the bound data field, when the grid is bound.</summary>
        internal string BoundField { get; set; }

        private void Changed() { Grid?.Invalidate(); }
    }

    /// <summary>grid.Rows: the rows, of which the first Fixed ones are header rows.</summary>
    public class RowCollection : IEnumerable<Row>
    {
        private readonly C1FlexGrid _grid;
        internal readonly List<Row> List = new List<Row>();
        private int _fixed = 1;
        private int _minSize, _maxSize, _defaultSize = -1;

        internal RowCollection(C1FlexGrid grid) { _grid = grid; }

        public int Count
        {
            get => List.Count;
            set
            {
                if (value < 0) value = 0;
                while (List.Count < value) List.Add(new Row(_grid));
                while (List.Count > value) Detach(List.Count - 1);
                if (_fixed > List.Count) _fixed = List.Count;
                _grid.RowsChanged();
            }
        }

        /// <summary>Number of header rows at the top.</summary>
        public int Fixed
        {
            get => _fixed;
            set
            {
                if (value < 0) value = 0;
                _fixed = value;
                while (List.Count < value) List.Add(new Row(_grid));
                _grid.RowsChanged();
            }
        }

        /// <summary>Smallest default row height in pixels (0: none).</summary>
        public int MinSize { get => _minSize; set { _minSize = value; _grid.LayoutChanged(); } }

        /// <summary>Largest default row height in pixels (0: none).</summary>
        public int MaxSize { get => _maxSize; set { _maxSize = value; _grid.LayoutChanged(); } }

        /// <summary>Default row height; -1 sizes rows from the font.</summary>
        public int DefaultSize { get => _defaultSize; set { _defaultSize = value; _grid.LayoutChanged(); } }

        public Row this[int index] => List[index];

        public int IndexOf(Row row) => List.IndexOf(row);

        /// <summary>Adds an empty row at the end.</summary>
        public Row Add()
        {
            var r = new Row(_grid);
            List.Add(r);
            _grid.RowsChanged();
            return r;
        }

        public Row Insert(int index)
        {
            var r = new Row(_grid);
            List.Insert(index, r);
            _grid.RowsChanged();
            return r;
        }

        public void Remove(int index)
        {
            if (index < 0 || index >= List.Count) throw new ArgumentOutOfRangeException(nameof(index));
            Detach(index);
            if (_fixed > List.Count) _fixed = List.Count;
            _grid.RowsChanged();
        }

        public void Remove(Row row)
        {
            int i = List.IndexOf(row);
            if (i >= 0) Remove(i);
        }

        private void Detach(int index)
        {
            var r = List[index];
            List.RemoveAt(index);
            r.Grid = null;
        }

        internal void Sort(int start, Comparison<Row> cmp)
        {
            if (start >= List.Count) return;
            var part = List.GetRange(start, List.Count - start);
            // stable: keep the original order of equal rows
            var keyed = new List<KeyValuePair<int, Row>>();
            for (int i = 0; i < part.Count; i++) keyed.Add(new KeyValuePair<int, Row>(i, part[i]));
            keyed.Sort((a, b) => { int c = cmp(a.Value, b.Value); return c != 0 ? c : a.Key.CompareTo(b.Key); });
            for (int i = 0; i < keyed.Count; i++) List[start + i] = keyed[i].Value;
        }

        public IEnumerator<Row> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>grid.Cols: the columns, of which the first Fixed ones are header columns.</summary>
    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly C1FlexGrid _grid;
        internal readonly List<Column> List = new List<Column>();
        private int _fixed = 1;
        private int _defaultSize = 100;

        internal ColumnCollection(C1FlexGrid grid) { _grid = grid; }

        public int Count
        {
            get => List.Count;
            set
            {
                if (value < 0) value = 0;
                while (List.Count < value) List.Add(new Column(_grid));
                while (List.Count > value) Detach(List.Count - 1);
                if (_fixed > List.Count) _fixed = List.Count;
                _grid.ColsChanged();
            }
        }

        /// <summary>Number of header columns at the left.</summary>
        public int Fixed
        {
            get => _fixed;
            set
            {
                if (value < 0) value = 0;
                _fixed = value;
                while (List.Count < value) List.Add(new Column(_grid));
                _grid.ColsChanged();
            }
        }

        /// <summary>Default column width in pixels.</summary>
        public int DefaultSize { get => _defaultSize; set { _defaultSize = value; _grid.LayoutChanged(); } }

        public Column this[int index] => List[index];

        /// <summary>The column with this Name (case-insensitive), or null.</summary>
        public Column this[string name]
        {
            get
            {
                if (name == null) return null;
                foreach (var c in List) if (string.Equals(c.Name, name, StringComparison.Ordinal)) return c;
                foreach (var c in List) if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public int IndexOf(Column col) => List.IndexOf(col);

        public int IndexOf(string name) { var c = this[name]; return c == null ? -1 : List.IndexOf(c); }

        public bool Contains(string name) => this[name] != null;

        public Column Add()
        {
            var c = new Column(_grid);
            List.Add(c);
            _grid.ColsChanged();
            return c;
        }

        /// <summary>Adds <paramref name="count"/> empty columns at the end.</summary>
        public void Add(int count)
        {
            for (int i = 0; i < count; i++) List.Add(new Column(_grid));
            _grid.ColsChanged();
        }

        public Column Insert(int index)
        {
            var c = new Column(_grid);
            List.Insert(index, c);
            _grid.ColsChanged();
            return c;
        }

        public void Remove(int index)
        {
            if (index < 0 || index >= List.Count) throw new ArgumentOutOfRangeException(nameof(index));
            Detach(index);
            if (_fixed > List.Count) _fixed = List.Count;
            _grid.ColsChanged();
        }

        public void Remove(Column col)
        {
            int i = List.IndexOf(col);
            if (i >= 0) Remove(i);
        }

        internal void Detach(int index)
        {
            var c = List[index];
            List.RemoveAt(index);
            foreach (var r in _grid.Rows.List) r.Cells.Remove(c);
            c.Grid = null;
        }

        internal Column NewDetached() => new Column(_grid);

        public IEnumerator<Column> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }
}
