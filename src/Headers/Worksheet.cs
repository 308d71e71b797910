/*
 * Writes a worksheet element whose local name comes from the caller, in the ss spreadsheet
 * namespace. Name is always written. Protected and RightToLeft are nullable flags written only
 * when set, and the four-argument constructor sets both. RegisterElements returns an empty
 * dictionary, and SetDefaults changes nothing.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class Worksheet : BaseElement
    {
        private String sName;
        private bool? bProtected;
        private bool? bRightToLeft;
        /// <summary>
        /// Leaves Protected and RightToLeft null, so only the Name attribute appears.
        /// </summary>
        public Worksheet(String strlocalname, String name)
            : base(strlocalname)
        {
            sName = name;
        }
        public Worksheet(String strlocalname, String name, bool bprotected, bool righttoLeft)
            : this(strlocalname, name)
        {
            bProtected = bprotected;
            bRightToLeft = righttoLeft;
        }
        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }
        public bool? Protected
        {
            get { return bProtected; }
            set { bProtected = value; }
        }
        public bool? RightToLeft
        {
            get { return bRightToLeft; }
            set { bRightToLeft = value; }
        }
        protected internal override IDictionary<String, String> RegisterElements()
        {
            IDictionary<String, String> elements = new Dictionary<String, String>();
            return elements;
        }
        protected internal override IDictionary<String, String> RegisterAttributes()
        {
            IDictionary<String, String> dicattrib = new Dictionary<String, String>();
            // Added without a check, so a null or empty name still produces a Name entry.
            // Dictionary accepts a null value here.
            dicattrib.Add("Name", this.Name);
            // Protected and RightToLeft go through ToByte and ToString only when they hold a
            // value.
            if (Protected != null) dicattrib.Add("Protected", Protected.ToByte().ToString());
            if (RightToLeft != null) dicattrib.Add("RightToLeft", RightToLeft.ToByte().ToString());
            return dicattrib;
        }
        protected override void SetDefaults()
        { }
        internal override String GetAttributeNamespace()
        {
            return "ss";
        }
        internal override String GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }
    }
}
