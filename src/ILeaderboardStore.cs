using System.Collections.Generic;

namespace Match3
{
	/// <summary>
	/// Where leaderboard entries live between sessions.
	/// </summary>
	public interface ILeaderboardStore
	{
		List<LeaderboardEntry> Load();

		/// <summary>
		/// The meaning of the returned number is not fixed here.
		/// </summary>
		int Submit(LeaderboardEntry entry);
	}
}
