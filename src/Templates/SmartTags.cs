/*
 * SmartTags element that can wrap one GenericElement child and reports no attributes. The child is
 * registered under the key SmartTag as that element's string form, only when it is set, and the
 * element's local name comes from the caller.
 */
namespace XMLSpredGear.Templates
{
    using System.Collections.Generic;
    using XMLSpredGear.Core;

    public class SmartTags : BaseElement
    {
        private GenericElement egSmartTag;

        public SmartTags(string strLocalname)
            : base(strLocalname)
        {
        }
        public SmartTags(string strLocalname, GenericElement smarttag)
            :this(strLocalname)
        {
            this.egSmartTag = smarttag;
        }

        public GenericElement SmartTag
        {
            get
            {
                return egSmartTag;
            }

            set
            {
                egSmartTag = value;
            }
        }

        /// <summary>
        /// With no SmartTag set, the registered child map is empty.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();
            if (SmartTag != null)
                retVal.Add("SmartTag", SmartTag.ToString());
            return retVal;
        }

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            return new Dictionary<string, string>();
        }

        protected override void SetDefaults()
        {
        }
    }
}
