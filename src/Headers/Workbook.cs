/*
 * Builds the workbook root element. Document properties, Excel workbook settings, styles and one
 * worksheet are optional parts, each appended as its ToString markup when set. The attributes are
 * namespace declarations for the default namespace and for the o, x, dt, ss and html prefixes.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public partial class Workbook : BaseElement
    {
        private DocumentProperties dpDocumentProperties;
        public DocumentProperties DocumentProperties
        {
            get { return dpDocumentProperties; }
            set { dpDocumentProperties = value; }
        }

        private ExcelWorkbook ewExcelWorkbook;
        public ExcelWorkbook ExcelWorkbook
        {
            get { return ewExcelWorkbook; }
            set { ewExcelWorkbook = value; }
        }

        private Styles sStyles;
        public Styles Styles
        {
            get { return sStyles; }
            set { sStyles = value; }
        }

        private Worksheet wsWorksheet;
        public Worksheet Worksheet
        {
            get { return wsWorksheet; }
            set { wsWorksheet = value; }
        }

        /// <summary>
        /// The element name comes from the caller.
        /// </summary>
        public Workbook(string strlocalname)
            : base(strlocalname) { }

        /// <summary>
        /// Any part passed as null is left out of the output.
        /// </summary>
        public Workbook(string strlocalname, DocumentProperties documentProperties, ExcelWorkbook excelWorkbook, Styles styles, Worksheet worksheet) : this(strlocalname)
        {
            DocumentProperties = documentProperties;
            ExcelWorkbook = excelWorkbook;
            Styles = styles;
            Worksheet = worksheet;
        }

        #region Overriden Methods

        /// <summary>
        /// GetElement appends these fragments as inner XML, so each must be well-formed XML on its
        /// own; a part whose ToString returns an empty string adds nothing.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            if (this.DocumentProperties != null)
                dict.Add("DocumentProperties", DocumentProperties.ToString());
            if (this.ExcelWorkbook != null)
                dict.Add("ExcelWorkbook", ExcelWorkbook.ToString());
            if (this.Styles != null)
                dict.Add("Styles", Styles.ToString());
            // Only one worksheet is held, so a workbook built here has at most one Worksheet
            // child.
            if (this.Worksheet != null)
                dict.Add("Worksheet", Worksheet.ToString());
            return dict;

        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            // GetAttributeNamespace gives no prefix, so these keys are created unprefixed, and
            // the xmlns names make them namespace declarations, not plain attributes. The default
            // namespace and the ss prefix share one URI.
            dict.Add("xmlns", "urn:schemas-microsoft-com:office:spreadsheet");
            dict.Add("xmlns:o", "urn:schemas-microsoft-com:office:office");
            dict.Add("xmlns:x", "urn:schemas-microsoft-com:office:excel");
            dict.Add("xmlns:dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            dict.Add("xmlns:ss", "urn:schemas-microsoft-com:office:spreadsheet");
            dict.Add("xmlns:html", "http://www.w3.org/TR/REC-html40");
            return dict;
        }

        protected override void SetDefaults()
        {
        }

        #endregion Overriden Methods
    }
}
