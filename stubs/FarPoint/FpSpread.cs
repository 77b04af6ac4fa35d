// Stand-in for FarPoint Spread for ASP.NET (commercial, not served here): the grid control and only
// the members that the page calls. One sheet, kept in ViewState between requests, rendered as an
// HTML table whose editable cells are form inputs; the posted cell values are taken back into the
// sheet on postback (and by SaveChanges). DataSource/DataBind fill the rows from a DataSet,
// DataTable or DataView. Widths, fonts and alignment are kept but not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FarPoint.Web.Spread.Model;

namespace FarPoint.Web.Spread
{
    public class FpSpread : WebControl, IPostBackDataHandler
    {
        private readonly SheetViewCollection sheets = new SheetViewCollection();
        private bool postedTaken;

        public FpSpread() : base(HtmlTextWriterTag.Table) { }

        public SheetViewCollection Sheets { get { return sheets; } }
        public SheetView ActiveSheetView { get { return sheets[0]; } }
        public SheetArea ColumnHeader { get { return sheets[0].ColumnHeader; } }
        public CommandBarInfo CommandBar { get; } = new CommandBarInfo();
        public object DataSource { get; set; }

        /// <summary>The sheet's column count as the page markup gives it.</summary>
        public int ColumnCount
        {
            get { return sheets[0].ColumnCount; }
            set { sheets[0].ColumnCount = value; }
        }

        /// <summary>
        /// Bound columns keep whatever header text they had in this stub, whereas FarPoint Spread
        /// by default heads them with the data column names.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            DataTable table = DataSource as DataTable;
            if (DataSource is DataSet && ((DataSet)DataSource).Tables.Count > 0) table = ((DataSet)DataSource).Tables[0];
            if (DataSource is DataView) table = ((DataView)DataSource).ToTable();
            if (table == null) return;
            SheetView sheet = sheets[0];
            sheet.RowCount = table.Rows.Count;
            sheet.ColumnCount = table.Columns.Count;
            for (int r = 0; r < table.Rows.Count; r++)
                for (int c = 0; c < table.Columns.Count; c++)
                    sheet.Cells[r, c].Text = Convert.ToString(table.Rows[r][c]);
        }

        /// <summary>Takes the cell values posted from the browser into the sheet, once a request.</summary>
        public void SaveChanges()
        {
            if (postedTaken || Page == null || !Page.IsPostBack) return;
            postedTaken = true;
            NameValueCollection form = Page.Request.Form;
            SheetView sheet = sheets[0];
            for (int r = 0; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    string posted = form[CellName(r, c)];
                    if (posted == null) continue;
                    if (sheet.CellTypeAt(r, c) is CheckBoxCellType)
                        sheet.Cells[r, c].Value = posted.EndsWith("1") ? "1" : "0";
                    else
                        sheet.Cells[r, c].Text = posted;
                }
        }

        private string CellName(int row, int column)
        {
            return UniqueID + "$" + row + "_" + column;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            SaveChanges();
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        /// <summary>
        /// This stub draws only the column header and the first PageSize rows, while FarPoint
        /// Spread also draws the row header and sheet corner when they are visible and gives pager
        /// links to the later rows.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            SheetView sheet = sheets[0];
            writer.Write("<tr>");
            for (int c = 0; c < sheet.ColumnCount; c++)
                if (sheet.Columns[c].Visible)
                    writer.Write("<th>" + HttpUtility.HtmlEncode(sheet.ColumnHeader.Cells[0, c].Text) + "</th>");
            writer.Write("</tr>");
            int shown = sheet.PageSize > 0 ? Math.Min(sheet.PageSize, sheet.RowCount) : sheet.RowCount;
            for (int r = 0; r < shown; r++)
            {
                writer.Write("<tr>");
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    if (!sheet.Columns[c].Visible) continue;
                    Cell cell = sheet.Cells[r, c];
                    string name = HttpUtility.HtmlAttributeEncode(CellName(r, c));
                    writer.Write("<td>");
                    if (cell.Locked || sheet.Columns[c].Locked)
                        writer.Write(HttpUtility.HtmlEncode(cell.Text));
                    else if (sheet.CellTypeAt(r, c) is CheckBoxCellType)
                        writer.Write("<input type=\"hidden\" name=\"" + name + "\" value=\"0\" /><input type=\"checkbox\" name=\"" + name + "\" value=\"1\"" + (Convert.ToString(cell.Value) == "1" ? " checked=\"checked\"" : "") + " />");
                    else
                        writer.Write("<input type=\"text\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode(cell.Text) + "\" />");
                    writer.Write("</td>");
                }
                writer.Write("</tr>");
            }
        }

        /// <summary>
        /// Only counts, PageSize, row header visibility, cell values, Locked flags, cell type
        /// kinds, header text and column visibility and locking survive a postback here. Widths,
        /// fonts, alignment and DoubleCellType limits are gone on the next request, unlike FarPoint
        /// Spread, which keeps its formatting across postbacks.
        /// </summary>
        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), sheets[0].SaveState());
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = savedState as Pair;
            if (pair == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(pair.First);
            sheets[0].LoadState((object[])pair.Second);
        }
    }

    public class CommandBarInfo
    {
        public bool Visible { get; set; } = true;
    }

    public class SheetViewCollection
    {
        private readonly SheetView sheet = new SheetView();
        /// <summary>
        /// Every index gives the same single sheet in this stub, unlike FarPoint Spread, whose
        /// collection keeps each sheet apart, so ActiveSheetView and the header properties always
        /// reach that one sheet.
        /// </summary>
        public SheetView this[int index] { get { return sheet; } }
    }

    public class StyleInfo
    {
        private readonly Style style = new Style();

        public StyleInfo() { }

        /// <summary>
        /// The copy takes only the font and horizontal alignment in this stub, unlike FarPoint
        /// Spread's StyleInfo copy, which takes every style setting.
        /// </summary>
        public StyleInfo(StyleInfo source)
        {
            style.Font.CopyFrom(source.Font);
            HorizontalAlign = source.HorizontalAlign;
        }

        public FontInfo Font { get { return style.Font; } }
        public HorizontalAlign HorizontalAlign { get; set; }
    }

    public abstract class BaseCellType { }

    /// <summary>
    /// The limits, format and message are only stored in this stub, while FarPoint Spread checks
    /// entered numbers against them.
    /// </summary>
    public class DoubleCellType : BaseCellType
    {
        public string ErrorMessage { get; set; }
        public string FormatString { get; set; }
        public double MaximumValue { get; set; }
        public double MinimumValue { get; set; }
    }

    public class CheckBoxCellType : BaseCellType
    {
        /// <summary>
        /// Ticking the box posts nothing back in this stub, unlike FarPoint Spread, which posts
        /// back at once when this is true; SheetView.AutoPostBack is likewise only stored.
        /// </summary>
        public bool AutoPostBack { get; set; }
    }

    public class Cell
    {
        private readonly Style style = new Style();
        private object value;

        public string Text { get { return Convert.ToString(value); } set { this.value = value; } }
        public object Value { get { return value; } set { this.value = value; } }
        public BaseCellType CellType { get; set; }
        public HorizontalAlign HorizontalAlign { get; set; }
        public FontInfo Font { get { return style.Font; } }
        public bool Locked { get; set; }
    }

    public class Column
    {
        public int Width { get; set; }
        public HorizontalAlign HorizontalAlign { get; set; }
        public BaseCellType CellType { get; set; }
        public bool Locked { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class CellCollection
    {
        private readonly DefaultSheetDataModel model;
        internal CellCollection(DefaultSheetDataModel model) { this.model = model; }
        public Cell this[int row, int column] { get { return model.GetCell(row, column); } }
    }

    public class ColumnCollection
    {
        private readonly Dictionary<int, Column> columns = new Dictionary<int, Column>();

        public Column this[int index]
        {
            get
            {
                Column column;
                if (!columns.TryGetValue(index, out column)) columns[index] = column = new Column();
                return column;
            }
        }
    }

    public class RowCollection
    {
        private readonly SheetView sheet;
        internal RowCollection(SheetView sheet) { this.sheet = sheet; }
        public int Count { get { return sheet.RowCount; } }
    }

    /// <summary>A header or corner of the sheet: its own cells and columns.</summary>
    public class SheetArea
    {
        internal readonly DefaultSheetDataModel Model = new DefaultSheetDataModel();

        public SheetArea() { Cells = new CellCollection(Model); }

        public CellCollection Cells { get; private set; }
        public ColumnCollection Columns { get; } = new ColumnCollection();
        public bool Visible { get; set; } = true;
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
    }

    public class SheetView
    {
        private readonly DefaultSheetDataModel model = new DefaultSheetDataModel();

        public SheetView()
        {
            Cells = new CellCollection(model);
            Rows = new RowCollection(this);
        }

        public CellCollection Cells { get; private set; }
        public ColumnCollection Columns { get; private set; } = new ColumnCollection();
        public RowCollection Rows { get; private set; }
        public SheetArea ColumnHeader { get; } = new SheetArea();
        public SheetArea RowHeader { get; } = new SheetArea();
        public SheetArea SheetCorner { get; } = new SheetArea();
        public StyleInfo DefaultStyle { get; } = new StyleInfo();
        public StyleInfo SheetCornerStyle { get; set; }
        public bool AllowTableCorner { get; set; }
        public bool AutoPostBack { get; set; }
        public int PageSize { get; set; } = 10;
        public int ColumnCount { get; set; }

        public int RowCount
        {
            get { return model.RowCount; }
            set { model.RowCount = value; }
        }

        internal BaseCellType CellTypeAt(int row, int column)
        {
            return Cells[row, column].CellType ?? Columns[column].CellType;
        }

        internal object[] SaveState()
        {
            int rows = RowCount, columns = ColumnCount;
            object[] cells = new object[rows * columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                {
                    Cell cell = Cells[r, c];
                    cells[r * columns + c] = new Triplet(Convert.ToString(cell.Value), cell.Locked, Kind(cell.CellType));
                }
            object[] columnStates = new object[columns];
            for (int c = 0; c < columns; c++)
                columnStates[c] = new object[] { ColumnHeader.Cells[0, c].Text, Columns[c].Visible, Columns[c].Locked, Kind(Columns[c].CellType) };
            return new object[] { rows, columns, PageSize, RowHeader.Visible, cells, columnStates };
        }

        internal void LoadState(object[] state)
        {
            RowCount = (int)state[0];
            ColumnCount = (int)state[1];
            PageSize = (int)state[2];
            RowHeader.Visible = (bool)state[3];
            object[] cells = (object[])state[4];
            for (int i = 0; i < cells.Length; i++)
            {
                Triplet saved = (Triplet)cells[i];
                Cell cell = Cells[i / ColumnCount, i % ColumnCount];
                cell.Value = saved.First;
                cell.Locked = (bool)saved.Second;
                cell.CellType = FromKind((string)saved.Third);
            }
            object[] columnStates = (object[])state[5];
            for (int c = 0; c < columnStates.Length; c++)
            {
                object[] saved = (object[])columnStates[c];
                ColumnHeader.Cells[0, c].Text = (string)saved[0];
                Columns[c].Visible = (bool)saved[1];
                Columns[c].Locked = (bool)saved[2];
                Columns[c].CellType = FromKind((string)saved[3]);
            }
        }

        private static string Kind(BaseCellType type)
        {
            return type is CheckBoxCellType ? "C" : type is DoubleCellType ? "D" : "";
        }

        private static BaseCellType FromKind(string kind)
        {
            return kind == "C" ? new CheckBoxCellType() : kind == "D" ? (BaseCellType)new DoubleCellType() : null;
        }
    }
}

namespace FarPoint.Web.Spread.Model
{
    /// <summary>The cells of a sheet or sheet area, by row and column.</summary>
    public class DefaultSheetDataModel
    {
        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        private int rowCount;

        public int RowCount
        {
            get { return rowCount; }
            set
            {
                // Rows cut off are dropped, so rows added again later start empty.
                foreach (long key in new List<long>(cells.Keys))
                    if (key >> 32 >= value) cells.Remove(key);
                rowCount = value;
            }
        }

        public Cell GetCell(int row, int column)
        {
            long key = ((long)row << 32) | (uint)column;
            Cell cell;
            if (!cells.TryGetValue(key, out cell)) cells[key] = cell = new Cell();
            return cell;
        }
    }
}
