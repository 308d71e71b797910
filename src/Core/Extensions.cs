using System;
using System.Reflection;

namespace XMLSpredGear.Core
{
    internal static class Extensions
    {
        /// <summary>
        /// null and false both give 0. Callers that must tell them apart check for null first, as
        /// the element classes do.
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
            // The match is on the short type name, so a nullable property, whose name is
            // Nullable`1, falls to String.
            string proptype = propinfo.PropertyType.Name;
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
                case "bool":
                    dataType = DataType.Boolean;
                    break;
                default:
                    dataType = DataType.String;
                    break;
            }
            // Returns the enum member's name as text, as in "Number".
            return Enum.GetName(typeof(DataType), dataType);
        }

        /// <summary>
        /// Every type except DateTime is returned as the raw property value.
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
                case "DateTime":
                    o = "";
                    if (propinfo.GetValue(objitem, null) != null)
                    {
                        // The value goes through a string and back using the current culture, and
                        // is returned as a short date string, so the time of day is dropped.
                        o = DateTime.Parse(propinfo.GetValue(objitem, null).ToString()).ToShortDateString();
                    }
                    break;
                case "bool":
                    o = propinfo.GetValue(objitem, null);
                    break;
                default:
                    o = propinfo.GetValue(objitem, null);
                    break;
            }
            return o;
        }
    }
}
