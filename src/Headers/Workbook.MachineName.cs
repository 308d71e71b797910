using XMLSpredGear.Core;
using System.Collections.Generic;

namespace XMLSpredGear.Headers
{
    public partial class Workbook : BaseElement
    {
        private string strmachinename;

        public string MachineName
        {
            get
            {
                return strmachinename;
            }

            set
            {
                strmachinename = value;
            }
        }
        
        //Namespace used by this element and its attributes.
        internal override string GetAttributeNamespace()
        {
            return string.Empty;
        }

        //The namespace of this element and its attributes.
        internal override string GetAttributeNamespaceURI()
        {
            return string.Empty;
        }        
    }    
}
