/*
 * Serializes a list of items of one element type as a run of sibling elements. GetElement builds a
 * temporary Root element and, for each listed item in list order, adds one element named with this
 * collection's LocalName, filled from that item's RegisterAttributes and RegisterElements.
 * ToString returns the Root's inner XML, so the siblings come out without any wrapper. The
 * collection's own registrations are empty, so only its items produce output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace XMLSpredGear.Core
{
    /// <summary>
    /// Handler for Multiple elements
    /// </summary>
    public class MultiElement<T> : BaseElement
        where T: BaseElement
    {
        #region constructor
        public MultiElement(string strLocalName)
            : base(strLocalName) 
        {
            // The list is created after the base constructor has already called SetDefaults.
            listelement = new List<T>();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Add an element
        /// </summary>
        /// <param name="item">Item</param>
        public void Add(T item)
        {
            listelement.Add(item);
        }

        #endregion

        private IList<T> listelement;
        public T this[int i]
        {
            get { return listelement[i]; }
            // Setting inserts rather than replaces: with items [a, b], this[0] = c gives [c, a,
            // b]; an index above Count throws ArgumentOutOfRangeException.
            set { listelement.Insert(i, value); }
        }

        #region overriden Methods

        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            return dict;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            return dict;
        }

        #region override
        public override XmlDocument GetElement()
        {
            XmlDocument xdock = new XmlDocument();
            XmlNode node = xdock.CreateNode(XmlNodeType.Element, "Root", String.Empty);
            foreach (T obj in listelement)
            {
                // The item's own LocalName and namespace overrides are not used here: the element
                // name and, through GenerateAttribute on this collection, the attribute prefix
                // both come from the collection.
                XmlNode nsNode = xdock.CreateNode(XmlNodeType.Element, LocalName, String.Empty);
                IDictionary<string, string> d_Elements = obj.RegisterElements();
                IDictionary<string, string> d_Attributes = obj.RegisterAttributes();
                if (d_Attributes.Count > 0)
                {
                    for (int i = 0; i < d_Attributes.Count; i++)
                    {
                        XmlAttribute attribute = GenerateAttribute(xdock, d_Attributes.Keys.ElementAt(i));
                        attribute.Value = d_Attributes[d_Attributes.Keys.ElementAt(i)];
                        nsNode.Attributes.Append(attribute);
                    }
                }
                if (d_Elements.Count > 0)
                {
                    for (int i = 0; i < d_Elements.Count; i++)
                    {
                        nsNode.InnerXml = nsNode.InnerXml + d_Elements[d_Elements.Keys.ElementAt(i)];
                    }
                }
                node.InnerXml = node.InnerXml + nsNode.OuterXml;
            }
            xdock.AppendChild(node);
            return xdock;
        }

        public override string ToString()
        {
            // With an empty list the Root has no children, so this returns an empty string.
            XmlNode nde = GetElement().GetElementsByTagName("Root").OfType<XmlNode>().FirstOrDefault();
            if (nde != null)
            {
                return nde.InnerXml;
            }
            else
                return String.Empty;
        }
        #endregion
        #region Others
        protected override void SetDefaults()
        {
        }
        #endregion

        #endregion
    }
}
