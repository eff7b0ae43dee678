/*
 * Holds a connection string field and company address methods; retrieval returns an empty string,
 * and update, insert and delete change nothing.
 */
namespace Medical
{
    public class CompanyAd
    {
        public string connectionString = "";
        /// <summary>
        /// Always returns an empty string, whatever connectionString holds.
        /// </summary>
        public string retriveCompanyAddress()
        {
            string address = "";
            return address;
        }
        public void updateCompmanyAddress(string address)
        {

        }
        public void insertCompanyAddress(string address)
        {
        }
        public void deleteCompanyAddress()
        {
        }

    }
}
