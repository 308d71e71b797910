/*
 * Helpers that turn nullable flags and reflected property values into text for the spreadsheet
 * XML: ToByte maps a flag to 1 or 0, MapPropertyType names the DataType for a property's type, and
 * GetValue reads a property, reformatting DateTime and Boolean values.
 */
using System;
using System.Reflection;

namespace XMLSpredGear.Core
{
    internal static class Extensions
    {
        /// <summary>
        /// Null and false both give 0, so an unset flag reads the same as false.
        /// </summary>
        internal static byte ToByte(this bool? bolval)
        {
            if (bolval == null)
                return 0;
            else if (bolval == true)
                return 1;
            else
                return 0;
        }

        internal static string MapPropertyType(this PropertyInfo propinfo)
        {
            DataType dataType = DataType.String;
            string proptype = propinfo.PropertyType.Name;
            // Matching is by the short type name only, so a Double property maps to String, and an
            // int? property, whose type name is Nullable`1, also falls to the default String.
            switch (proptype)
            {
                case "String":
                    dataType = DataType.String;
                    break;
                case "Int32":
                    dataType = DataType.Number;
                    break;
                case "DateTime":
                    dataType = DataType.DateTime;
                    break;
                case "Boolean":
                    dataType = DataType.Boolean;
                    break;
                default:
                    dataType = DataType.String;
                    break;
            }
            // Returns the member's name, such as "Number" for an Int32 property.
            return Enum.GetName(typeof(DataType), dataType);
        }

        /// <summary>
        /// Every type except DateTime and Boolean is returned as the raw property value.
        /// </summary>
        internal static object GetValue(this PropertyInfo propinfo, object objitem)
        {
            object o = null;
            switch (propinfo.PropertyType.Name)
            {
                case "String":
                    o = propinfo.GetValue(objitem, null);
                    break;
                case "Int32":
                    o = propinfo.GetValue(objitem, null);
                    break;
                case "Double":
                    o = propinfo.GetValue(objitem, null);
                    break;
                // Only a non-nullable DateTime property has the type name DateTime; a DateTime?
                // property goes to the default branch and is returned unformatted.
                case "DateTime":
                    o = "";
                    if (propinfo.GetValue(objitem, null) != null)
                    {
                        // The value is returned in the sortable form the DateTime cell type reads,
                        // as in 2026-11-02T00:00:00, whatever the current culture.
                        o = ((DateTime)propinfo.GetValue(objitem, null)).ToString("s");
                    }
                    break;
                case "Boolean":
                    // A flag goes out as 1 or 0, as the Boolean cell type reads it.
                    o = ((bool?)propinfo.GetValue(objitem, null)).ToByte();
                    break;
                default:
                    o = propinfo.GetValue(objitem, null);
                    break;
            }
            return o;
        }
    }
}
