/*
 * Builds a "Font" element in the ss spreadsheet namespace from a set of flags and text values. The
 * attributes are Bold, Italic, Outline, Shadow, StrikeThrough and Underline. Color and FontName
 * are written only when non-empty; Size and CharSet only when set. The parameterless constructor
 * starts from field initialisers: colour text from System.Drawing.Color, font "Arial",
 * UnderLine.None, VerticalAlign.None, Family.Automatic, and null flags and size. SetDefaults then
 * overwrites only Bold, Color, FontName, Italic and OutLine. RegisterElements always returns an
 * empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class Font : BaseElement
    {
        private bool? bBold;
        /// <summary>
        /// System.Drawing.Color.Black.ToString() yields "Color [Black]". That text is what
        /// RegisterAttributes writes unless Color is reassigned, for example to "Black" by
        /// SetDefaults.
        /// </summary>
        private string sColor = System.Drawing.Color.Black.ToString();
        private string sFontName = "Arial";
        private bool? bItalic;
        private bool? bOutLine;
        private bool? bShadow;
        private double? dSize;
        private bool? bStrikeThrough;
        private UnderLine uUnderLine = UnderLine.None;
        private VerticalAlign vVerticalAlign = VerticalAlign.None;
        private ulong? lCharSet;
        private Family fFamily = Family.Automatic;

        public Font()
            : base("Font")
        { }
        /// <summary>
        /// Assigns every field. All nullable flags, Size and CharSet end up non-null, so each of
        /// their attributes is written.
        /// </summary>
        public Font(bool Bold, String Color, String FontName, bool Italic, bool Outline, bool Shadow, double Size,
            bool StrikeThrough, UnderLine Underline, VerticalAlign VerticalAlign, ulong Charset, Family Family)
            : this()
        {
            this.bBold = Bold;
            this.sColor = Color;
            this.sFontName = FontName;
            this.bItalic = Italic;
            this.bOutLine = Outline;
            this.bShadow = Shadow;
            this.dSize = Size;
            this.bStrikeThrough = StrikeThrough;
            this.uUnderLine = Underline;
            this.vVerticalAlign = VerticalAlign;
            this.lCharSet = Charset;
            this.fFamily = Family;
        }
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> dicelements = new Dictionary<string, string>();
            return dicelements;
        }
        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> dicattrib = new Dictionary<string, string>();
            // Unlike StyleAlignment, Font adds the boolean attributes without a null check. A null
            // flag is passed straight to ToByte.
            dicattrib.Add("Bold", Bold.ToByte().ToString());
            if (!string.IsNullOrEmpty(this.Color)) dicattrib.Add("Color", this.Color);
            if (!string.IsNullOrEmpty(this.FontName)) dicattrib.Add("FontName", this.FontName);
            dicattrib.Add("Italic", Italic.ToByte().ToString());
            dicattrib.Add("Outline", OutLine.ToByte().ToString());
            dicattrib.Add("Shadow", Shadow.ToByte().ToString());
            // Size is written only when set, with a dot as decimal separator whatever the current
            // culture, so 10.5 comes out as "10.5".
            if (this.Size.HasValue) dicattrib.Add("Size", this.Size.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            dicattrib.Add("StrikeThrough", StrikeThrough.ToByte().ToString());
            // Underline is a non-nullable enum, so it is always written, as "None" by default.
            dicattrib.Add("Underline", Enum.GetName(typeof(UnderLine), this.UnderLine));

            // VerticalAlign and Family are non-nullable enums, so these checks always pass. Both
            // attributes are written, as "None" and "Automatic" unless changed.
            if (this.VerticalAlign != null) dicattrib.Add("VerticalAlign", Enum.GetName(typeof(VerticalAlign), this.VerticalAlign));
            // CharSet is written only when set.
            if (this.CharSet != null) dicattrib.Add("CharSet", this.CharSet.ToString());
            if (this.Family != null) dicattrib.Add("Family", Enum.GetName(typeof(Family), this.Family));
            return dicattrib;
        }
        /// <summary>
        /// Shadow, Size, StrikeThrough, CharSet, Underline, VerticalAlign and Family keep whatever
        /// values they already hold.
        /// </summary>
        protected override void SetDefaults()
        {
            Bold = false;
            Color = "Black";
            FontName = "Arial";
            Italic = false;
            OutLine = false;
        }
        public bool? Bold
        {
            get { return bBold; }
            set { bBold = value; }
        }
        public String Color
        {
            get { return sColor; }
            set { sColor = value; }
        }
        public String FontName
        {
            get { return sFontName; }
            set { sFontName = value; }
        }
        public bool? Italic
        {
            get { return bItalic; }
            set { bItalic = value; }
        }
        public bool? OutLine
        {
            get { return bOutLine; }
            set { bOutLine = value; }
        }
        public bool? Shadow
        {
            get { return bShadow; }
            set { bShadow = value; }
        }
        public double? Size
        {
            get { return dSize; }
            set { dSize = value; }
        }
        public bool? StrikeThrough
        {
            get { return bStrikeThrough; }
            set { bStrikeThrough = value; }
        }
        /// <summary>
        /// UnderLine, VerticalAlign and Family are internal. Code outside the assembly can set them
        /// only through the full constructor.
        /// </summary>
        internal UnderLine UnderLine
        {
            get { return uUnderLine; }
            set { uUnderLine = value; }
        }
        internal VerticalAlign VerticalAlign
        {
            get { return vVerticalAlign; }
            set { vVerticalAlign = value; }
        }
        public ulong? CharSet
        {
            get { return lCharSet; }
            set { lCharSet = value; }
        }
        internal Family Family
        {
            get { return fFamily; }
            set { fFamily = value; }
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
