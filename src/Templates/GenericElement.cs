/*
 * A free-form element whose attributes and child elements are plain string dictionaries, supplied
 * by the caller or created on first access. The register methods return those dictionaries
 * themselves rather than copies. Entries added through Attributes or Elements are therefore what
 * gets registered, and a null assigned to either property is replaced by a fresh empty dictionary
 * on the next read.
 */
using System.Collections.Generic;

namespace XMLSpredGear.Templates
{
    public class GenericElement : XMLSpredGear.Core.BaseElement
    {
        private IDictionary<string, string> dicattribute = null;
        private IDictionary<string, string> dicelements = null;

        public IDictionary<string, string> Elements
        {
            // Lazily creates and keeps an empty dictionary, so the getter never returns null.
            // Attributes works the same way.
            get { return dicelements == null ? dicelements = new Dictionary<string, string>() : dicelements; }
            set { dicelements = value; }
        }

        public IDictionary<string, string> Attributes
        {
            get { return dicattribute == null ? dicattribute = new Dictionary<string, string>() : dicattribute; }
            set { dicattribute = value; }
        }

        public GenericElement(string strLocalName)
            : base(strLocalName)
        { }

        /// <summary>
        /// Stores the given dictionaries by reference; passing null for either one just defers
        /// creation to the getter.
        /// </summary>
        public GenericElement(string strLocalName, IDictionary<string, string> attributeCollection, IDictionary<string, string> elementCollection)
            : this(strLocalName)
        {
            dicattribute = attributeCollection;
            dicelements = elementCollection;
        }

        /// <summary>
        /// Returns the live dictionary, so a caller editing it afterwards changes what this element
        /// reports.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            return Elements;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            return Attributes;
        }

        protected override void SetDefaults()
        {
            
        }
    }
}
