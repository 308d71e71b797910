namespace XMLSpredGear.Core
{
    /// <summary>
    /// This class contains all local name of various elements, for example Class name of Style is Styles
    /// </summary>
    public class LocalNames
    {
        /// <summary>
        /// Element names used when writing style related XML, kept in one place so writers and
        /// readers agree.
        /// </summary>
        internal const string STYLE="Style";
        internal const string ROW="Row";
        internal const string BORDER="Border";
        internal const string BORDERS="Borders";
        internal const string FONT="Font";
        internal const string INTERIOR="Interior";
        internal const string NUMBERFORMAT="NumberFormat";
        internal const string ALIGNMENT = "Alignment";
        internal const string STYLES = "Styles";
    }
}
