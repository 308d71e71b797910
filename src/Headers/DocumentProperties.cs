/*
 * Holds workbook metadata as four optional strings (author, created, last saved and version) and
 * reports them to BaseElement as child elements. Each value that is non-empty becomes one child
 * built by AddGenericElement under a key of the same name. Null or empty values are left out, so
 * an instance with no values registers no children. The local name given to the constructor is
 * also reported as a Name attribute, unless it is empty.
 */
using System.Collections.Generic;
using XMLSpredGear.Core;

namespace XMLSpredGear.Headers
{
    public class DocumentProperties : BaseElement
    {
        private string strAuthor;
        private string strCreated;
        private string strLastSaved;
        private string strversion;

        public DocumentProperties(string strLocalName)
            :base(strLocalName)
        {            
        }

        /// <summary>
        /// The created and last-saved values are stored as given, with no date parsing; empty
        /// strings, such as the ones ExcelProcessor passes, leave those children out.
        /// </summary>
        public DocumentProperties(string strLocalName, string strauthor, string created, string lastsaved, string version)
            : this(strLocalName)
        {
            this.strAuthor = strauthor;
            this.strCreated = created;
            this.strLastSaved = lastsaved;
            this.strversion = version;
        }

        public string Author
        {
            get
            {
                return strAuthor;
            }
            set
            {
                strAuthor = value;
            }
        }

        public string Created
        {
            get
            {
                return strCreated;
            }
            set
            {
                strCreated = value;
            }
        }

        public string LastSaved
        {
            get
            {
                return strLastSaved;
            }
            set
            {
                strLastSaved = value;
            }
        }

        public string Version
        {
            get
            {
                return strversion;
            }
            set
            {
                strversion = value;
            }
        }

        /// <summary>
        /// Children are added in the order author, created, last saved, version, and each key
        /// matches its child element name.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterElements()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();            
            if (!string.IsNullOrEmpty(Author))
            {
                retVal.Add("Author", AddGenericElement("Author", Author));
            }
            if (!string.IsNullOrEmpty(Created))
            {
                retVal.Add("Created", AddGenericElement("Created", Created));
            }
            if (!string.IsNullOrEmpty(LastSaved))
            {
                retVal.Add("LastSaved", AddGenericElement("LastSaved", LastSaved));
            }
            if (!string.IsNullOrEmpty(Version))
            {
                retVal.Add("Version", AddGenericElement("Version", Version));
            }
            return retVal;
        }

        /// <summary>
        /// An empty local name adds no Name attribute, so the map can come back empty.
        /// </summary>
        protected internal override IDictionary<string, string> RegisterAttributes()
        {
            IDictionary<string, string> retVal = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(LocalName))
                retVal.Add("Name", LocalName);
            return retVal;
        }

        protected override void SetDefaults()
        {            
        }
    }
}
