/*
 * Builds the Excel-specific workbook settings element. Window height, width and top-left position
 * are optional, and each becomes a child element through AddGenericElement when set; the two
 * protection flags are plain bools, so they are written every time. The only attribute is the
 * default namespace declaration for the Excel URI, and the element name comes from the
 * constructor.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public partial class ExcelWorkbook : BaseElement
    {
        #region Fields

        /// <summary>
        /// A null window value leaves its child element out.
        /// </summary>
        private int? iWindowHeight;
        private int? iWindowWidth;
        private int? iWindowTopX;
        private int? iWindowTopY;
        private Boolean bProtectStructure;
        private Boolean bProtectWindow;

        public int? WindowHeight
        {
            get { return iWindowHeight; }
            set { iWindowHeight = value; }
        }

        public int? WindowWidth
        {
            get { return iWindowWidth; }
            set { iWindowWidth = value; }
        }

        public int? WindowTopX
        {
            get { return iWindowTopX; }
            set { iWindowTopX = value; }
        }

        public int? WindowTopY
        {
            get { return iWindowTopY; }
            set { iWindowTopY = value; }
        }

        public Boolean ProtectStructure
        {
            get { return bProtectStructure; }
            set { bProtectStructure = value; }
        }

        public Boolean ProtectWindow
        {
            get { return bProtectWindow; }
            set { bProtectWindow = value; }
        }

        #endregion Fields

        #region Constructors

        public ExcelWorkbook(String strname) : 
            base(strname) { }

        /// <summary>
        /// The int arguments become non-null values, so this constructor makes all four window
        /// elements appear.
        /// </summary>
        public ExcelWorkbook(String strname, Int32 windowheight, Int32 windowwidth, Int32 windowtopx, Int32 windowtopy, 
            Boolean protectstructure, Boolean protectwindow)
            : this(strname) 
        {
            WindowHeight = windowheight;
            WindowTopX = windowtopx;
            WindowTopY = windowtopy;
            WindowWidth = windowwidth;
            bProtectStructure = protectstructure;
            bProtectWindow = protectwindow;
        }
        #endregion Constructors
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            if (WindowHeight != null)
            {
                // For a WindowHeight of 600 the child holds the text "600"; the dictionary key
                // only keeps the entries distinct.
                dict.Add("WindowHeight", AddGenericElement("WindowHeight", WindowHeight.ToString()));
            }
            if (WindowWidth != null)
            {
                dict.Add("WindowWidth", AddGenericElement("WindowWidth", WindowWidth.ToString()));
            }
            if (WindowTopX != null)
            {
                dict.Add("WindowTopX", AddGenericElement("WindowTopX", WindowTopX.ToString()));
            }
            if (WindowTopY != null)
            {
                dict.Add("WindowTopY", AddGenericElement("WindowTopY", WindowTopY.ToString()));
            }

            // A bool compared with null is never equal, so both protection elements are always
            // written, with the bool.ToString text "True" or "False", not the 1 or 0 that the
            // ToByte flags use elsewhere.
            if (ProtectStructure != null)
            {
                dict.Add("ProtectStructure", AddGenericElement("ProtectStructure", ProtectStructure.ToString()));
            }
            if (ProtectWindow != null)
            {
                // The element written for ProtectWindow is named ProtectWindows.
                dict.Add("ProtectWindows", AddGenericElement("ProtectWindows", ProtectWindow.ToString()));
            }
            
            return dict;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            // This is created unprefixed because GetAttributeNamespace is not overridden here, so
            // the xmlns key acts as a default namespace declaration on this element.
            dict.Add("xmlns", "urn:schemas-microsoft-com:office:excel");
            return dict;
        }

        protected override void SetDefaults()
        {
        }
    }
}
