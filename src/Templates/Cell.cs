/*
 * Describes one cell as an element in the ss spreadsheet namespace, with its local name supplied
 * by the caller. RegisterAttributes writes the formula, range, link, style and tip strings only
 * when they are non-empty. It writes Index, MergeAcross and MergeDown only when they are set, so
 * zero still counts as set. RegisterElements turns SmartTags, Data, Comment and NamedCell into
 * child entries through each one's ToString(), skipping any that is null. The long constructor
 * fills everything except SmartTags, which can only be assigned through its property.
 */
using System;
using System.Collections.Generic;

namespace XMLSpredGear.Templates
{
    public class Cell : XMLSpredGear.Core.MultiElement<Cell>
    {
        private String m_PasteFormula;
        private String m_ArrayRange;
        private String m_Formula;
        private String m_HRef;
        /// <summary>
        /// Nullable so that "not set" differs from zero: MergeAcross = 0 writes MergeAcross="0",
        /// while null writes nothing.
        /// </summary>
        private ulong? m_Index;
        private ulong? m_MergeAcross;
        private String m_StyleID;
        private String m_HRefScreenTip;
        private ulong? m_MergeDown;
        /// <summary>
        /// Not taken by either constructor; stays null until the SmartTags property is set.
        /// </summary>
        private SmartTags stsmarttags;
        private Data dData;
        private Comment cComment;
        private GenericElement geNamedCell;
        /// <summary>
        /// Creates a cell with no attributes and no children until properties are assigned.
        /// </summary>
        public Cell(String strlocalname)
            : base(strlocalname)
        { }
        /// <summary>
        /// Reference values and nullable numbers pass straight through, so any null argument just
        /// suppresses its attribute or child.
        /// </summary>
        public Cell(String strlocalname, String pasteFormula, String arrayRange, String formula, String href, ulong? index,
            ulong? mergeAcross, ulong? mergeDown, String styleID, String screenTip, Data data, Comment comment, GenericElement namedCell)
            : this(strlocalname)
        {
            this.PasteFormula = pasteFormula;
            this.ArrayRange = arrayRange;
            this.Formula = formula;
            this.HRef = href;
            this.Index = index;
            this.MergeAcross = mergeAcross;
            this.MergeDown = mergeDown;
            this.StyleID = styleID;
            this.HRefScreenTip = screenTip;
            this.dData = data;
            this.cComment = comment;
            this.geNamedCell = namedCell;
        }
        public string PasteFormula
        {
            get { return m_PasteFormula; }
            set { m_PasteFormula = value; }
        }
        public string ArrayRange
        {
            get { return m_ArrayRange; }
            set { m_ArrayRange = value; }
        }
        public string Formula
        {
            get { return m_Formula; }
            set { m_Formula = value; }
        }
        public string HRef
        {
            get { return m_HRef; }
            set { m_HRef = value; }
        }
        public ulong? Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }
        public ulong? MergeAcross
        {
            get { return m_MergeAcross; }
            set { m_MergeAcross = value; }
        }
        public ulong? MergeDown
        {
            get { return m_MergeDown; }
            set { m_MergeDown = value; }
        }
        public string StyleID
        {
            get { return m_StyleID; }
            set { m_StyleID = value; }
        }
        public string HRefScreenTip
        {
            get { return m_HRefScreenTip; }
            set { m_HRefScreenTip = value; }
        }
        public SmartTags SmartTags
        {
            get { return stsmarttags; }
            set { stsmarttags = value; }
        }
        public Data Data
        {
            get { return dData; }
            set { dData = value; }
        }
        public Comment Comment
        {
            get { return cComment; }
            set { cComment = value; }
        }
        public GenericElement NamedCell
        {
            get { return geNamedCell; }
            set { geNamedCell = value; }
        }
        /// <summary>
        /// Each string attribute uses IsNullOrEmpty, so "" and null both omit it. Numbers are
        /// checked only for null.
        /// </summary>
        protected internal override IDictionary<String, String> RegisterAttributes()
        {
            IDictionary<String, String> attributeCollection = new Dictionary<String, String>();
            if (!String.IsNullOrEmpty(PasteFormula)) attributeCollection.Add("PasteFormula", this.PasteFormula);
            if (!String.IsNullOrEmpty(ArrayRange)) attributeCollection.Add("ArrayRange", this.ArrayRange);
            if (!String.IsNullOrEmpty(Formula)) attributeCollection.Add("Formula", this.Formula);
            if (!String.IsNullOrEmpty(HRef)) attributeCollection.Add("HRef", this.HRef);
            // Nullable<ulong>.ToString gives the plain number, so Index = 3 becomes "3".
            if (Index != null) attributeCollection.Add("Index", this.Index.ToString());
            if (MergeAcross != null) attributeCollection.Add("MergeAcross", this.MergeAcross.ToString());
            if (MergeDown != null) attributeCollection.Add("MergeDown", this.MergeDown.ToString());
            // StyleID is written only when it holds text; an empty ID is not emitted.
            if (!String.IsNullOrEmpty(StyleID)) attributeCollection.Add("StyleID", this.StyleID);
            if (!String.IsNullOrEmpty(HRefScreenTip)) attributeCollection.Add("HRefScreenTip", this.HRefScreenTip);
            return attributeCollection;
        }
        /// <summary>
        /// Each child object is rendered to text by its own ToString() at the moment of this call,
        /// so changes made afterwards are not reflected.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> elementCollection = new Dictionary<string, string>();
            if (this.SmartTags != null) elementCollection.Add("SmartTags", this.SmartTags.ToString());
            if (Data != null) elementCollection.Add("Data", this.Data.ToString());
            if (this.Comment != null) elementCollection.Add("Comment", this.Comment.ToString());
            if (NamedCell != null) elementCollection.Add("NamedCell", NamedCell.ToString());
            return elementCollection;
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
