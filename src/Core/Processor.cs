/*
 * Abstract builder that collects jobs in a first-in, first-out queue and renders them into one
 * XmlDocument, which it shares with subclasses along with a Styles value. Process runs in a fixed
 * order: it writes the XML declaration, lets the subclass build its header template, then drains
 * the queue and hands each job to ProcessJob in the order it was added. Jobs must be added before
 * Process is called, and the queue is empty afterwards.
 */
using System.Collections.Generic;
using System.Xml;
using XMLSpredGear.Headers;

namespace XMLSpredGear.Core
{
    public abstract class Processor
    {
        private Styles m_styles;
        private Queue<Job> jobque;
        private XmlDocument m_xdoc;

        public Processor(Styles styles)
        {
            m_styles = styles;
            jobque = new Queue<Job>();
            m_xdoc = new XmlDocument();
        }

        public void Add(Job jobItm)
        {
            jobque.Enqueue(jobItm);
        }

        /// <summary>
        /// Takes the oldest job out of the queue; Queue.Dequeue throws InvalidOperationException
        /// when the queue is empty.
        /// </summary>
        internal Job GetNextJob()
        {
            return jobque.Dequeue();
        }

        protected Styles Styles
        {
            get
            {
                return m_styles;
            }
        }

        protected XmlDocument XmlDoc
        {
            get
            {
                return m_xdoc;
            }
        }

        /// <summary>
        /// The declaration has to be the document's first node, and ProcessJob implementations rely
        /// on CreateHeaderTemplate having already built the structure they append to.
        /// </summary>
        public virtual void Process()
        {
            this.CreateProcessingInstructions();
            CreateHeaderTemplate();
            CreatePageTemplate();
        }

        protected virtual void CreateProcessingInstructions()
        {
            XmlProcessingInstruction xpi = XmlDoc.CreateProcessingInstruction("xml", "version='1.0'");
            XmlDoc.AppendChild(xpi);
        }

        protected virtual void CreatePageTemplate()
        {
            // Each job is removed as it is taken, so a second Process call finds no jobs to run.
            while (jobque.Count > 0)
            {
                var jobItm = jobque.Dequeue();
                ProcessJob(jobItm);
            }
        }

        protected abstract void CreateHeaderTemplate();

        protected abstract void ProcessJob(Job jobToProcess);
    }
}
