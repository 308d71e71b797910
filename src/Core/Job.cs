/*
 * A Job is built in one of two shapes. The header-only constructor sets the header text, style and
 * group flag, leaves the data list null, and marks IsHaderJob true. The data constructor also
 * stores a list and marks IsHaderJob false. Nothing changes after construction, and every getter
 * is internal.
 */
using System.Collections.Generic;
using System.Collections;

namespace XMLSpredGear.Core
{
    public class Job
    {
        private string m_header;
        private string m_styleID;
        private bool m_headerjob;
        /// <summary>
        /// Stays null for header-only jobs, so callers should check IsHaderJob before reading
        /// DataObject.
        /// </summary>
        private IList objdata;
        private bool m_begingroup;

        public Job(string header, string styleID, bool beginGroup)
        {
            this.m_header = header;
            this.m_styleID = styleID;
            this.m_begingroup = beginGroup;
            this.m_headerjob = true;
        }
        public Job(IList data, string header, string headerStyleID, bool beginGroup)
        {
            this.objdata = data;
            this.m_header = header;
            this.m_styleID = headerStyleID;
            this.m_begingroup = beginGroup;
            this.m_headerjob = false;
        }
        internal string HeaderString
        {
            get { return m_header; }
        }
        internal string HeaderStyleID
        {
            get { return m_styleID; }
        }
        internal IList DataObject
        {
            get { return objdata; }
        }
        internal bool IsHaderJob
        {
            get { return m_headerjob; }
        }
        internal bool BeginGroup
        {
            get { return m_begingroup; }
        }

    }
}
