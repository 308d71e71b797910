/*
 * Describes one spreadsheet style with an ID, an optional name and optional parts: alignment,
 * borders, font, interior, number format and protection. It derives from MultiElement<Style>, so
 * its serialization goes through the list: GetElement writes the listed Style items, each as a
 * Style element with ss-prefixed ID and Name attributes and its parts as children. A Style's own
 * settings therefore reach output only when it is listed in another MultiElement<Style>, and a
 * Style with an empty list serializes to an empty string.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class Style : MultiElement<Style>
    {
        #region Fields

        private string sID;
        private string sName;
        private StyleAlignment sAlignment;
        private Borders bBorders;
        private Font fFont;
        private Interior iInterior;
        private NumberFormat nfNumberFormat;
        private Protection pProtection;

        public string ID
        {
            get { return sID; }
            set { sID = value; }
        }

        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        public StyleAlignment Alignment
        {
            get { return sAlignment; }
            set { sAlignment = value; }
        }

        public Borders Borders
        {
            get { return bBorders; }
            set { bBorders = value; }
        }

        public Font Font
        {
            get { return fFont; }
            set { fFont = value; }
        }

        public Interior Interior
        {
            get { return iInterior; }
            set { iInterior = value; }
        }

        public NumberFormat NumberFormat
        {
            get { return nfNumberFormat; }
            set { nfNumberFormat = value; }
        }

        public Protection Protection
        {
            get { return pProtection; }
            set { pProtection = value; }
        }

        #endregion Fields

        #region Constructors

        /// <summary>
        /// "Style" becomes the element name for every item this instance writes.
        /// </summary>
        public Style(String id)
            : base("Style")
        {
            sID = id;
        }

        /// <summary>
        /// Parts passed as null are simply left out of the output.
        /// </summary>
        public Style(StyleAlignment sAlignment, Borders Borders, Font font, Interior interior, NumberFormat numberFormat, Protection protection,
            String Id, String name)
            : this(Id)
        {
            this.sAlignment = sAlignment;
            bBorders = Borders;
            fFont = font;
            iInterior = interior;
            nfNumberFormat = numberFormat;
            pProtection = protection;
            sName = name;
        }

        #endregion Constructors

        #region Overridden Methods

        /// <summary>
        /// Each part that is set is stored as its ToString markup and appended as a child; a null
        /// part is skipped.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            if (Alignment != null)
                dict.Add("Alignment", Alignment.ToString());
            if (this.Borders != null)
                dict.Add("Borders", Borders.ToString());
            if (this.Font != null)
                dict.Add("Font", Font.ToString());
            if (this.Interior != null)
                dict.Add("Interior", Interior.ToString());
            if (this.NumberFormat != null)
                dict.Add("NumberFormat", NumberFormat.ToString());
            if (this.Protection != null)
                dict.Add("Protection", Protection.ToString());
            return dict;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            // ID is always written, even when empty; Name is written only when it has text.
            dict.Add("ID", ID);
            if (!String.IsNullOrEmpty(Name))
                dict.Add("Name", Name);
            return dict;
        }
        #endregion Overridden Methods

        /// <summary>
        /// These overrides set the prefix of the items' attributes, since MultiElement calls
        /// GenerateAttribute on the container, giving ss:ID and ss:Name.
        /// </summary>
        internal override string GetAttributeNamespace()
        {
            return "ss";
        }

        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }
    }
}
