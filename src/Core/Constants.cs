/*
 * Declares the library's shared values: an internal prefix and namespace pair for spreadsheet
 * attributes, and public enums for border lines and positions, alignment, reading order, cell data
 * types, font settings, interior patterns and formula kinds.
 */
using System;

namespace XMLSpredGear.Core
{
    internal static class Contstants
    {
        /// <summary>
        /// Prefix paired with the namespace below, so qualified attributes read as ss:Name.
        /// </summary>
        internal const string SpredsheetAttributePrefix = "ss";
        /// <summary>
        /// The XML Spreadsheet namespace URI that the ss prefix stands for.
        /// </summary>
        internal const string SpredsheetAttributeNamespace = "urn:schemas-microsoft-com:office:spreadsheet";
    }

    /// <summary>
    /// Members carry explicit values from None at 0 to Double at 7, so casts from integers map to
    /// these names.
    /// </summary>
    public enum LineStyle
    {
        None = 0,
        Continuous = 1,
        Dash = 2,
        Dot = 3,
        DashDot= 4,
        DashDotDot = 5,
        SlantDashDot = 6,
        Double = 7
    }


    public enum Position
    {
        Left,
        Top,
        Right,
        Bottom,
        DiagonalLeft,
        DiagonalRight
    }
    public enum VerticalAlignment
    {
        Automatic,
        Top,
        Bottom,
        Center,
        Justify,
        Distributed,
        JustifyDistributed
    }
    public enum ReadingOrder
    {
        RightToLeft,
        LeftToRight,
        Context
    }
    public enum HorizontalAlignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Fill,
        Justify,
        CenterAcrossSelection,
        Distributed,
        JustifyDistributed
    }
    
    /// <summary>
    /// ExcelProcessorhh.DefineRows parses a property's mapped type name into this enum, ignoring
    /// case, so renaming a member breaks that mapping.
    /// </summary>
    public enum DataType
    {
          Number,
        DateTime,
        Boolean,
        String,
        Error,
    }
     public enum VerticalAlign
    {
        None,
        Subscript,
        Superscript
    }
     public enum Family
     {
        Automatic,
        Decorative,
        Modern,
        Roman,
        Script,
        Swiss
     }
     public enum UnderLine
     {
        None,
        Single,
        Double,
        SingleAccounting,
        DoubleAccounting
     }
     
     public enum InteriorPattern
     {
        None,
        Solid,
        Gray75,
        Gray50,
        Gray25,
        Gray125,
        Gray0625,
        HorzStripe,
        VertStripe,
        ReverseDiagStripe,
        DiagStripe,
        DiagCross,
        ThickDiagCross,
        ThinHorzStripe,
        ThinVertStripe,
        ThinReverseDiagStripe,
        ThinDiagStripe,
        ThinHorzCross,
        ThinDiagCross,
     }
/// <summary>
/// Member names are upper case, unlike the other enums here.
/// </summary>
public enum FormulaType
    {
        NONE,
        SUM,
        AVERAGE
    }
    
}
