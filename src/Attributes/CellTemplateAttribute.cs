/*
 * Holds the caption and layout settings that an attribute places on a property: caption, width,
 * index, span, style IDs, hidden and auto-fit flags, a named number and a formula kind. The
 * caption is fixed when the attribute is constructed. Every other value is an optional named
 * argument, defaulting to zero, false, null or FormulaType.NONE.
 */
using System;
using XMLSpredGear.Core;

namespace XMLSpredGear.Attributes
{
    /// <summary>
    /// AllowMultiple lets one property carry several of these attributes. Inherited = false keeps
    /// them from being found on overriding properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public sealed class CellTemplateAttribute : System.Attribute
    {
        private readonly string strCaption;
        private int namedInt = 0;
        private Boolean autoFitWidth = false;
        private Boolean hidden = false;
        private ulong index = 0;
        private ulong span = 0;
        private string styleID = null;
        private double width = 0;
        private string cellStyleID = null;
        private FormulaType formula = FormulaType.NONE;
        public CellTemplateAttribute(string caption)
        {
            this.strCaption = caption;
        }
        public string Caption { get { return this.strCaption; } }
        public int NamedInt { get => namedInt; set => namedInt = value; }
        public bool AutoFitWidth { get => autoFitWidth; set => autoFitWidth = value; }
        public bool Hidden { get => hidden; set => hidden = value; }
        public ulong Index { get => index; set => index = value; }
        public ulong Span { get => span; set => span = value; }
        public string StyleID { get => styleID; set => styleID = value; }
        public double Width { get => width; set => width = value; }
        public string CellStyleID { get => cellStyleID; set => cellStyleID = value; }
        /// <summary>
        /// DefaultValue is metadata only and sets nothing; the actual starting value comes from the
        /// formula field's initializer.
        /// </summary>
        [System.ComponentModel.DefaultValue(XMLSpredGear.Core.FormulaType.NONE)]
        public XMLSpredGear.Core.FormulaType Formula { get => formula; set => formula = value; }
    }
}
