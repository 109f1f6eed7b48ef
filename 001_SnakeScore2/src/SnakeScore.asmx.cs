/*
 * Web service that keeps a leaderboard of at most ten rows, ordered longest snake first, in the
 * shared DataSet from Global. SetScore inserts a row at its ranked place and trims the table back
 * to ten. GetScores hands back a copy. Both lock on the same shared object, so a reader never sees
 * an insert without its trim.
 */
namespace SnakeScore2
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.Services;

	/// <summary>
	///		Summary description for SnakeScore.
	/// </summary>
	[WebService(Namespace="http://snakelab/")]
	public class SnakeScore : System.Web.Services.WebService
	{
        /// <summary>
        /// Describes the same table and column types that Global.Application_Start builds.
        /// </summary>
        const string XmlDataSetSchemeString = "<xs:schema id=\"NewDataSet\" xmlns=\"\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\"><xs:element name=\"NewDataSet\" msdata:IsDataSet=\"true\" msdata:Locale=\"en-GB\"><xs:complexType><xs:choice maxOccurs=\"unbounded\"><xs:element name=\"SnakeScores\"><xs:complexType><xs:sequence><xs:element name=\"Id\" type=\"xs:int\" minOccurs=\"0\" /><xs:element name=\"Initials\" type=\"xs:string\" minOccurs=\"0\" /><xs:element name=\"SnakeLength\" type=\"xs:short\" minOccurs=\"0\" /><xs:element name=\"DelegateId\" type=\"xs:string\" minOccurs=\"0\" /><xs:element name=\"DateScored\" type=\"xs:dateTime\" minOccurs=\"0\" /></xs:sequence></xs:complexType></xs:element></xs:choice></xs:complexType></xs:element></xs:schema>";

        private IContainer components = null;
  
		public SnakeScore()
		{
			// CODEGEN: This call is required by the ASP.NET Web Services Designer
            InitializeComponent();
		}

		#region Web Services Designer generated code

		/// <summary>
		///		Required designer method
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
		}

		#endregion

		[WebMethod]
		public void SetScore(string firstName, string lastName, string initials, int snakeLength, string delegateID)
		{
            lock (Global.ScoresDS) {
                DataRow NewScore = Global.ScoresDS.Tables["SnakeScores"].NewRow();
                NewScore["Id"] = delegateID;
                NewScore["Initials"] = initials;
                NewScore["SnakeLength"] = snakeLength;
                NewScore["DelegateId"] = delegateID;
                NewScore["DateScored"] = DateTime.Now;
                int pos;
                // Finds the first row with a strictly shorter snake, so ties go after existing
                // equal scores and an earlier score ranks above a later one of the same length.
                // For lengths 30, 20, 20, 10 and a new 20, pos stops at 3 and the row lands before
                // the 10.
                for (pos = 0; pos < Global.ScoresDS.Tables["SnakeScores"].Rows.Count; pos++) {
                    if (snakeLength > (short)Global.ScoresDS.Tables["SnakeScores"].Rows[pos]["SnakeLength"]) {
                        break;
                    }
                }
                Global.ScoresDS.Tables["SnakeScores"].Rows.InsertAt(NewScore, pos);
                // Rows past the tenth are removed from index 10. When ten rows are already held, a
                // new entry that ranks last is removed again at once.
                while (Global.ScoresDS.Tables["SnakeScores"].Rows.Count > 10)
                    Global.ScoresDS.Tables["SnakeScores"].Rows.RemoveAt(10);
            }
		}

		[WebMethod]
		public DataSet GetScores()
		{
            lock (Global.ScoresDS) {
                // Copy returns a separate DataSet with the data, so later SetScore calls do not
                // change what the caller received.
                return Global.ScoresDS.Copy();
            }
		}
	}
}
