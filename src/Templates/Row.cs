/*
 * Builds one spreadsheet Row element. Optional settings become ss-prefixed attributes when set,
 * and a single optional Cell is written as the only child, taken from its ToString markup. Flags
 * are written as 1 or 0, index and span as integer text, and the height with invariant culture.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Templates
{
    public class Row : BaseElement
    {
        #region Fields
        /// <summary>
        /// Unlike Column, Caption starts null here; it is written only when it has text.
        /// </summary>
        private string m_Caption;
        private bool? m_AutoFitHeight;
        private double? m_Height;
        private bool? m_Hidden;
        private ulong? m_Index;
        private ulong? m_Span;
        private string m_StyleID;
        /// <summary>
        /// There is one cell per row, so setting Cell again replaces the earlier one.
        /// </summary>
        private Cell m_cell;

        #endregion Fields

        #region Constructors

        public Row(string strlocalname) : base(strlocalname) { }

        /// <summary>
        /// All nullable settings get values, so every attribute appears except a null or empty
        /// Caption and a null StyleID; the cell is left out if it is null.
        /// </summary>
        public Row(string strlocalname, String caption, bool autoFitHeight, double height, bool hidden, ulong index, ulong span, string styleID, Cell cell)
            : this(strlocalname)
        {
            Caption = caption;
            AutoFitHeight = autoFitHeight;
            Height = height;
            Hidden = hidden;
            Index = index;
            Span = span;
            StyleID = styleID;
            Cell = cell;
        }

        #endregion Constructors

        #region Properties

        public Cell Cell
        {
            get { return m_cell; }
            set { m_cell = value; }
        }

        public String Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        public Boolean? AutoFitHeight
        {
            get { return m_AutoFitHeight; }
            set { m_AutoFitHeight = value; }
        }

        public Double? Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public Boolean? Hidden
        {
            get { return m_Hidden; }
            set { m_Hidden = value; }
        }

        public UInt64? Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }

        public UInt64? Span
        {
            get { return m_Span; }
            set { m_Span = value; }
        }

        public String StyleID
        {
            get { return m_StyleID; }
            set { m_StyleID = value; }
        }

        #endregion Properties

        #region Overriden Methods

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            if (!String.IsNullOrEmpty(Caption))
                dict.Add("Caption", Caption);
            if (AutoFitHeight != null)
                dict.Add("AutoFitHeight", AutoFitHeight.ToByte().ToString());
            // A height of 15.75 is written as "15.75" whatever the current culture.
            if (Height != null)
                dict.Add("Height", Height.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (Hidden != null)
                dict.Add("Hidden", Hidden.ToByte().ToString());
            if (Index != null)
                dict.Add("Index", Index.ToString());
            if (Span != null)
                dict.Add("Span", Span.ToString());
            // Only null is checked here, so an empty StyleID is written as an empty StyleID
            // attribute, while Column and Table leave it out.
            if (StyleID != null)
                dict.Add("StyleID", StyleID);
            return dict;
        }

        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            // The fragment is parsed when GetElement appends it, so it must be well-formed XML.
            if (Cell != null)
                dict.Add("Cell", Cell.ToString());
            return dict;
        }

        protected override void SetDefaults()
        {
        }

        #endregion Overriden Methods

        /// <summary>
        /// This gives attributes such as ss:Height in the spreadsheet namespace.
        /// </summary>
        internal override string GetAttributeNamespace()
        {
            return "ss";
        }

        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }
    }
}
