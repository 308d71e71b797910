/*
 * Plain holder for a row's text and style ID, both strings with no defaults or checks; nothing
 * here builds XML or reads the values.
 */
namespace XMLSpredGear.Templates
{
    public class ExternalRow
    {
        private string strText;
        private string strStyleID;

        public string Text
        {
            get
            {
                return this.strText;
            }

            set
            {
                this.strText = value;
            }
        }

        public string StyleID
        {
            get
            {
                return this.strStyleID;
            }

            set
            {
                this.strStyleID = value;
            }
        }
    }
}
