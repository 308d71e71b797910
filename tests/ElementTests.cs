/*
 * Renders single element objects to text and parses the result with LINQ to XML to check what each
 * one writes: which attributes and children appear, in what order, and how values are formatted.
 * Parse wraps a fragment in a Root element, so output with several top-level elements, or none,
 * still parses. Flags reads a set of ss-qualified attributes from one rendered element. The tests
 * pin down that unset members are left out, set booleans become "1" or "0" even when false,
 * fractions use a dot under any culture, and list-type elements render only their added items.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using XMLSpredGear.Core;
using XMLSpredGear.Headers;
using XMLSpredGear.Templates;

namespace XMLSpredGear.Tests
{
    public class ElementTests
    {
        /// <summary>
        /// Attributes are read in this namespace, while children of rendered fragments are found by
        /// bare name; only the workbook's children are looked up in ss or x.
        /// </summary>
        private static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private static readonly XNamespace x = "urn:schemas-microsoft-com:office:excel";

        private static XElement Parse(BaseElement element)
        {
            // For the ss-qualified attributes to parse, each rendered element must bring its own
            // namespace declarations; an empty rendering yields an empty Root.
            return XElement.Parse("<Root>" + element.ToString() + "</Root>");
        }

        [Fact]
        public void StylesRenderEachStyleWithItsParts()
        {
            // This Border only holds the list: its Top position is not written, and the one Border
            // element found is the Bottom one added to it.
            Border borders = new Border(Position.Top);
            borders.Add(new Border(Position.Bottom, "#000000", LineStyle.Continuous, 1));
            Style list = new Style("list");
            // Arguments run alignment, borders, font, interior, number format, protection, ID,
            // name, and the children are expected in that same order.
            list.Add(new Style(new StyleAlignment() { WrapText = true }, new Borders(borders),
                new Font() { Bold = true }, new Interior(InteriorPattern.Solid, "#FFFF00", null), new NumberFormat("0.00"), new Protection("Protection", true, false), "head", "Heading"));
            list.Add(new Style("plain"));
            XElement styles = Parse(new Styles(list)).Element("Styles");

            XElement[] items = styles.Elements("Style").ToArray();
            Assert.Equal(new[] { "head", "plain" }, items.Select(s => (string)s.Attribute(ss + "ID")));
            Assert.Equal("Heading", (string)items[0].Attribute(ss + "Name"));
            Assert.Equal(new[] { "Alignment", "Borders", "Font", "Interior", "NumberFormat", "Protection" }, items[0].Elements().Select(e => e.Name.LocalName));
            Assert.Equal("1", (string)items[0].Element("Alignment").Attribute(ss + "WrapText"));
            XElement border = items[0].Element("Borders").Element("Border");
            Assert.Equal(new[] { "Bottom", "Continuous", "1" }, new[] { "Position", "LineStyle", "Weight" }.Select(a => (string)border.Attribute(ss + a)));
            Assert.Equal("1", (string)items[0].Element("Font").Attribute(ss + "Bold"));
            Assert.Equal("Solid", (string)items[0].Element("Interior").Attribute(ss + "Pattern"));
            Assert.Equal("0.00", (string)items[0].Element("NumberFormat").Attribute(ss + "Format"));
            Assert.Equal(new[] { "1", "0" }, new[] { "Protected", "HideFormula" }.Select(a => (string)items[0].Element("Protection").Attribute(ss + a)));
            // A bare style inside a list gives an empty Style element, yet the same style rendered
            // alone writes only its own items, here none, so its text is empty.
            Assert.Empty(items[1].Elements());
            Assert.Equal(string.Empty, new Style("empty").ToString());
        }

        [Fact]
        public void WorkbookDeclaresNamespacesAndWritesSettingsAsExcelChildren()
        {
            // These settings become child elements in x rather than attributes, and their booleans
            // read "True" or "False"; ProtectStructure comes out as "False" though it is never
            // set.
            ExcelWorkbook settings = new ExcelWorkbook() { XWindow = 40, ProtectWindow = true };
            // The null argument adds nothing, so only three children are expected, in argument
            // order.
            Workbook workbook = new Workbook("Workbook", new DocumentProperties("DocumentProperties", "Ann", null, null, null), settings, null, new Worksheet("Worksheet", "Sheet"));
            XElement root = XElement.Parse(workbook.ToString());

            Assert.Equal(ss, root.Name.Namespace);
            Assert.Equal(new[] { ss.NamespaceName, x.NamespaceName }, new[] { "ss", "x" }.Select(p => root.GetNamespaceOfPrefix(p).NamespaceName));
            Assert.Equal(new[] { "DocumentProperties", "ExcelWorkbook", "Worksheet" }, root.Elements().Select(e => e.Name.LocalName));
            XElement excel = root.Element(x + "ExcelWorkbook");
            Assert.Equal(new[] { "WindowTopX", "ProtectStructure", "ProtectWindows" }, excel.Elements().Select(e => e.Name.LocalName));
            Assert.All(excel.Elements(), e => Assert.Equal(x, e.Name.Namespace));
            Assert.Equal(new[] { "40", "False", "True" }, excel.Elements().Select(e => e.Value));
            Assert.Equal("Sheet", (string)root.Element(ss + "Worksheet").Attribute(ss + "Name"));
        }

        [Fact]
        public void UnsetAttributesAndChildrenAreLeftOut()
        {
            // Each bare element is rendered and reduced to its single top-level element; Comment
            // needs a Data child to be built.
            XElement[] bare = new BaseElement[] { new Table("Table"), new Row("Row"), new Column("Column"), new Worksheet("Worksheet", "S"),
                new DocumentProperties("DocumentProperties"), new Comment("Comment", new Data("Data", DataType.String)), new Protection("Protection"), new SmartTags("SmartTags") }
                .Select(e => Parse(e).Elements().Single()).ToArray();
            Cell cells = new Cell("Cell");
            cells.Add(new Cell("Cell"));

            Assert.All(bare.Take(5), e => Assert.False(e.HasElements));
            // Counts of non-declaration attributes in array order: only Worksheet, from its Name,
            // and DocumentProperties carry one.
            Assert.Equal(new[] { 0, 0, 0, 1, 1, 0, 0, 0 }, bare.Select(e => e.Attributes().Count(a => !a.IsNamespaceDeclaration)));
            Assert.Equal(new[] { "Comment", "Data" }, bare[5].DescendantsAndSelf().Select(e => e.Name.LocalName));
            // The outer Cell writes nothing of its own, so the Cell found is the added one, and it
            // has no attributes.
            Assert.False(Parse(cells).Element("Cell").HasAttributes);
            Assert.Equal(new[] { "Height" }, Parse(new Row("Row") { Height = 15 }).Element("Row").Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => a.Name.LocalName));
            Assert.Null(Parse(new Font()).Element("Font").Attribute(ss + "Size"));
            Assert.Null(Parse(new Font()).Element("Font").Attribute(ss + "CharSet"));
            Assert.Null(Parse(new NumberFormat()).Element("NumberFormat").Attribute(ss + "Format"));
            // Interior writes Pattern even when built with no arguments, unlike the other unset
            // members checked above.
            Assert.Equal(new[] { "Pattern" }, Parse(new Interior()).Element("Interior").Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => a.Name.LocalName));
        }

        [Fact]
        public void SetFlagsGoOutAsOneOrZero()
        {
            // The four-argument Worksheet takes Protected and then RightToLeft, as the expected
            // values show.
            Assert.Equal(new[] { "1", "0" }, Flags(new Worksheet("Worksheet", "S", true, false), "Protected", "RightToLeft"));
            Assert.Equal(new[] { "0", "1" }, Flags(new Table("Table") { FullColumns = false, FullRows = true }, "FullColumns", "FullRows"));
            Assert.Equal(new[] { "1", "0" }, Flags(new Column("Column") { AutoFitWidth = true, Hidden = false }, "AutoFitWidth", "Hidden"));
            Assert.Equal(new[] { "0", "1" }, Flags(new Row("Row") { AutoFitHeight = false, Hidden = true }, "AutoFitHeight", "Hidden"));
            Assert.Equal(new[] { "1" }, Flags(new Data("Data", DataType.Boolean, true), "Ticked"));
            Assert.Equal(new[] { "0" }, Flags(new Comment("Comment", "Ann", false, new Data("Data", DataType.String)), "ShowAlways"));
            Assert.Equal(new[] { "1", "0", "0" }, Flags(new StyleAlignment() { ShrinkToFit = true, VerticalText = false, WrapText = false }, "ShrinkToFit", "VerticalText", "WrapText"));
            Assert.Equal(new[] { "0", "1" }, Flags(new Font() { Bold = false, Italic = true }, "Bold", "Italic"));
        }

        [Fact]
        public void FractionsGoOutWithADotWhateverTheCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // This culture uses a comma as the decimal separator, so culture-dependent formatting
            // would give "8,5" and fail the asserts.
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            try
            {
                Assert.Equal(new[] { "8.5", "9.5" }, Flags(new Table("Table") { DefaultColumnWidth = 8.5, DefaultRowHeight = 9.5 }, "DefaultColumnWidth", "DefaultRowHeight"));
                Assert.Equal(new[] { "10.5" }, Flags(new Column("Column") { Width = 10.5 }, "Width"));
                Assert.Equal(new[] { "12.5" }, Flags(new Row("Row") { Height = 12.5 }, "Height"));
                Assert.Equal(new[] { "11.5" }, Flags(new Font() { Size = 11.5 }, "Size"));
                Assert.Equal(new[] { "45.5" }, Flags(new StyleAlignment() { Rotate = 45.5 }, "Rotate"));
            }
            finally
            {
                // Restored in finally so that later code on this thread keeps its culture even
                // when an assert throws.
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Returns one value per name, null where the attribute is missing; it is used for numbers
        /// as well as flags.
        /// </summary>
        private static string[] Flags(BaseElement element, params string[] names)
        {
            XElement rendered = Parse(element).Elements().Single();
            return names.Select(n => (string)rendered.Attribute(ss + n)).ToArray();
        }

        [Fact]
        public void MultiElementRendersItsItemsInOrder()
        {
            Data value = new Data("Data", DataType.Number) { Value = "12" };
            GenericElement named = new GenericElement("NamedCell", new Dictionary<string, string>() { { "ss:Name", "Total" } }, null);
            GenericElement tag = new GenericElement("SmartTag", null, new Dictionary<string, string>() { { "text", "tag" } });
            Cell cells = new Cell("Cell");
            // Positional arguments set Formula, Index and StyleID plus the Data and Comment
            // children, which render with Data first; the nulls leave other members unset.
            cells.Add(new Cell("Cell", null, null, "=R1C1", null, 2, null, null, "s1", null, value, new Comment("Comment", new Data("Data", DataType.String) { Value = "note" }), null));
            cells.Add(new Cell("Cell") { SmartTags = new SmartTags("SmartTags", tag), NamedCell = named });
            // Assigning at index 1 is expected to put this cell second while keeping the cell
            // added before it, so three cells render.
            cells[1] = new Cell("Cell") { Index = 5 };
            XElement[] items = Parse(cells).Elements("Cell").ToArray();

            Assert.Equal(3, items.Length);
            Assert.Equal(new[] { "=R1C1", "2", "s1" }, new[] { "Formula", "Index", "StyleID" }.Select(a => (string)items[0].Attribute(ss + a)));
            Assert.Equal(new[] { "Data", "Comment" }, items[0].Elements().Select(e => e.Name.LocalName));
            Assert.Equal(new[] { "12", "note" }, items[0].Elements().Select(e => e.Value));
            Assert.Equal("5", (string)items[1].Attribute(ss + "Index"));
            // SmartTags comes before NamedCell, and the SmartTags text is the value from the tag
            // element's second dictionary.
            Assert.Equal(new[] { "SmartTags", "NamedCell" }, items[2].Elements().Select(e => e.Name.LocalName));
            Assert.Equal("tag", items[2].Element("SmartTags").Value);
            // Like Style, a Cell rendered alone writes only its added cells, so with none its text
            // is empty.
            Assert.Equal(string.Empty, new Cell("Cell").ToString());
        }
    }
}
