namespace Medical
{
    /// <summary>The payments received for the calls.</summary>
    public class BL_CALLPAYMENTINFO
    {
        public string ConnectionString = "";

        /// <summary>Deletes the payment of a call with the given cheque number.</summary>
        public bool DeletePayment(string callNumber, string chequeNo)
        {
            return BLQuery.Run(ConnectionString, "DELETE FROM CALLPAYMENTINFO WHERE CALLNUMBER = @p0 AND CHEQUENO = @p1", callNumber, chequeNo);
        }
    }
}
