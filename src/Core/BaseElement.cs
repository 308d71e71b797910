/*
 * Base for every XML element builder: a subclass supplies the element name, a map of attribute
 * values and a map of already-serialized child fragments, and by default GetElement assembles them
 * into a fresh XmlDocument holding that single element. Attribute names get a prefix and namespace
 * only when the subclass overrides GetAttributeNamespace and GetAttributeNamespaceURI. ToString
 * returns the element's markup, which is how a parent embeds a child: the parent's
 * RegisterElements stores the child's ToString text, and GetElement appends it as inner XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using XMLSpredGear.Templates;

namespace XMLSpredGear.Core
{
    public abstract class BaseElement
    {
        #region Fields

        #endregion Fields

        #region Constructors

        /// <summary>
        /// SetDefaults is called here, before any derived constructor body runs, so values a
        /// derived constructor assigns replace whatever SetDefaults set.
        /// </summary>
        public BaseElement(String strLocalName)
        {
            m_strlocalname = strLocalName;
            SetDefaults();
        }

        #endregion Constructors

        #region Properties

        private string m_strlocalname;
        protected virtual string LocalName
        {
            get { return m_strlocalname; }

        }

        #endregion Properties

        #region Methods

        protected XmlAttribute GenerateAttribute(XmlDocument xdock, string attrName)
        {
            XmlAttribute attribute;
            // For the prefix "ss" with the spreadsheet URI, a key "Width" becomes the attribute
            // ss:Width.
            if (String.IsNullOrEmpty(GetAttributeNamespace()))
                attribute = xdock.CreateAttribute(attrName);
            else
                attribute = xdock.CreateAttribute(GetAttributeNamespace(), attrName, GetAttributeNamespaceURI());
            return attribute;
        }

        public virtual XmlDocument GetElement()
        {
            XmlDocument xdock = new XmlDocument();
            XmlNode node = xdock.CreateNode(XmlNodeType.Element, LocalName, String.Empty);
            IDictionary<string, string> d_Elements = RegisterElements();
            IDictionary<string, string> d_Attributes = RegisterAttributes();
            if (d_Attributes.Count > 0)
            {
                for (int i = 0; i < d_Attributes.Count; i++)
                {
                    XmlAttribute attribute = GenerateAttribute(xdock, d_Attributes.Keys.ElementAt(i));
                    attribute.Value = d_Attributes[d_Attributes.Keys.ElementAt(i)];
                    node.Attributes.Append(attribute);  
                }
            }
            if (d_Elements.Count > 0)
            {
                for (int i = 0; i < d_Elements.Count; i++)
                {
                    // Each value is parsed as XML when InnerXml is set, so a fragment that is not
                    // well-formed throws XmlException; the dictionary keys themselves are never
                    // written.
                    node.InnerXml = node.InnerXml + d_Elements[d_Elements.Keys.ElementAt(i)];
                }
            }
            xdock.AppendChild(node);
            return xdock;
        }

        public override string ToString()
        {
            return GetElement().InnerXml;
        }

        internal string AddGenericElement(string elementName, string elementValue)
        {
            XMLSpredGear.Templates.GenericElement ge = new XMLSpredGear.Templates.GenericElement(elementName);
            IDictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add(elementName, elementValue);
            ge.Elements = dict;
            return ge.ToString();
        }

        internal virtual string GetAttributeNamespace()
        {
            return String.Empty;
        }

        internal virtual string GetAttributeNamespaceURI()
        {
            return String.Empty;
        }

        protected internal abstract IDictionary<string, string> RegisterElements();
        protected internal abstract IDictionary<string, string> RegisterAttributes();
        protected abstract void SetDefaults();

        #endregion Methods
    }
}
