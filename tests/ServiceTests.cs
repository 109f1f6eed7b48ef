/*
 * Calls the score service at the URL in the game's ScoreServiceUrl setting, checking that it keeps
 * only the ten longest scores in descending order and that a failed SetScore changes nothing.
 */
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web.Services.Protocols;
using SnakeSP;
using SnakeSP.ScoreService;
using Xunit;

// These run against the score service that 001_SnakeScore2/serve.sh starts, at the game's own setting.
public class ServiceTests
{
	static Scores Service()
	{
		Scores scores = new Scores();
		scores.Url = ConfigurationManager.OpenExeConfiguration(typeof(Form1).Assembly.Location).AppSettings.Settings["ScoreServiceUrl"].Value;
		return scores;
	}

	[Fact]
	public void ScoresComeBackRankedLongestFirstAndOnlyTheTopTenStay()
	{
		Scores scores = Service();
		// Twelve shuffled lengths, 1001 to 1012, so a top ten must begin with 1012.
		foreach (int length in new[] { 1005, 1011, 1001, 1009, 1003, 1012, 1007, 1002, 1010, 1004, 1008, 1006 })
			scores.SetScore("First", "Last", "FL", length, length.ToString());
		short[] ranked = scores.GetScores().Tables["SnakeScores"].Rows.Cast<DataRow>().Select(row => (short)row["SnakeLength"]).ToArray();
		Assert.Equal(10, ranked.Length);
		Assert.Equal(ranked.OrderByDescending(length => length), ranked);
		Assert.Equal(1012, ranked[0]);
	}

	[Fact]
	public void ANonNumericDelegateIdIsAFaultAndLeavesTheTableAsItWas()
	{
		Scores scores = Service();
		string before = scores.EndGetScores(scores.BeginGetScores(null, null)).GetXml();
		// EndSetScore rethrows the service's fault; comparing the table's XML before and after
		// shows nothing was written.
		Assert.Throws<SoapException>(() => scores.EndSetScore(scores.BeginSetScore("First", "Last", "FL", 9999, "x7", null, null)));
		Assert.Equal(before, scores.GetScores().GetXml());
	}
}
