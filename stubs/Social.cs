// Stand-in for the social services, OpenFeint's leaderboards and achievements and a Facebook post: each prints what it is sent.
using System;

public static class OpenFeint
{
	public static void SubmitScore(string leaderboardId, long score) => Console.WriteLine("OpenFeint score " + leaderboardId + " " + score);
	public static void UnlockAchievement(string achievementId) => Console.WriteLine("OpenFeint achievement " + achievementId);
}
public static class Facebook
{
	public static void Post(string message) => Console.WriteLine("Facebook post: " + message);
}
