/*
 * Writes an "Alignment" element in the ss spreadsheet namespace from alignment settings.
 * Horizontal, ReadingOrder and Vertical are non-nullable enums, so their null checks always pass
 * and all three are always written, starting from each enum's zero value. Indent, Rotate,
 * ShrinkToFit, VerticalText and WrapText are nullable and written only once set. For example, new
 * StyleAlignment { WrapText = true } yields Horizontal, ReadingOrder, Vertical and WrapText, and
 * nothing else. RegisterElements always returns an empty dictionary.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class StyleAlignment : XMLSpredGear.Core.BaseElement
    {
        /// <summary>
        /// Unset enum fields hold their type's zero value. Enum.GetName then returns that member's
        /// name, or null if no member has value zero.
        /// </summary>
        private HorizontalAlignment hAlignmentHorizontal;
        private ulong? lIndent = null;
        private ReadingOrder roTextReadingOrder;
        private double? dRotate = null;
        private bool? bShrinkToFit = null;
        private VerticalAlignment vAlignmentVertical;
        private bool? bVerticalText = null;
        private bool? bWrapText = null;
        public StyleAlignment()
            : base("Alignment")
        { }
        /// <summary>
        /// Sets every field, so all eight attributes are written. Indent, rotation and the three
        /// flags become non-null even when passed as 0 or false.
        /// </summary>
        public StyleAlignment(HorizontalAlignment halignment, ulong lindent, ReadingOrder readingOrder, double drotate,
            bool bshrinkTofit, VerticalAlignment valignment, bool verticaltext, bool wraptext)
            : this()
        {
            this.hAlignmentHorizontal = halignment;
            this.lIndent = lindent;
            this.roTextReadingOrder = readingOrder;
            this.dRotate = drotate;
            this.bShrinkToFit = bshrinkTofit;
            this.vAlignmentVertical = valignment;
            this.bVerticalText = verticaltext;
            this.bWrapText = wraptext;
        }
        public HorizontalAlignment AlignmentHorizontal
        {
            get { return hAlignmentHorizontal; }
            set { hAlignmentHorizontal = value; }
        }
        public ulong? Indent
        {
            get { return lIndent; }
            set { lIndent = value; }
        }
        public ReadingOrder TextReadingOrder
        {
            get { return roTextReadingOrder; }
            set { roTextReadingOrder = value; }
        }
        public double? Rotate
        {
            get { return dRotate; }
            set { dRotate = value; }
        }
        public bool? ShrinkToFit
        {
            get { return bShrinkToFit; }
            set { bShrinkToFit = value; }
        }
        public VerticalAlignment AlignmentVertical
        {
            get { return vAlignmentVertical; }
            set { vAlignmentVertical = value; }
        }
        public bool? VerticalText
        {
            get { return bVerticalText; }
            set { bVerticalText = value; }
        }
        public bool? WrapText
        {
            get { return bWrapText; }
            set { bWrapText = value; }
        }
        protected internal override IDictionary<String, String> RegisterElements()
        {
            IDictionary<String, String> attributeCollection = new Dictionary<String, String>();
            return attributeCollection;
        }
        protected internal override IDictionary<String, String> RegisterAttributes()
        {
            IDictionary<String, String> attributeCollection = new Dictionary<String, String>();
            // Never false for a non-nullable enum, so Horizontal is always added.
            if (this.AlignmentHorizontal != null) attributeCollection.Add("Horizontal", Enum.GetName(typeof(HorizontalAlignment), this.AlignmentHorizontal));
            // Indent and Rotate are written only when set; Rotate's text takes a dot as decimal
            // separator, whatever the current culture.
            if (this.Indent != null) attributeCollection.Add("Indent", this.Indent.ToString());
            // ReadingOrder and Vertical follow the same rule as Horizontal: the null test cannot
            // fail, so both attributes are always present.
            if (TextReadingOrder != null) attributeCollection.Add("ReadingOrder", Enum.GetName(typeof(ReadingOrder), this.TextReadingOrder));
            if (Rotate != null) attributeCollection.Add("Rotate", this.Rotate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // The three flags are written as the ToString of their ToByte result, and only when
            // they hold a value.
            if (this.ShrinkToFit != null) attributeCollection.Add("ShrinkToFit", ShrinkToFit.ToByte().ToString());
            if (AlignmentVertical != null) attributeCollection.Add("Vertical", Enum.GetName(typeof(VerticalAlignment), this.AlignmentVertical));
            if (this.VerticalText != null) attributeCollection.Add("VerticalText", VerticalText.ToByte().ToString());
            if (WrapText != null) attributeCollection.Add("WrapText", WrapText.ToByte().ToString());
            return attributeCollection;
        }
        /// <summary>
        /// Left empty; unset nullable values stay null, and those attributes are omitted.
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
