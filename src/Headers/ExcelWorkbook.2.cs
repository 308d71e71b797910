using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    /// <summary>
    /// Workbook-level window and protection settings, written as attributes in the excel namespace.
    /// </summary>
    public class ExcelWorkbook : BaseElement    
    {
        private int iswindowheight;
        private int isWindowWidth;
        private int xwindow;
        private int ywindow;
        private bool bprotectwindow;
        private bool bProtectStructure;
        
        public ExcelWorkbook()
            :base("ExcelWorkbook")
        {            
        }

        /// <summary>
        /// strLocalName is not used; the element name is always "ExcelWorkbook".
        /// </summary>
        public ExcelWorkbook(string strLocalName, int windowHeight, int windowWidth, int windowx, int windowy, bool bwindowProtection, bool bstructureProtection)
            :this()
        {
            this.bprotectwindow = bwindowProtection;
            this.bProtectStructure = bstructureProtection;
            this.iswindowheight = windowHeight;
            this.isWindowWidth = windowWidth;
            // Y and X are assigned in reverse order here, but each still lands in its own field.
            this.ywindow = windowy;
            this.xwindow = windowx;
        }

        public int WindowHeight
        {
            get
            {
                return iswindowheight;
            }

            set
            {
                iswindowheight = value;
            }
        }

        public int WindowWidth
        {
            get
            {
                return isWindowWidth;
            }

            set
            {
                isWindowWidth = value;
            }
        }

        public int XWindow
        {
            get
            {
                return xwindow;
            }

            set
            {
                xwindow = value;
            }
        }

        public int YWindow
        {
            get
            {
                return ywindow;
            }

            set
            {
                ywindow = value;
            }
        }

        public bool ProtectWindow
        {
            get
            {
                return bprotectwindow;
            }

            set
            {
                bprotectwindow = value;
            }
        }

        public bool ProtectStructure
        {
            get
            {
                return bProtectStructure;
            }

            set
            {
                bProtectStructure = value;
            }
        }

        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();            
            return retVal;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();
            // Every attribute is always written, so unset sizes and positions come out as 0.
            retVal.Add("WindowHeight", WindowHeight.ToString());
            retVal.Add("WindowWidth", WindowWidth.ToString());
            // XWindow and YWindow go out as WindowTopX and WindowTopY, the names the excel schema
            // uses.
            retVal.Add("WindowTopX", XWindow.ToString());
            retVal.Add("WindowTopY", YWindow.ToString());
            // Flags are written as bytes, for example true becomes "1" and false becomes "0".
            retVal.Add("ProtectWindows", ProtectWindow.ToByte().ToString());
            retVal.Add("ProtectStructure", ProtectStructure.ToByte().ToString());            
            return retVal;
        }

        protected override void SetDefaults()
        {            
        }

        //Namespace used by this element and its attributes.
        internal override string GetAttributeNamespace()
        {
            return "x";
        }

        //The namespace of this element and its attributes.
        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:excel";
        }
    }
}
