namespace Medical
{
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>Moves calls (run reports) from one payment stage to another.</summary>
    public class CallTransfer
    {
        public Session session;
        public string connectionString = "";
        /// <summary>The run ids of the calls to move to in-house.</summary>
        public ArrayList CallNo = new ArrayList();
        /// <summary>Set when the user has already answered a question about these calls (so none is asked again).</summary>
        public bool MessageDisplayed;
        /// <summary>The call number and the run id of the call whose full payment was received.</summary>
        public string CNo = "";
        public string callNumber = "";

        /// <summary>Moves the calls of CallNo to in-house, once the user agrees (unless already asked).</summary>
        public void ToInHouseCalls()
        {
            if (!MessageDisplayed && MessageBox.Show("Move the selected calls to in-house?", session.MsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            foreach (object runId in CallNo)
                Move(runId.ToString(), b.l("SQBIAA=="));
        }

        /// <summary>Moves the call whose full payment was received to fully paid.</summary>
        public void PaymentReceivedFromFullyPaid()
        {
            Move(callNumber, b.l("RgBQAA=="));
        }

        private bool Move(string runId, string stage)
        {
            return BLQuery.Run(connectionString, "UPDATE RUN_REPORT SET " + Run_Constants.PAYMENTSTAGE + " = @p0 WHERE " + Run_Constants.RUN_ID + " = @p1", stage, runId);
        }
    }
}
