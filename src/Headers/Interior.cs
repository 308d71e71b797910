/*
 * Interior element in the ss spreadsheet namespace whose settings are reported to BaseElement only
 * as attributes, with no child elements. Pattern is always reported by its InteriorPattern member
 * name. Color is reported only when it is non-empty. PatternColor is reported whenever it is not
 * null, so an empty string still yields an empty attribute.
 */
using System.Collections.Generic;
using System;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class Interior : BaseElement
    {
        private string m_Color;
        /// <summary>
        /// Defaults to None so that the Pattern attribute, which is always written, has a value
        /// even when no pattern is given.
        /// </summary>
        private InteriorPattern m_Pattern = InteriorPattern.None;
        private string m_PatternColor;
        
        public Interior()
            :base("Interior")
        {            
        }

        /// <summary>
        /// The arguments go through the property setters, so an instance built here is the same as
        /// one built empty and then filled in.
        /// </summary>
        public Interior(InteriorPattern interiorPattern, string color, string paternColor)
            :this()
        {
            this.Color = color;
            this.Pattern = interiorPattern;
            this.PatternColor = paternColor;
        }

        public string Color
        {
            get
            {
                return m_Color;
            }

            set
            {
                m_Color = value;
            }
        }

        public InteriorPattern Pattern
        {
            get
            {
                return m_Pattern;
            }

            set
            {
                m_Pattern = value;
            }
        }

        public string PatternColor
        {
            get
            {
                return m_PatternColor;
            }

            set
            {
                m_PatternColor = value;
            }
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();
                retVal.Add("Pattern", Enum.GetName(typeof(InteriorPattern), Pattern));
                if (!string.IsNullOrEmpty(Color))
                    retVal.Add("Color", Color);
                // This test is for null only, whereas Color is also skipped when empty.
                if (PatternColor != null)
                    retVal.Add("PatternColor", PatternColor);
            return retVal;
        }

        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();                        
            return retVal;
        }

        protected override void SetDefaults()
        {            
        }

        //Namespace used by this element and its attributes.
        internal override string GetAttributeNamespace()
        {
            return "ss";
        }

        //The namespace of this element and its attributes.
        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }
    }
}
