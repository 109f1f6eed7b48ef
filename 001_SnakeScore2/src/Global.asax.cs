/*
 * Sets up the in-memory leaderboard that the score web service reads and writes. When the
 * application starts, a DataSet holding one SnakeScores table with five typed columns is built and
 * stored in a static field. The other application and session event handlers are empty.
 */
namespace SnakeScore2 {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;

    public class Global : System.Web.HttpApplication {
        public Global() {
            InitializeComponent();
        }

        /// <summary>
        /// All requests share this one object. SnakeScore locks on it before reading or changing
        /// it, and it stays null until Application_Start has run.
        /// </summary>
        public static DataSet ScoresDS;

        protected void Application_Start(
            Object sender,
            EventArgs e) {
            ScoresDS = new DataSet();
            ScoresDS.DataSetName = "NewDataSet";
            // The table name and column names must match the strings SnakeScore uses to look up
            // the table and fill rows.
            ScoresDS.Tables.Add("SnakeScores");
            ScoresDS.Tables["SnakeScores"].Columns.Add("Id", Type.GetType("System.Int32"));
            ScoresDS.Tables["SnakeScores"].Columns.Add("Initials", Type.GetType("System.String"));
            ScoresDS.Tables["SnakeScores"].Columns.Add("SnakeLength", Type.GetType("System.Int16"));
            ScoresDS.Tables["SnakeScores"].Columns.Add("DelegateId", Type.GetType("System.String"));
            ScoresDS.Tables["SnakeScores"].Columns.Add("DateScored", Type.GetType("System.DateTime"));
        }

        protected void Session_Start(
            Object sender,
            EventArgs e) {
        }

        protected void Application_BeginRequest(
            Object sender,
            EventArgs e) {
        }

        protected void Application_EndRequest(
            Object sender,
            EventArgs e) {
        }

        protected void Application_AuthenticateRequest(
            Object sender,
            EventArgs e) {
        }

        protected void Application_Error(
            Object sender,
            EventArgs e) {
        }

        protected void Session_End(
            Object sender,
            EventArgs e) {
        }

        protected void Application_End(
            Object sender,
            EventArgs e) {
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Creates the container held in components, which is otherwise unused by the handlers
        /// here.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
