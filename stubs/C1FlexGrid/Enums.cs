// Stand-in for ComponentOne's C1.Win.C1FlexGrid, written for TeldeVan: the enums, event
// argument types and hit-test result that the project's code names. Only the members src/
// uses exist (plus a few sibling enum values so the enums read naturally).
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Where text sits inside a cell.</summary>
    public enum TextAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom,
        CenterTop, CenterCenter, CenterBottom,
        RightTop, RightCenter, RightBottom,
        /// <summary>Numbers right, everything else left, vertically centred.</summary>
        GeneralCenter
    }

    /// <summary>Where an image sits inside a cell.</summary>
    public enum ImageAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom,
        CenterTop, CenterCenter, CenterBottom,
        RightTop, RightCenter, RightBottom,
        Stretch, Scale
    }

    public enum FocusRectEnum { None, Light, Heavy, Solid }

    public enum AllowSortingEnum { None, SingleColumn, MultiColumn }

    public enum AllowResizingEnum { None, Columns, Rows, Both }

    public enum AllowDraggingEnum { None, Columns, Rows, Both }

    /// <summary>How a click selects: a cell range, whole rows, or a row range.</summary>
    public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox }

    [Flags]
    public enum ScrollFlags
    {
        None = 0,
        /// <summary>Scroll bars stay visible even when everything fits.</summary>
        AlwaysVisible = 1,
        ShowScrollTips = 2
    }

    [Flags]
    public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }

    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, FixedCell }

    /// <summary>Row and column of a grid event.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        /// <summary>Set by a BeforeEdit handler to stop the edit.</summary>
        public bool Cancel { get; set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>A key typed into the cell editor, with the cell it edits.</summary>
    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);

    /// <summary>What lies under a point of the grid. Row and Column are -1 outside the cells.</summary>
    public class HitTestInfo
    {
        internal HitTestInfo(int row, int column, HitTestTypeEnum type, int x, int y)
        {
            Row = row; Column = column; Type = type; X = x; Y = y;
        }
        public int Row { get; }
        public int Column { get; }
        public HitTestTypeEnum Type { get; }
        public int X { get; }
        public int Y { get; }
    }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>Border drawn around the grid.</summary>
    public enum BorderStyleEnum { None, FixedSingle, Fixed3D, Light3D, XpThemes }
}
