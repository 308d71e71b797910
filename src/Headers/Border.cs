/*
 * Writes one border edge as a "Border" element in the ss spreadsheet namespace. Position is always
 * written. Color, LineStyle and Weight are optional, and RegisterAttributes adds only those that
 * are set. RegisterElements always returns an empty dictionary, so a border never has children.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class Border : XMLSpredGear.Core.MultiElement<Border>
    {
        Position m_position;
        String m_Color;
        LineStyle? m_LineStyle;
        double? m_Weight;
        /// <summary>
        /// Sets only the position, which leaves Color, LineStyle and Weight null; those three
        /// attributes are then left out.
        /// </summary>
        public Border(Position position)
            : base("Border")
        {
            this.Position = position;
        }
        public Border(Position position, String color, LineStyle lineStyle, double weight)
            : this(position)
        {
            this.LineStyle = lineStyle;
            this.Color = color;
            this.Weight = weight;
        }
        public Position Position
        {
            get { return m_position; }
            set { m_position = value; }
        }
        public string Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
        public LineStyle? LineStyle
        {
            get { return m_LineStyle; }
            set { m_LineStyle = value; }
        }
        public double? Weight
        {
            get { return m_Weight; }
            set { m_Weight = value; }
        }
        protected internal override IDictionary<String, String> RegisterAttributes()
        {
            IDictionary<String, String> attributeCollection = new Dictionary<String, String>();
            // Position is written on every call. Enum.GetName returns null for a value that is not
            // a defined member, and that null would be stored as the attribute text.
            attributeCollection.Add("Position", Enum.GetName(typeof(Position), this.Position));
            // A null or empty colour is skipped rather than written as an empty attribute.
            if (!String.IsNullOrEmpty(Color)) attributeCollection.Add("Color", Color);
            // LineStyle is nullable, so this check is what keeps an unset style off the element.
            if (this.LineStyle!=null) attributeCollection.Add("LineStyle", Enum.GetName(typeof(LineStyle), this.LineStyle));
            // Weight takes a dot as decimal separator whatever the current culture, so 0.5 comes
            // out as "0.5".
            if (Weight!=null) attributeCollection.Add("Weight", Weight.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return attributeCollection;
        }
        protected internal override IDictionary<String, String> RegisterElements()
        {
            IDictionary<String, String> elementCollection = new Dictionary<String, String>();
            return elementCollection;
        }
        /// <summary>
        /// Has no defaults to apply; unset values simply stay null.
        /// </summary>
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
