// Stand-in for the phone's ad, rating and game-center services, which the game reaches through
// ExternalInterfaceHandler. Not rebuilt: it prints each request it gets, keeps the best score sent
// with Send_Score, and on Show_Score prints that leaderboard, handing it to the callback if any.
using System;

public static class DeviceServices
{
	static int mBestScore;

	public static void Request(string type, string data, Action<string> callback)
	{
		Console.WriteLine("[device] " + type + (data == "" ? "" : " " + data));
		if (type == "Send_Score")
			mBestScore = Math.Max(mBestScore, int.Parse(data));
		if (type == "Show_Score")
		{
			string board = "[game center] best score " + mBestScore;
			Console.WriteLine(board);
			if (callback != null)
				callback(board);
		}
	}

	public static void BackGroundAds(string mode)
	{
		Console.WriteLine("[device] background full-screen ads " + mode);
	}
}
