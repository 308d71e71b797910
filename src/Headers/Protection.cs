/*
 * Builds a style's protection element: two optional flags written as ss-prefixed attributes with
 * values 1 or 0, and no child elements.
 */
using System;
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class Protection : BaseElement
    {
        #region Fields

        /// <summary>
        /// A null flag leaves its attribute out; the two-flag constructor sets both, so both are
        /// then written.
        /// </summary>
        private bool? m_Protected;
        private bool? m_HideFormula;

        #endregion Fields

        #region Constructors

        public Protection(string strlocalname)
            : base(strlocalname)
        {

        }

        public Protection(string strlocalname, bool isprotected, bool hideformula)
            : this(strlocalname)
        {
            Protected = isprotected;
            HideFormula = hideformula;
        }

        #endregion Constructors

        #region Properties

        public bool? Protected
        {
            get { return m_Protected; }
            set { m_Protected = value; }
        }

        public bool? HideFormula
        {
            get { return m_HideFormula; }
            set { m_HideFormula = value; }
        }

        #endregion Properties

        /// <summary>
        /// Together with the URI below, this turns the keys into ss:Protected and ss:HideFormula,
        /// bound to the spreadsheet namespace.
        /// </summary>
        internal override string GetAttributeNamespace()
        {
            return "ss";
        }

        internal override string GetAttributeNamespaceURI()
        {
            return "urn:schemas-microsoft-com:office:spreadsheet";
        }

        #region Overriden Methods

        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            // True is written as "1" and false as "0"; ToByte would also give "0" for null, but
            // null never reaches it here.
            if (Protected != null)
                dict.Add("Protected", Protected.ToByte().ToString());
            if (HideFormula != null)
                dict.Add("HideFormula", HideFormula.ToByte().ToString());
            return dict;
        }

        /// <summary>
        /// There are no children, so the element carries only its attributes.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<String, String> dict = new Dictionary<String, String>();
            return dict;
        }

        #region OverRides

        protected override void SetDefaults()
        {
        }

        #endregion OverRides

        #endregion Overriden Methods
    }
}
