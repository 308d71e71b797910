/*
 * An attribute, repeatable on a class and not inherited, that carries a table's layout settings as
 * plain non-nullable values: default column width and row height, expanded column and row counts,
 * the top-left cell, a style ID and the full-columns and full-rows flags. Its property names match
 * those of Table, where the same settings are nullable and are written as ss-prefixed attributes
 * only when set.
 */
using System;

namespace XMLSpredGear.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class TemplateAttribute : Attribute
    {
        #region Fields

        /// <summary>
        /// These initial values, 48 and 12.5, never survive: an attribute can only be built through
        /// a constructor, and the only constructor assigns every field.
        /// </summary>
        private Double dDefaultColumnWidth = 48D;
        private Double dDefaultRowHeight = 12.5D;
        private UInt64 lExpandedColumnCount;
        private UInt64 lExpandedRowCount;
        private UInt64 lLeftCell = 1;
        private String sStyleID = "Default";
        private UInt64 lTopCell = 1;
        private Boolean bFullColumns;
        private Boolean bFullRows;

        public Double DefaultColumnWidth
        {
            get { return dDefaultColumnWidth; }
            set { dDefaultColumnWidth = value; }
        }

        public Double DefaultRowHeight
        {
            get { return dDefaultRowHeight; }
            set { dDefaultRowHeight = value; }
        }

        public UInt64 ExpandedColumnCount
        {
            get { return lExpandedColumnCount; }
            set { lExpandedColumnCount = value; }
        }

        public UInt64 ExpandedRowCount
        {
            get { return lExpandedRowCount; }
            set { lExpandedRowCount = value; }
        }

        public UInt64 LeftCell
        {
            get { return lLeftCell; }
            set { lLeftCell = value; }
        }

        public String StyleID
        {
            get { return sStyleID; }
            set { sStyleID = value; }
        }

        public UInt64 TopCell
        {
            get { return lTopCell; }
            set { lTopCell = value; }
        }

        public Boolean FullColumns
        {
            get { return bFullColumns; }
            set { bFullColumns = value; }
        }

        public Boolean FullRows
        {
            get { return bFullRows; }
            set { bFullRows = value; }
        }

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Attribute arguments must be compile-time constants, so all nine settings are passed
        /// positionally; named-property syntax in the attribute usage can then overwrite any of
        /// them after this body runs.
        /// </summary>
        public TemplateAttribute(Double defaultColumnWidth, Double defaultRowHeight, UInt64 expandedColumnCount, UInt64 expandedRowCount,
            UInt64 leftCell, String styleID, UInt64 topCell, Boolean fullColumns, Boolean fullRows)
        {
            dDefaultColumnWidth = defaultColumnWidth;
            dDefaultRowHeight = defaultRowHeight;
            lExpandedColumnCount = expandedColumnCount;
            lExpandedRowCount = expandedRowCount;
            lLeftCell = leftCell;
            sStyleID = styleID;
            lTopCell = topCell;
            bFullColumns = fullColumns;
            bFullRows = fullRows;
        }

        #endregion Constructors
    }
}
