/*
 * Turns queued jobs into a SpreadsheetML workbook and saves it as an XML file. The header template
 * builds a Workbook with one Worksheet that holds an empty Table. Each job then appends an
 * optional header row, a caption row, one row per data item and an optional totals row, taking
 * cells and columns by reflection from the items' declared public properties and their
 * CellTemplateAttribute. Two counters shared across jobs, columns defined and rows placed, drive
 * new Column elements and the ss:Index gaps. Finally every header row's last cell is widened
 * across all columns.
 */
namespace XMLSpredGear.ExcelEngine
{
    using System;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using XMLSpredGear.Attributes;
    using XMLSpredGear.Core;
    using XMLSpredGear.Headers;
    using XMLSpredGear.Templates;

    public class ExcelProcessor : Processor
    {
        /// <summary>
        /// R1C1 formula for totals cells: {0} is the FormulaType member name and {1} the number of
        /// data items, so with 5 items and member F the cell gets =F(R[-5]C:R[-1]C), the 5 rows
        /// directly above it in the same column.
        /// </summary>
        private string strformula = @"={0}(R[-{1}]C:R[-1]C)";
        /// <summary>
        /// Number of Column elements defined so far, which is the largest declared-property count
        /// of any data job's first item; Process also uses it as the header merge width.
        /// </summary>
        private int maxcolumncount;
        /// <summary>
        /// Rows placed so far, counting skipped group gaps and totals rows; group rows take their
        /// 1-based ss:Index from it.
        /// </summary>
        private int maxrowscount;
        private string strfilename = @"d:\xml\myfile.xml";

        public ExcelProcessor(Styles styles)
            : base(styles)
        {
            maxcolumncount = 0;
            maxrowscount = 0;
        }

        /// <summary>
        /// Where Process saves the document, overwriting any earlier file.
        /// </summary>
        public string FileName
        {
            get { return strfilename; }
            set { strfilename = value; }
        }

        /// <summary>
        /// Adds the mso-application instruction after the XML declaration written by the base,
        /// which marks the file for Excel to open as a spreadsheet.
        /// </summary>
        protected override void CreateProcessingInstructions()
        {
            base.CreateProcessingInstructions();
            XmlDoc.AppendChild(
                XmlDoc.CreateProcessingInstruction("mso-application", "progid='Excel.Sheet'"));
        }

        private XmlDocument DefineTable()
        {
            return new Table("Table").GetElement();
        }

        protected override void CreateHeaderTemplate()
        {
            var wk = new Workbook("Workbook");
            wk.DocumentProperties = new DocumentProperties("DocumentProperties", "John Sample", "John Sample", string.Empty, string.Empty);
            wk.ExcelWorkbook = new ExcelWorkbook("ExcelWorkbook", 1000, 1500, 100, 100, false, false);
            wk.Styles = Styles;
            wk.Worksheet = new Worksheet("Worksheet", "My book",
                false, false);
            XmlDoc.AppendChild(
                XmlDoc.ImportNode(wk.GetElement().FirstChild, true));
            // Setting InnerXml replaces whatever the worksheet held with the Table element, which
            // ProcessJob and DefineColumns later find by tag name.
            var worksheet = XmlDoc.GetElementsByTagName("Worksheet").OfType<XmlNode>().FirstOrDefault();
            worksheet.InnerXml = this.DefineTable().InnerXml;
        }

        /// <summary>
        /// A job is skipped when the document has no Table, and every append re-parses the table's
        /// whole markup through InnerXml.
        /// </summary>
        protected override void ProcessJob(Job jobToProcess)
        {
            var table = XmlDoc.GetElementsByTagName("Table").OfType<XmlNode>().FirstOrDefault();
            if (table != null)
            {
                // A data job with header text first writes that text as a header job does.
                bool bheadertext = !String.IsNullOrEmpty(jobToProcess.HeaderString);
                if (jobToProcess.IsHaderJob || bheadertext)
                {
                    Row headerrow = new Row("Row");
                    headerrow.Cell = new Cell("Cell");
                    // Process selects rows with this caption to add MergeAcross, so header rows
                    // span all columns.
                    headerrow.Caption = "header";
                    if (jobToProcess.BeginGroup)
                    {
                        // A group start skips 2 blank rows. For example, after 4 rows the header
                        // goes to index 7. The blank rows are counted here, the header row below.
                        headerrow.Index = (uint)this.maxrowscount + 3;
                        this.maxrowscount += 2;
                    }
                    Data datatoplace = new Data("Data", DataType.String);
                    datatoplace.Value = jobToProcess.HeaderString;
                    headerrow.Cell.Add(new Cell("Cell") { StyleID = jobToProcess.HeaderStyleID, Data = datatoplace });
                    table.InnerXml = table.InnerXml + headerrow.ToString();
                    maxrowscount++;
                }
                if (!jobToProcess.IsHaderJob && jobToProcess.DataObject.Count > 0)
                {
                    // The first item fixes the column layout, so an empty DataObject adds no rows.
                    var objitm = jobToProcess.DataObject.OfType<object>().First();
                    // DeclaredOnly leaves inherited properties out, so only properties declared on
                    // the item's own class become columns, in the order reflection returns them.
                    var props = objitm.GetType().GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                    // Only columns beyond those already defined are added: a first job with 3
                    // properties defines columns 0 to 2, a later one with 5 adds columns 3 and 4,
                    // and a narrower one adds none.
                    if (props.Count() > maxcolumncount)
                    {
                        this.DefineColumns(props, this.maxcolumncount);
                    }
                    maxcolumncount = props.Count() > maxcolumncount ? props.Count() : maxcolumncount;
                    // When header text was written, that header row already took the group gap, so
                    // the caption row skips no rows.
                    table.InnerXml = table.InnerXml + this.DefineHeaderRow(props, jobToProcess.BeginGroup && !bheadertext);

                    XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";

                    XElement tableelement = XElement.Parse(table.OuterXml);

                    // Cells come from each item's own declared properties, while columns and
                    // captions come from the first item's, so they line up only when all items
                    // share that layout; data cells take their style from CellStyleID, whereas
                    // caption and totals cells use StyleID.
                    XElement rows = new XElement(ss + "Rows",
                        from objdata in jobToProcess.DataObject.OfType<object>()
                        select new XElement(ss + "Row",
                            from objprop in objdata.GetType().GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                            select new XElement(ss + "Cell", from objattr in objprop.GetCustomAttributes(typeof(CellTemplateAttribute), false) where !String.IsNullOrEmpty(((CellTemplateAttribute)objattr).CellStyleID) select new XAttribute(ss + "StyleID", ((CellTemplateAttribute)objattr).CellStyleID),
                                new XElement(ss + "Data",
                                    new XAttribute(ss + "Type", objprop.MapPropertyType()),
                                    XMLSpredGear.Core.Extensions.GetValue(objprop, objdata)))));

                    // A totals row is added only when at least one property has a
                    // CellTemplateAttribute with a formula other than NONE.
                    if (props.Where(objprop => objprop.GetCustomAttributes(typeof(CellTemplateAttribute), false).Where(objatr => ((CellTemplateAttribute)objatr).Formula != FormulaType.NONE).Count() > 0).Count()>0)
                    {
                        var totalsrow = new XElement(ss + "Row");
                        foreach (var item in props)
                        {
                            var totalscell = new XElement(ss + "Cell");
                            // Properties without the attribute still get an empty cell, which
                            // keeps each formula in its own column.
                            if (item.GetCustomAttributes(typeof(CellTemplateAttribute), false).Count() > 0)
                            {
                                var cellatr = (CellTemplateAttribute)item.GetCustomAttributes(typeof(CellTemplateAttribute), false).First();
                                if (!String.IsNullOrEmpty(cellatr.StyleID))
                                    totalscell.Add(new XAttribute(ss + "StyleID", cellatr.StyleID));
                                if (cellatr.Formula != FormulaType.NONE)
                                {
                                    totalscell.Add(new XAttribute(ss + "Formula", string.Format(strformula, Enum.GetName(typeof(FormulaType), cellatr.Formula), jobToProcess.DataObject.OfType<object>().Count())));
                                }
                            }
                            totalsrow.Add(totalscell);
                        }
                        // The totals row goes last, directly below the data rows that its formulas
                        // count back over.
                        rows.Add(totalsrow);
                        maxrowscount++;
                    }
                    
                    tableelement.Add(rows.Elements());

                    var worksheet = this.XmlDoc.GetElementsByTagName("Worksheet").OfType<XmlNode>().FirstOrDefault();
                    // Writing the copy back replaces the worksheet's content with the updated
                    // table, and disabling formatting keeps whitespace text out from between the
                    // elements.
                    worksheet.InnerXml = tableelement.ToString(SaveOptions.DisableFormatting);
                    maxrowscount += jobToProcess.DataObject.OfType<object>().Count();
                }

            }
        }

        /// <summary>
        /// maxcolumncount is final only after base.Process has run every job, so the header merging
        /// has to happen afterwards.
        /// </summary>
        public override void Process()
        {
            base.Process();
            // XPath needs the ss prefix for elements in the spreadsheet namespace, while the
            // unprefixed Workbook step matches an element that is in no namespace.
            var headerrows = XmlDoc.SelectNodes("/Workbook/ss:Worksheet/ss:Table/ss:Row[@ss:Caption='header']", this.GetNamespaceManager());
            foreach (XmlNode node in headerrows)
            {
                var headercell = node.LastChild;
                if (headercell != null)
                {
                    XmlAttribute attMergeAcross = this.XmlDoc.CreateAttribute("ss", "MergeAcross", "urn:schemas-microsoft-com:office:spreadsheet");
                    // MergeAcross counts extra columns: with 4 columns the value is 3, so the cell
                    // covers its own column and the next 3.
                    attMergeAcross.Value = (this.maxcolumncount - 1).ToString();
                    headercell.Attributes.Append(attMergeAcross);
                }
            }
            this.XmlDoc.Save(this.FileName);
        }

        private XmlNamespaceManager GetNamespaceManager()
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(this.XmlDoc.NameTable);
            nsmgr.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            return nsmgr;
        }

        /// <summary>
        /// Builds one data row through the template classes. The Data type comes from the property
        /// type's name, matched case-insensitively against the DataType members, and Enum.Parse
        /// throws ArgumentException when no member matches. Null values become empty text.
        /// </summary>
        private string DefineRows(object objitem, System.Reflection.PropertyInfo[] props)
        {
            var row = new Row("Row");
            row.AutoFitHeight = true;
            row.Cell = new Cell("Cell");
            foreach (var itm in props)
            {
                var data = new Data("Data", (XMLSpredGear.Core.DataType)Enum.Parse(typeof(XMLSpredGear.Core.DataType), itm.PropertyType.Name, true));
                data.Value = itm.GetValue(objitem, null) != null ? itm.GetValue(objitem, null).ToString() : string.Empty;
                var cell = new Cell("Cell");
                cell.Data = data;
                var styleidattrs = itm.GetCustomAttributes(typeof(CellTemplateAttribute), false);
                var styleidatr = styleidattrs.OfType<CellTemplateAttribute>().FirstOrDefault();
                if (styleidatr != null)
                {
                    cell.StyleID = styleidatr.CellStyleID;
                }
                row.Cell.Add(cell);
            }
            return row.ToString();
        }

        private string DefineHeaderRow(System.Reflection.PropertyInfo[] props, bool changeIndex)
        {
            var row = new Row("Row");
            if (changeIndex)
            {
                // Same group offset as for header jobs: 2 blank rows, then the row, with its index
                // 1-based. The blank rows are counted here, the row itself below.
                row.Index = (uint)this.maxrowscount + 3;
                this.maxrowscount += 2;
            }
            row.AutoFitHeight = true;
            row.Cell = new Cell("Cell");
            for (int i = 0; i < props.Count(); i++)
            {
                var itm = props[i];
                var atrs = itm.GetCustomAttributes(typeof(CellTemplateAttribute), false);
                var atr = atrs.OfType<CellTemplateAttribute>().FirstOrDefault();
                // Properties without CellTemplateAttribute get an empty caption cell, so each
                // caption stays over its data column.
                if (atr != null)
                {
                    Data datatoplace = new Data("Data", DataType.String);
                    datatoplace.Value = atr.Caption;
                    Cell cellplacer = new Cell("Cell");
                    cellplacer.Data = datatoplace;
                    cellplacer.StyleID = atr.StyleID;
                    row.Cell.Add(cellplacer);
                }
                else
                    row.Cell.Add(new Cell("Cell"));
            }
            maxrowscount++;
            return row.ToString();
        }

        /// <summary>
        /// Appends Column elements for the properties from index iterator to the end, taking the
        /// width from CellTemplateAttribute when it is present. Once rows exist, each column is
        /// inserted before the first row, which keeps every Column ahead of the rows; because each
        /// one goes before the same first row, the new columns stay in property order.
        /// </summary>
        private void DefineColumns(System.Reflection.PropertyInfo[] props, int iterator)
        {
            var table = XmlDoc.GetElementsByTagName("Table").OfType<XmlNode>().FirstOrDefault();
            if (table != null)
            {
                for (int i = iterator; i < props.Count(); i++)
                {
                    var itm = props[i];
                    var atrs = itm.GetCustomAttributes(typeof(CellTemplateAttribute), false);
                    var atr = atrs.OfType<CellTemplateAttribute>().FirstOrDefault();
                    var column = new Column("Column");
                    column.AutoFitWidth = true;
                    column.Hidden = false;
                    if (atr != null)
                    {
                        column.Width = atr.Width;
                    }
                    if (this.GetFirstRow() == null)
                    {
                        table.InnerXml = table.InnerXml + column.ToString();
                    }
                    else
                    {
                        table.InsertBefore(XmlDoc.ImportNode(column.GetElement().FirstChild, true), this.GetFirstRow());
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first Row of the first Table in the worksheet, or null while there are none.
        /// </summary>
        private XmlNode GetFirstRow()
        {
            var rws = XmlDoc.SelectNodes("/Workbook/ss:Worksheet/ss:Table/ss:Row", this.GetNamespaceManager());
            if (rws.Count > 0)
            {
                return rws[0];
            }
            else
            {
                return null;
            }
        }
    }
}
