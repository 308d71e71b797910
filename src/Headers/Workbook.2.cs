using XMLSpredGear.Core;
using System.Collections.Generic;

namespace XMLSpredGear.Headers
{
    /// <summary>
    /// Root element; each child part is rendered only when it has been set.
    /// </summary>
    public class Workbook : BaseElement
    {
        private DocumentProperties docprops;
        private ExcelWorkbook exceltemplate;
        private Styles m_styles;
        private Worksheet objworksheet;
        private string strmachinename;
        
        /// <summary>
        /// The local name becomes the root tag, and ExcelProcessor passes "Workbook" for it.
        /// </summary>
        public Workbook(string strLocalname)
            :base(strLocalname)
        {
        }        

        public DocumentProperties DocumentProperties
        {
            get
            {
                return this.docprops;
            }

            set
            {
                this.docprops = value;
            }
        }

        public ExcelWorkbook ExcelWorkbook
        {
            get
            {
                return exceltemplate;
            }

            set
            {
                exceltemplate = value;
            }
        }

        public Styles Styles
        {
            get
            {
                return m_styles;
            }

            set
            {
                m_styles = value;
            }
        }

        public string MachineName
        {
            get
            {
                return strmachinename;
            }

            set
            {
                strmachinename = value;
            }
        }

        public Worksheet Worksheet
        {
            get
            {
                return objworksheet;
            }

            set
            {
                objworksheet = value;
            }
        }

        /// <summary>
        /// Children are added in a fixed order: properties, workbook settings, styles, then
        /// worksheet.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();
            if (DocumentProperties != null)
                retVal.Add("DocumentProperties",DocumentProperties.ToString());
            if (ExcelWorkbook != null)
                retVal.Add("ExcelWorkbook",ExcelWorkbook.ToString());
            if (Styles != null)
                retVal.Add("Styles", Styles.ToString());
            if (Worksheet != null)
                retVal.Add("Worksheet", Worksheet.ToString());
            return retVal;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();
            return retVal;
        }

        protected override void SetDefaults()
        {            
        }
    
        
        //Namespace used by this element and its attributes.
        internal override string GetAttributeNamespace()
        {
            return string.Empty;
        }

        //The namespace of this element and its attributes.
        internal override string GetAttributeNamespaceURI()
        {
            return string.Empty;
        }        
    }    
}
