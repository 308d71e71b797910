/*
 * Writes a comment element in the ss spreadsheet namespace with optional Author and ShowAlways
 * attributes and exactly one Data child. The local name comes from the caller. Data is required by
 * both constructors and rendered unconditionally. Author is written only when non-empty, and
 * ShowAlways only when set.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Templates
{
    public class Comment : BaseElement
    {
        private String sAuthor;
        private bool? bShowAlways;
        private Data dData;
        /// <summary>
        /// Leaves Author and ShowAlways unset, so neither attribute is written.
        /// </summary>
        public Comment(String strlocalname, Data data)
            : base(strlocalname)
        {
            this.dData = data;
        }
        public Comment(String strlocalname, String author, bool showAlways, Data data)
            : this(strlocalname, data)
        {
            this.sAuthor = author;
            this.bShowAlways = showAlways;
        }
        public string Author
        {
            get { return sAuthor; }
            set { sAuthor = value; }
        }
        public bool? ShowAlways
        {
            get { return bShowAlways; }
            set { bShowAlways = value; }
        }
        public Data Data
        {
            get { return dData; }
            set { dData = value; }
        }
        protected internal override IDictionary<String, String> RegisterElements()
        {
            IDictionary<String, String> elements = new Dictionary<String, String>();
            // Calls Data.ToString() with no null check, so a comment whose Data is null throws
            // NullReferenceException here.
            elements.Add("Data", this.Data.ToString());
            return elements;
        }
        protected internal override IDictionary<String, String> RegisterAttributes()
        {
            IDictionary<String, String> attributes = new Dictionary<String, String>();
            if (!String.IsNullOrEmpty(this.Author)) attributes.Add("Author", this.Author);
            // Written only when set, as the ToString of the flag's ToByte result.
            if (this.ShowAlways!=null) attributes.Add("ShowAlways", this.ShowAlways.ToByte().ToString());
            return attributes;
        }
        protected override void SetDefaults()
        {
        }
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
