/*
 * Builds one spreadsheet Column element. Every setting is optional and becomes an ss-prefixed
 * attribute only when set, and the element has no children. Flags are written as 1 or 0, index and
 * span as integer text, and the width with invariant culture.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Templates
{
    public class Column : BaseElement
    {

        #region Fields

        /// <summary>
        /// This starts empty, not null, so Caption is omitted until it is set; a null or empty
        /// caption is omitted as well.
        /// </summary>
        private string m_Caption = String.Empty;
        private bool? m_AutoFitWidth;
        private bool? m_Hidden;
        private ulong? m_Index;
        private ulong? m_Span;
        private string m_StyleID;
        private double? m_Width;
        #endregion Fields

        #region Constructors

        public Column(string strlocalname) : base(strlocalname) { }

        /// <summary>
        /// Every nullable setting receives a value here, so all attributes appear except Caption
        /// and StyleID when those are null or empty.
        /// </summary>
        public Column(string strlocalname, String caption, bool autoFitWidth, bool hidden, ulong index, ulong span, string styleID, double width)
            : this(strlocalname)
        {
            Caption = caption;
            AutoFitWidth = autoFitWidth;
            Hidden = hidden;
            Index = index;
            Span = span;
            StyleID = styleID;
            Width = width;
        }

        #endregion Constructors

        #region Properties

        public String Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        public Boolean? AutoFitWidth
        {
            get { return m_AutoFitWidth; }
            set { m_AutoFitWidth = value; }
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

        public Double? Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        #endregion Properties

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            if (!String.IsNullOrEmpty(Caption))
                dict.Add("Caption", Caption);
            // True gives "1" and false gives "0".
            if (AutoFitWidth != null)
                dict.Add("AutoFitWidth", AutoFitWidth.ToByte().ToString());
            if (Hidden != null)
                dict.Add("Hidden", Hidden.ToByte().ToString());
            // An Index of 3 is written as "3"; Span is written the same way.
            if (Index != null)
                dict.Add("Index", Index.ToString());
            if (Span != null)
                dict.Add("Span", Span.ToString());
            if (!String.IsNullOrEmpty(StyleID))
                dict.Add("StyleID", StyleID);
            // Invariant culture keeps a dot decimal: 12.5 is written as "12.5" even under a
            // culture that would write "12,5".
            if (Width != null)
                dict.Add("Width", Width.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return dict;
        }

        /// <summary>
        /// This is always empty, so the Column element carries attributes only.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            return dict;
        }

        protected override void SetDefaults()
        {
        }

        /// <summary>
        /// With this prefix and the URI below, Width becomes ss:Width, bound to the spreadsheet
        /// namespace.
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
