/*
 * Writes a list of objects to an XML spreadsheet file, one row per item and one column per public
 * instance property declared on the first item's runtime type. Process builds the document in a
 * fixed order: processing instructions, a Workbook element with the given styles, then a Table
 * that receives columns, document header rows, a caption row, the data rows and footer rows before
 * the file is saved. The props field is shared state: DefineTable fills it through GetColumnCount,
 * and DefineColumns, DefineHeaderRow and DefineRows read it. DefineTable must therefore run before
 * those three, and all three walk props in the same order, so each column, caption and cell line
 * up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XMLSpredGear.Templates;
using System.Collections;
using System.Reflection;
using XMLSpredGear.Attributes;
using XMLSpredGear.Headers;
using System.Xml;
using XMLSpredGear.Core;

namespace XMLSpredGear.ExcelEngine
{
    public class ExcelProcessorhh
    {
        /// <summary>
        /// Items become data rows; their count also feeds ExpandedRowCount.
        /// </summary>
        IList objdata;
        Styles styles;
        /// <summary>
        /// Null until GetColumnCount runs.
        /// </summary>
        PropertyInfo[] props;
        /// <summary>
        /// Header and footer arrays may be null, which counts as no rows.
        /// </summary>
        ExternalRow[] headers;
        ExternalRow[] footers;
        string strfilename = @"d:\xml\myfile.xml";
        public ExcelProcessorhh(IList data, Styles styles )
        {
            objdata = data;
            this.styles = styles;
        }

        /// <summary>
        /// Each longer constructor chains to the shorter one, so data and styles are always set.
        /// </summary>
        public ExcelProcessorhh(IList data, Styles styles, ExternalRow[] documentHeaders) : this(data,styles)
        {
            headers = documentHeaders;
        }
        public ExcelProcessorhh(IList data, Styles styles, ExternalRow[] documentHeaders, ExternalRow[] documentFooters) : this(data, styles, documentHeaders)
        {
            footers = documentFooters;
        }

        /// <summary>
        /// Where Process saves the document, overwriting any earlier file.
        /// </summary>
        public string FileName
        {
            get { return strfilename; }
            set { strfilename = value; }
        }

        public void Process()
        {
            XmlDocument xdoc = new XmlDocument();
            XmlProcessingInstruction processingInstruction = xdoc.CreateProcessingInstruction("xml", "version='1.0'");
            xdoc.AppendChild(processingInstruction);
            // The mso-application instruction marks the file as an Excel sheet for programs that
            // open it.
            processingInstruction = xdoc.CreateProcessingInstruction("mso-application", "progid='Excel.Sheet'");
            xdoc.AppendChild(processingInstruction);
            Headers.Workbook workbk = new Headers.Workbook("Workbook");
            // Author names and workbook settings are fixed here rather than taken from the caller.
            workbk.DocumentProperties = new DocumentProperties("DocumentProperties", "Sample Author", "Sample Author", string.Empty, string.Empty);
            workbk.ExcelWorkbook = new ExcelWorkbook("ExcelWorkbook", 1000, 1500, 100, 100, false, false);
            workbk.Styles = styles;
            workbk.Worksheet = new Headers.Worksheet("Worksheet", "My book", false, false);            
            // Nodes built in another XmlDocument must be imported before they can be appended
            // here.
            xdoc.AppendChild(xdoc.ImportNode(workbk.GetElement().FirstChild, true));
            XmlNode worksheet = xdoc.GetElementsByTagName("Worksheet").OfType<XmlNode>().FirstOrDefault();
            // Replaces the Worksheet's children with the Table built by DefineTable, which also
            // fills props for the steps that follow.
            worksheet.InnerXml= DefineTable().InnerXml;
            XmlNode nodeTable = xdoc.GetElementsByTagName("Table").OfType<XmlNode>().FirstOrDefault();
            // DefineColumns returns only the inner XML of its Columns node, so the Column elements
            // sit directly under Table with no wrapper.
            nodeTable.InnerXml= DefineColumns(xdoc);
            // Each += rewrites the Table's whole inner XML, so the content is reparsed as it
            // grows.
            nodeTable.InnerXml += DefineExternalRows(headers);
            nodeTable.InnerXml += DefineHeaderRow();
            foreach (object objitem in objdata)
            {
                nodeTable.InnerXml+=DefineRows(objitem);
            }
            nodeTable.InnerXml += DefineExternalRows(footers);
            // XmlDocument.Save overwrites an existing file at this path.
            xdoc.Save(FileName);
        }

        XmlDocument DefineTable()
        {
            Table tbl= new Table("Table");
            // GetColumnCount also sets props as a side effect.
            tbl.ExpandedColumnCount = GetColumnCount();
            // One extra row counts the header, so 3 items give an ExpandedRowCount of 4; each
            // document header and footer row counts as well.
            tbl.ExpandedRowCount = (ulong)objdata.Count + 1 + (ulong)(headers == null ? 0 : headers.Length) + (ulong)(footers == null ? 0 : footers.Length);
            return tbl.GetElement();
        }
        ulong GetColumnCount()
        {
            // With an empty list, props is empty and no columns are counted, but header, caption
            // and footer rows are still written.
            if (objdata.Count > 0)
            {
                object objitem= objdata[0];
                // DeclaredOnly leaves out properties inherited from a base class, so only the item
                // type's own public properties become columns.
                props = objitem.GetType().GetProperties(BindingFlags.Instance
                | BindingFlags.Public | BindingFlags.DeclaredOnly);                
                return (ulong)props.Length;
            }
            props = new PropertyInfo[0];
            return 0;
        }
     

        /// <summary>
        /// Only properties marked with CellTemplateAttribute get column settings; unmarked
        /// properties get a bare Column entry, so the settings stay on their own columns.
        /// </summary>
        string DefineColumns(XmlDocument xdoc)
        {
           // The node is never added to the document; it only collects Column XML as text.
           XmlNode cols = xdoc.CreateNode(XmlNodeType.Element, "Columns", string.Empty);
            for (int i=0;i<props.Count();i++)
            {
                PropertyInfo prop= props[i];
                object[] attributes = prop.GetCustomAttributes(typeof(CellTemplateAttribute), false);
                CellTemplateAttribute cellattribute = attributes.OfType<CellTemplateAttribute>().FirstOrDefault();
                if (cellattribute != null)
                {
                    Column column = new Column("Column");
                    column.AutoFitWidth = cellattribute.AutoFitWidth;
                    column.Hidden = cellattribute.Hidden;
                    column.Span = cellattribute.Span;
                    cols.InnerXml += column.ToString();
                }               
                else
                    cols.InnerXml += new Column("Column").ToString();
            }
            return cols.InnerXml;
        }

        /// <summary>
        /// Captions and header styles come from the attribute; unmarked properties get an empty
        /// header cell, so each caption stays over its data column.
        /// </summary>
        string DefineHeaderRow()
        {
            Row hrow = new Row("Row");
            hrow.AutoFitHeight = true;
            // Cell is set before the loop so each Add below has a cell to collect into.
            hrow.Cell = new Cell("Cell");
            for (int i = 0; i < props.Count(); i++)
            {
                PropertyInfo prop = props[i];
                object[] attributes = prop.GetCustomAttributes(typeof(CellTemplateAttribute), false);
                CellTemplateAttribute cellattribute = attributes.OfType<CellTemplateAttribute>().FirstOrDefault();
                if (cellattribute != null)
                {
                    // Captions are always typed String, whatever the property's type.
                    Data cdata = new Data("Data", XMLSpredGear.Core.DataType.String);
                    cdata.Value = cellattribute.Caption;
                    Cell cell = new Cell("Cell");
                    cell.Data = cdata;
                    // The header takes StyleID while data cells take CellStyleID, so captions and
                    // values are styled apart.
                    cell.StyleID= cellattribute.StyleID;
                    hrow.Cell.Add(cell);                    
                }
                else
                    hrow.Cell.Add(new Cell("Cell"));
            }
            return hrow.ToString();            
        }

        string DefineRows(object objitem)
        {
            Row row = new Row("Row");
            row.AutoFitHeight = true;
            row.Cell = new Cell("Cell");
            // Walks props in the same order as DefineColumns and DefineHeaderRow, so each cell
            // lands under its caption.
            foreach (PropertyInfo prop in props)
            {
                // The property's type is mapped to a DataType member name, so Int32 gives Number
                // and a type with no match gives String.
                Data cdata = new Data("Data",(XMLSpredGear.Core.DataType)Enum.Parse(typeof(XMLSpredGear.Core.DataType),prop.MapPropertyType(),true));
                // A null value is written as an empty string rather than skipped, so cells stay
                // aligned with their columns; dates and flags take the form their type reads.
                cdata.Value = prop.GetValue(objitem, null)!=null? Extensions.GetValue(prop, objitem).ToString():string.Empty;
                Cell cell = new Cell("Cell");
                cell.Data = cdata;
                object[] attributes = prop.GetCustomAttributes(typeof(CellTemplateAttribute), false);
                CellTemplateAttribute cellattribute = attributes.OfType<CellTemplateAttribute>().FirstOrDefault();
                // Cells of unmarked properties get no style ID.
                if (cellattribute != null)
                {                    
                    cell.StyleID = cellattribute.CellStyleID;
                }
                row.Cell.Add(cell);
            }
            return row.ToString();
        }

        /// <summary>
        /// Each document header or footer becomes a row holding one String cell; null gives no
        /// rows.
        /// </summary>
        string DefineExternalRows(ExternalRow[] externalRows)
        {
            string strrows = string.Empty;
            if (externalRows != null)
            {
                foreach (ExternalRow extrow in externalRows)
                {
                    Row hrow = new Row("Row");
                    hrow.Cell = new Cell("Cell");
                    Data cdata = new Data("Data", XMLSpredGear.Core.DataType.String);
                    cdata.Value = extrow.Text;
                    // The object initializer sets the style and data in one step.
                    hrow.Cell.Add(new Cell("Cell") { StyleID = extrow.StyleID, Data = cdata });
                    strrows += hrow.ToString();
                }
            }
            return strrows;
        }
    }
}
