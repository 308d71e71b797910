/*
 * Borders element in the ss spreadsheet namespace that can hold one Border child and has no
 * attributes. The child is registered under the key Border as the Border's string form, and only
 * when a Border is set.
 */
namespace XMLSpredGear.Headers
{
    using System.Collections.Generic;
    using XMLSpredGear.Core;

    public class Borders : BaseElement
    {
        private Border bBorder;

        public Borders()
            : base("Borders")
        {
        }

        public Borders(Border bborder)
            : this()
        {
            this.bBorder = bborder;
        }

        public Border Border
        {
            get
            {
                return this.bBorder;
            }

            set
            {
                this.bBorder = value;
            }
        }

        /// <summary>
        /// With no Border set, the child map comes back empty.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {            
            IDictionary<string, string> retVal = new Dictionary<string, string>();
            if (this.Border != null)
                retVal.Add("Border", this.Border.ToString());
            return retVal;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();            
            return retVal;
        }

        protected override void SetDefaults()
        {            
        }

        /// <summary>
        /// This override and the one below place the element and its attributes in the spreadsheet
        /// namespace under the ss prefix.
        /// </summary>
        internal override string GetAttributeNamespace()
        {
            return "ss";
        }

        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }        
    }
}
