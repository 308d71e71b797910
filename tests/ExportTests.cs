/*
 * Runs both exporters end to end and checks the spreadsheet XML they leave on disk. Item, Plain
 * and Mixed supply rows whose marked and unmarked properties exercise captions, styles, totals
 * formulas, hidden columns and cell types. Output holds the shared fixtures and reads back the
 * single Table from a written file. The ExcelProcessor tests queue Job objects and inspect the
 * header, caption, data and totals rows and the spacing between groups. The ExcelProcessorhh tests
 * export one list, sometimes framed by header and footer rows, and check the expanded counts the
 * table declares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using XMLSpredGear.Attributes;
using XMLSpredGear.Core;
using XMLSpredGear.ExcelEngine;
using XMLSpredGear.Headers;
using XMLSpredGear.Templates;

namespace XMLSpredGear.Tests
{
    /// <summary>
    /// Name and Count carry templates; Note has none, yet it still becomes a third column with no
    /// caption and no style.
    /// </summary>
    public class Item
    {
        [CellTemplate("Name", StyleID = "head", CellStyleID = "text", Width = 90)]
        public string Name { get; set; }

        [CellTemplate("Count", StyleID = "head", CellStyleID = "num", Formula = FormulaType.SUM)]
        public int Count { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// The templates name only captions, so no data or totals cell is expected to carry a StyleID.
    /// </summary>
    public class Plain
    {
        [CellTemplate("Name")]
        public string Name { get; set; }

        [CellTemplate("Count", Formula = FormulaType.SUM)]
        public int Count { get; set; }
    }

    /// <summary>
    /// The unmarked Note sits between marked members, which checks that captions, Hidden settings
    /// and cell types stay lined up with their columns.
    /// </summary>
    public class Mixed
    {
        [CellTemplate("Name")]
        public string Name { get; set; }

        public string Note { get; set; }

        [CellTemplate("Done", Hidden = true)]
        public bool Done { get; set; }

        [CellTemplate("Due")]
        public DateTime Due { get; set; }
    }

    /// <summary>
    /// Process writes d:\xml\myfile.xml in the working directory, so every test that calls
    /// it sits in one collection and none runs beside another; FileName sends a file elsewhere.
    /// </summary>
    internal static class Output
    {
        internal static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";

        internal static List<Item> Items(int count)
        {
            // Item i gets Name "n" + i and Count i * 10, so Items(2) yields n1/10 and n2/20.
            return Enumerable.Range(1, count).Select(i => new Item() { Name = "n" + i, Count = i * 10, Note = "x" }).ToList();
        }

        internal static XElement Table(string path = @"d:\xml\myfile.xml")
        {
            // Single throws unless the file holds exactly one Table, so each test reads one
            // worksheet's rows.
            return XDocument.Parse(File.ReadAllText(path)).Descendants(ss + "Table").Single();
        }

        internal static List<Mixed> MixedItems()
        {
            return new List<Mixed>() { new Mixed() { Name = "a", Note = "x", Done = true, Due = new DateTime(2026, 11, 2) } };
        }

        internal static string ChosenFile()
        {
            // Each call makes a new temporary directory, so tests that write through FileName
            // never share a file.
            return Path.Combine(Directory.CreateTempSubdirectory().FullName, "chosen.xml");
        }

        internal static List<XElement> Rows(XElement table)
        {
            return table.Elements(ss + "Row").ToList();
        }

        internal static string Attr(XElement element, string name)
        {
            return (string)element.Attribute(ss + name);
        }

        internal static string[] Texts(XElement row)
        {
            // A cell with no Data element, such as the caption over an unmarked column, yields
            // null.
            return row.Elements(ss + "Cell").Select(c => (string)c.Element(ss + "Data")).ToArray();
        }
    }

    [Collection("output file")]
    public class ExcelProcessorTests
    {
        /// <summary>
        /// Builds a new processor with empty Styles on every call, queues the jobs in the given
        /// order, then reads the rows back from the default output file.
        /// </summary>
        private static List<XElement> Export(params Job[] jobs)
        {
            ExcelProcessor processor = new ExcelProcessor(new Styles());
            foreach (Job job in jobs)
                processor.Add(job);
            processor.Process();
            return Output.Rows(Output.Table());
        }

        [Fact]
        public void QueuedJobsBecomeHeaderCaptionDataAndTotalsRows()
        {
            List<XElement> rows = Export(new Job("Report", "title", false), new Job(Output.Items(2), null, null, false));

            // There is one column per property, and the first takes Width 90 from Name's template.
            Assert.Equal(3, Output.Table().Elements(Output.ss + "Column").Count());
            Assert.Equal("90", Output.Attr(Output.Table().Elements(Output.ss + "Column").First(), "Width"));
            Assert.Equal(5, rows.Count);
            Assert.Equal("header", Output.Attr(rows[0], "Caption"));
            XElement title = rows[0].Element(Output.ss + "Cell");
            // The header text sits in one cell merged across two more, spanning all three columns
            // of the data job that follows.
            Assert.Equal(new[] { "Report", "title", "2" }, new[] { (string)title, Output.Attr(title, "StyleID"), Output.Attr(title, "MergeAcross") });
            Assert.Equal(new[] { "Name", "Count", null }, Output.Texts(rows[1]));
            Assert.Equal(new[] { "n2", "20", "x" }, Output.Texts(rows[3]));
            XElement[] cells = rows[3].Elements(Output.ss + "Cell").ToArray();
            // Cell types follow the property types: string becomes String and int becomes Number.
            Assert.Equal(new[] { "String", "Number", "String" }, cells.Select(c => Output.Attr(c.Element(Output.ss + "Data"), "Type")));
            Assert.Equal(new[] { "text", "num", null }, cells.Select(c => Output.Attr(c, "StyleID")));
            XElement[] totals = rows[4].Elements(Output.ss + "Cell").ToArray();
            // Only Count asks for SUM, so the Name totals cell has no formula.
            Assert.Null(Output.Attr(totals[0], "Formula"));
            // The relative R1C1 range runs from two rows up to one row up, which covers the two
            // data rows; the totals cell reuses the caption style head.
            Assert.Equal("=SUM(R[-2]C:R[-1]C)", Output.Attr(totals[1], "Formula"));
            Assert.Equal("head", Output.Attr(totals[1], "StyleID"));
        }

        [Fact]
        public void GroupAfterTotalsRowStartsTwoBlankRowsDown()
        {
            // Caption, 3 data rows and the totals row fill rows 1 to 5, so the group starts at 8.
            List<XElement> rows = Export(new Job(Output.Items(3), null, null, false), new Job(Output.Items(1), null, null, true));

            Assert.Equal("8", Output.Attr(rows[5], "Index"));
            Assert.Equal(new[] { "Name", "Count", null }, Output.Texts(rows[5]));
            // With one data row, the range starts and ends one row up.
            Assert.Equal("=SUM(R[-1]C:R[-1]C)", Output.Attr(rows[7].Elements(Output.ss + "Cell").ElementAt(1), "Formula"));
        }

        [Fact]
        public void DataJobHeaderTextStandsSpannedAboveItsCaptions()
        {
            List<XElement> rows = Export(new Job(Output.Items(1), "North", "title", true));

            // A true last argument moves even the first group down: its header lands at row 3,
            // after two blank rows.
            Assert.Equal(new[] { "header", "3" }, new[] { Output.Attr(rows[0], "Caption"), Output.Attr(rows[0], "Index") });
            XElement title = rows[0].Element(Output.ss + "Cell");
            Assert.Equal(new[] { "North", "title", "2" }, new[] { (string)title, Output.Attr(title, "StyleID"), Output.Attr(title, "MergeAcross") });
            // The caption row follows the header with no Index, so it takes the next row.
            Assert.Null(Output.Attr(rows[1], "Index"));
            Assert.Equal(new[] { "Name", "Count", null }, Output.Texts(rows[1]));
        }

        [Fact]
        public void TemplatesGivingOnlyCaptionsLeaveStylesOut()
        {
            List<XElement> rows = Export(new Job(new List<Plain>() { new Plain() { Name = "a", Count = 1 } }, null, null, false));

            Assert.Equal(3, rows.Count);
            // Skip(1) passes over the caption row, so only data and totals cells are checked.
            Assert.DoesNotContain(rows.Skip(1).SelectMany(r => r.Elements(Output.ss + "Cell")), c => c.Attribute(Output.ss + "StyleID") != null);
            Assert.Equal("=SUM(R[-1]C:R[-1]C)", Output.Attr(rows[2].Elements(Output.ss + "Cell").ElementAt(1), "Formula"));
        }

        [Fact]
        public void EmptyListAddsNoRowsAndCaptionsStayOverTheirTypedCells()
        {
            // FileName sends output to a new file, which is read back below through the same
            // property.
            ExcelProcessor processor = new ExcelProcessor(new Styles()) { FileName = Output.ChosenFile() };
            processor.Add(new Job(new List<Item>(), "Empty", "title", false));
            processor.Add(new Job(Output.MixedItems(), null, null, false));
            processor.Process();
            List<XElement> rows = Output.Rows(Output.Table(processor.FileName));

            // The empty list adds only its header row, with no caption, data or totals row, though
            // Item asks for SUM.
            Assert.Equal(3, rows.Count);
            Assert.Equal("Empty", Output.Texts(rows[0])[0]);
            // The caption row leaves the unmarked Note column without a caption.
            Assert.Equal(new[] { "Name", null, "Done", "Due" }, Output.Texts(rows[1]));
            // The bool goes out as 1 and the DateTime as ISO text with a time part.
            Assert.Equal(new[] { "a", "x", "1", "2026-11-02T00:00:00" }, Output.Texts(rows[2]));
            Assert.Equal(new[] { "String", "String", "Boolean", "DateTime" }, rows[2].Elements(Output.ss + "Cell").Select(c => Output.Attr(c.Element(Output.ss + "Data"), "Type")));
        }
    }

    [Collection("output file")]
    public class ExcelProcessorhhTests
    {
        [Fact]
        public void OneListBecomesColumnsCaptionAndTypedRows()
        {
            new ExcelProcessorhh(Output.Items(2), new Styles()).Process();
            XElement table = Output.Table();
            List<XElement> rows = Output.Rows(table);

            // A caption row and two data rows make three rows; no totals row is written, though
            // Count asks for SUM.
            Assert.Equal(new[] { "3", "3" }, new[] { Output.Attr(table, "ExpandedColumnCount"), Output.Attr(table, "ExpandedRowCount") });
            Assert.Equal(3, table.Elements(Output.ss + "Column").Count());
            Assert.Equal(3, rows.Count);
            Assert.Equal(new[] { "Name", "Count", null }, Output.Texts(rows[0]));
            Assert.Equal(new[] { "n1", "10", "x" }, Output.Texts(rows[1]));
            Assert.Equal(new[] { "String", "Number", "String" }, rows[1].Elements(Output.ss + "Cell").Select(c => Output.Attr(c.Element(Output.ss + "Data"), "Type")));
            Assert.Equal("num", Output.Attr(rows[1].Elements(Output.ss + "Cell").ElementAt(1), "StyleID"));
        }

        [Fact]
        public void DocumentHeadersAndFootersFrameTheRowsAndAreCounted()
        {
            ExternalRow[] headers = { new ExternalRow() { Text = "Title", StyleID = "title" } };
            ExternalRow[] footers = { new ExternalRow() { Text = "End" }, new ExternalRow() { Text = "Page 1" } };
            new ExcelProcessorhh(Output.Items(1), new Styles(), headers, footers).Process();
            XElement table = Output.Table();
            List<XElement> rows = Output.Rows(table);

            // One header, the caption row, one data row and two footers make five.
            Assert.Equal("5", Output.Attr(table, "ExpandedRowCount"));
            Assert.Equal(new[] { "Title", "Name", "n1", "End", "Page 1" }, rows.Select(r => Output.Texts(r)[0]));
            Assert.Equal("title", Output.Attr(rows[0].Element(Output.ss + "Cell"), "StyleID"));
            // A footer with no StyleID still writes its text as String data.
            Assert.Equal("String", Output.Attr(rows[4].Element(Output.ss + "Cell").Element(Output.ss + "Data"), "Type"));
        }

        [Fact]
        public void TypeWithNoDataTypeMemberGoesOutAsString()
        {
            // A double property on an anonymous type with no templates is expected to be written
            // as String.
            new ExcelProcessorhh(new[] { new { Value = 1.5 } }, new Styles()).Process();

            // Row 0 is the caption row, so index 1 is the data row.
            Assert.Equal("String", Output.Attr(Output.Rows(Output.Table())[1].Descendants(Output.ss + "Data").Single(), "Type"));
        }

        [Fact]
        public void SettingsCaptionsAndTypedCellsStayInTheirOwnColumns()
        {
            ExcelProcessorhh processor = new ExcelProcessorhh(Output.MixedItems(), new Styles()) { FileName = Output.ChosenFile() };
            processor.Process();
            XElement table = Output.Table(processor.FileName);
            List<XElement> rows = Output.Rows(table);

            // Marked columns write Hidden as 0 or 1, and the unmarked Note column writes none.
            Assert.Equal(new[] { "0", null, "1", "0" }, table.Elements(Output.ss + "Column").Select(c => Output.Attr(c, "Hidden")));
            Assert.Equal(new[] { "Name", null, "Done", "Due" }, Output.Texts(rows[0]));
            Assert.Equal(new[] { "a", "x", "1", "2026-11-02T00:00:00" }, Output.Texts(rows[1]));
            Assert.Equal(new[] { "String", "String", "Boolean", "DateTime" }, rows[1].Elements(Output.ss + "Cell").Select(c => Output.Attr(c.Element(Output.ss + "Data"), "Type")));
        }

        [Fact]
        public void EmptyListGivesCaptionRowOnly()
        {
            new ExcelProcessorhh(new List<Item>(), new Styles()).Process();
            XElement table = Output.Table();

            // With no items there are no columns and a single empty caption row, though Item
            // declares three properties.
            Assert.Equal(new[] { "0", "1" }, new[] { Output.Attr(table, "ExpandedColumnCount"), Output.Attr(table, "ExpandedRowCount") });
            Assert.Empty(table.Elements(Output.ss + "Column"));
            Assert.Empty(Output.Rows(table).Single().Elements());
        }
    }
}
