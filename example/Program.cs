/*
 * Builds a small sales workbook from two in-memory lists of Sale, using one of two exporters. A
 * shared style list is wrapped in Styles and handed to whichever exporter runs, and the IDs added
 * to it are the ones the Sale attributes and the header rows refer to. With "single" as the first
 * argument, ExcelProcessorhh writes only the north list, framed by a title row and a footer row.
 * Otherwise an ExcelProcessor queue writes a title job and then both lists as separate groups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using XMLSpredGear.Attributes;
using XMLSpredGear.Core;
using XMLSpredGear.ExcelEngine;
using XMLSpredGear.Headers;
using XMLSpredGear.Templates;

namespace XMLSpredGear.Example
{
    /// <summary>
    /// One line of the example's sales list; each marked property becomes a column.
    /// </summary>
    public class Sale
    {
        /// <summary>
        /// StyleID styles the caption cell, and per the export tests the totals cell too, while
        /// Width sets the column width; with no CellStyleID the product cells get no style.
        /// </summary>
        [CellTemplate("Product", StyleID = "caption", Width = 120)]
        public string Product { get; set; }

        /// <summary>
        /// SUM makes ExcelProcessor add a totals row whose cell sums this column over the group's
        /// data rows.
        /// </summary>
        [CellTemplate("Units", StyleID = "caption", CellStyleID = "number", Width = 60, Formula = FormulaType.SUM)]
        public int Units { get; set; }

        [CellTemplate("Sold on", StyleID = "caption", CellStyleID = "date", Width = 80)]
        public DateTime SoldOn { get; set; }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // The outer Style only holds the list and is not written itself; each ID added must
            // match a StyleID or CellStyleID used below.
            Style styleList = new Style("styles");
            styleList.Add(new Style("title") { Font = new Font() { Bold = true, Size = 14 } });
            styleList.Add(new Style("caption") { Font = new Font() { Bold = true }, Interior = new Interior(InteriorPattern.Solid, "#C0C0C0", null) });
            styleList.Add(new Style("number") { NumberFormat = new NumberFormat("#,##0") });
            styleList.Add(new Style("date") { NumberFormat = new NumberFormat("Short Date") });
            Styles styles = new Styles(styleList);

            List<Sale> north = new List<Sale>()
            {
                new Sale() { Product = "Apples", Units = 120, SoldOn = new DateTime(2026, 11, 2) },
                new Sale() { Product = "Pears", Units = 75, SoldOn = new DateTime(2026, 11, 9) },
                new Sale() { Product = "Plums", Units = 42, SoldOn = new DateTime(2026, 11, 16) },
            };
            List<Sale> south = new List<Sale>()
            {
                new Sale() { Product = "Oranges", Units = 310, SoldOn = new DateTime(2026, 11, 3) },
                new Sale() { Product = "Lemons", Units = 88, SoldOn = new DateTime(2026, 11, 10) },
            };

            if (args.Length > 0 && args[0] == "single")
            {
                ExternalRow title = new ExternalRow() { Text = "Sales, north", StyleID = "title" };
                ExternalRow footer = new ExternalRow() { Text = "End of report" };
                // Header rows are written above the caption row and footer rows after the data
                // rows, and all of them count toward the table's row total.
                new ExcelProcessorhh(north, styles, new[] { title }, new[] { footer }).Process();
            }
            else
            {
                // Jobs are written in the order added; the job with only a text becomes a merged
                // header row above the next group.
                ExcelProcessor processor = new ExcelProcessor(styles);
                processor.Add(new Job("Sales report", "title", false));
                processor.Add(new Job(north, "North", "title", false));
                // The true flag leaves two blank rows before this group, as the export tests
                // expect for groups after a totals row.
                processor.Add(new Job(south, "South", "title", true));
                processor.Process();
            }
            Console.WriteLine("Written to " + Path.GetFullPath(@"d:\xml\myfile.xml"));
        }
    }
}
