/*
 * Wraps at most one Style as a child of a "Styles" element in the ss spreadsheet namespace, and
 * has no attributes. The style can be given to the constructor or set later. RegisterElements
 * stores its ToString() text under the key "Style".
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;
namespace XMLSpredGear.Headers
{
    public class Styles : XMLSpredGear.Core.BaseElement
    {
        /// <summary>
        /// Null until assigned; while it is null, Styles registers no child element at all.
        /// </summary>
        private Style sStyle;
        public Style Style
        {
            get { return sStyle; }
            set { sStyle = value; }
        }
        public Styles()
            : base("Styles")
        { }
        public Styles(Style style)
            : this()
        {
            this.sStyle = style;
        }
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> dictionaryElements = new Dictionary<string, string>();
            // The child is added only when a style is present, so an empty Styles element results
            // otherwise.
            if (Style != null) dictionaryElements.Add("Style", Style.ToString());
            return dictionaryElements;
        }
        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> dictionaryAttributes = new Dictionary<string, string>();
            return dictionaryAttributes;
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
