/*
 * Writes a "NumberFormat" element in the ss spreadsheet namespace. Its only content is an optional
 * Format attribute carrying the format text, and it never has child elements.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class NumberFormat : XMLSpredGear.Core.BaseElement
    {
        string m_Format;
        /// <summary>
        /// Leaves Format null, so no Format attribute is written.
        /// </summary>
        public NumberFormat()
            : base("NumberFormat")
        { }
        /// <summary>
        /// Sets Format through the property; passing null leaves the attribute out.
        /// </summary>
        public NumberFormat(string format)
            : this()
        {
            this.Format = format;
        }
        public string Format
        {
            get { return m_Format; }
            set { m_Format = value; }
        }
        protected internal override IDictionary<String, String> RegisterAttributes()
        {
            IDictionary<string, string> attributeCollection = new Dictionary<String, String>();
            // Format is written whenever it is set, so an empty string gives an empty attribute.
            if (Format != null) attributeCollection.Add("Format", Format);
            return attributeCollection;
        }
        /// <summary>
        /// Always returns an empty dictionary, since a number format has no child elements.
        /// </summary>
        protected internal override IDictionary<String, String> RegisterElements()
        {
            IDictionary<String, String> elementCollection = new Dictionary<String, String>();
            return elementCollection;
        }
        internal override string GetAttributeNamespace()
        {
            return "ss";
        }
        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }
        /// <summary>
        /// Nothing to default; an unset Format just stays null.
        /// </summary>
        protected override void SetDefaults()
        {

        }
    }
}
