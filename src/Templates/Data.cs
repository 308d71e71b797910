/*
 * Data element in the ss spreadsheet namespace that holds one typed value. Its type is always
 * reported as a Type attribute named after the DataType member. Ticked is added only when Tick has
 * a value. The value text is registered under the Value key only when non-empty, so a null or
 * empty value adds nothing. ExcelProcessor uses it with DataType.String for header and caption
 * text.
 */
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Templates
{
    public class Data : BaseElement
    {
        private DataType dtDataType;
        /// <summary>
        /// Nullable so that an unset tick differs from false; only the three-argument constructor
        /// or the setter gives it a value.
        /// </summary>
        private bool? bTick;
        private string strValue;
        
        /// <summary>
        /// The data type is fixed here but can still be changed through DataType before the element
        /// is output.
        /// </summary>
        public Data(string strLocalName, DataType dataType)
            :base(strLocalName)
        {
            this.dtDataType = dataType;
        }

        public Data(string strLocalName, DataType dataType, bool tick)
            :this(strLocalName, dataType)
        {            
            this.bTick = tick;
        }

        public DataType DataType
        {
            get
            {
                return dtDataType;
            }

            set
            {
                dtDataType = value;
            }
        }

        public bool? Tick
        {
            get
            {
                return bTick;
            }
            
            set
            {
                bTick = value;
            }
        }

        public string Value
        {
            get
            {
                return strValue;
            }
            
            set
            {
                strValue = value;
            }
        }

        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();            
                if (!string.IsNullOrEmpty(this.Value))
                    retVal.Add("Value", this.Value);
            return retVal;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();            
                retVal.Add("Type", System.Enum.GetName(typeof(DataType), this.DataType));
                if (this.Tick.HasValue)
                    retVal.Add("Ticked", this.Tick.ToByte().ToString());
            return retVal;
        }

        protected override void SetDefaults()
        {            
        }

        //Namespace used by this element and its attributes.
        internal override string GetAttributeNamespace()
        {
            return "ss";
        }

        //The namespace of this element and its attributes.
        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }
    }
}
