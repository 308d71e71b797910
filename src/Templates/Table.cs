/*
 * Builds a spreadsheet Table element. The layout settings are nullable, and each becomes an
 * ss-prefixed attribute only when set: default column width and row height, expanded column and
 * row counts, left and top cell, style ID, and the full-columns and full-rows flags. One Column
 * and one Row become its children, each taken from its ToString markup. The settings share their
 * names with TemplateAttribute, which holds them as plain values with defaults; here an unset
 * value is simply left out.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Templates
{
    public class Table : BaseElement
    {
        #region Fields

        private Double? dDefaultColumnWidth;
        private Double? dDefaultRowHeight;
        private UInt64? lExpandedColumnCount;
        private UInt64? lExpandedRowCount;
        private UInt64? lLeftCell;
        private String sStyleID;
        private UInt64? lTopCell;
        private Boolean? bFullColumns;
        private Boolean? bFullRows;
        /// <summary>
        /// Only one column and one row are held; assigning again replaces the earlier one.
        /// </summary>
        private Column cColumn;
        private Row rRow;

        public Double? DefaultColumnWidth
        {
            get { return dDefaultColumnWidth; }
            set { dDefaultColumnWidth = value; }
        }

        public Double? DefaultRowHeight
        {
            get { return dDefaultRowHeight; }
            set { dDefaultRowHeight = value; }
        }

        public UInt64? ExpandedColumnCount
        {
            get { return lExpandedColumnCount; }
            set { lExpandedColumnCount = value; }
        }

        public UInt64? ExpandedRowCount
        {
            get { return lExpandedRowCount; }
            set { lExpandedRowCount = value; }
        }

        public UInt64? LeftCell
        {
            get { return lLeftCell; }
            set { lLeftCell = value; }
        }

        public String StyleID
        {
            get { return sStyleID; }
            set { sStyleID = value; }
        }

        public UInt64? TopCell
        {
            get { return lTopCell; }
            set { lTopCell = value; }
        }

        public Boolean? FullColumns
        {
            get { return bFullColumns; }
            set { bFullColumns = value; }
        }

        public Boolean? FullRows
        {
            get { return bFullRows; }
            set { bFullRows = value; }
        }

        public Column Column
        {
            get { return cColumn; }
            set { cColumn = value; }
        }

        public Row Row
        {
            get { return rRow; }
            set { rRow = value; }
        }

        #endregion Fields

        #region Constructors

        /// <summary>
        /// With this constructor nothing is set, so the element has no attributes and no children.
        /// </summary>
        public Table(string strLocalname) : base(strLocalname) { }

        /// <summary>
        /// All scalar arguments become non-null values, so every attribute is written except
        /// StyleID when it is null or empty; a null column or row is still left out.
        /// </summary>
        public Table(string strLocalname, Double defaultColumnWidth, Double defaultRowHeight, UInt64 expandedColumnCount, UInt64 expandedRowCount,
            UInt64 leftCell, String styleID, UInt64 topCell, Boolean fullColumns, Boolean fullRows, Column column, Row row)
            : this(strLocalname)
        {
            DefaultColumnWidth = defaultColumnWidth;
            DefaultRowHeight = defaultRowHeight;
            ExpandedColumnCount = expandedColumnCount;
            ExpandedRowCount = expandedRowCount;
            LeftCell = leftCell;
            StyleID = styleID;
            TopCell = topCell;
            FullColumns = fullColumns;
            FullRows = fullRows;
            Column = column;
            Row = row;
        }

        #endregion Constructors
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            // Each fragment is parsed when GetElement appends it, so both must be well-formed XML.
            if (Column != null)
                dict.Add("Column", Column.ToString());
            if (Row != null)
                dict.Add("Row", Row.ToString());
            return dict;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            // Invariant culture keeps a dot decimal: 12.5 is written as "12.5", never "12,5", and
            // 48 is written as "48".
            if (DefaultColumnWidth != null)
                dict.Add("DefaultColumnWidth", DefaultColumnWidth.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (DefaultRowHeight != null)
                dict.Add("DefaultRowHeight", DefaultRowHeight.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // An unsigned count such as 10 is written as "10".
            if (ExpandedColumnCount != null)
                dict.Add("ExpandedColumnCount", ExpandedColumnCount.ToString());
            if (ExpandedRowCount != null)
                dict.Add("ExpandedRowCount", ExpandedRowCount.ToString());
            if (LeftCell != null)
                dict.Add("LeftCell", LeftCell.ToString());
            // Empty and null style IDs are both left out.
            if (!String.IsNullOrEmpty(StyleID))
                dict.Add("StyleID", StyleID);
            if (TopCell != null)
                dict.Add("TopCell", TopCell.ToString());
            // True gives "1" and false gives "0"; null has already been filtered out above.
            if (FullColumns != null)
                dict.Add("FullColumns", FullColumns.ToByte().ToString());
            if (FullRows != null)
                dict.Add("FullRows", FullRows.ToByte().ToString());
            return dict;
        }

        protected override void SetDefaults()
        {
        }

        /// <summary>
        /// The order of these two overrides does not matter, because GenerateAttribute asks for
        /// both, giving names like ss:DefaultColumnWidth.
        /// </summary>
        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }

        internal override string GetAttributeNamespace()
        {
            return "ss";
        }
    }
}
