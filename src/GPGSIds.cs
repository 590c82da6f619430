/*
 * Holds Play Games ids as compile-time constants. There are six achievement levels (rookie,
 * novice, amateur, pro, master, genius), each with a plain and a race variant, making twelve
 * achievement ids. A highscore leaderboard also comes in both variants. Because the fields are
 * const, their values are copied into calling code at compile time, so changing one means
 * rebuilding the callers.
 */
using UnityEngine;
public static class GPGSIds {
	public const string achievement_genius = "YOUR_ACHIEVEMENT_GENIUS_ID";
	public const string leaderboard_highscore = "YOUR_LEADERBOARD_HIGHSCORE_ID";
	public const string achievement_rookie_race = "YOUR_ACHIEVEMENT_ROOKIE_RACE_ID";
	public const string achievement_amateur_race = "YOUR_ACHIEVEMENT_AMATEUR_RACE_ID";
	public const string achievement_pro = "YOUR_ACHIEVEMENT_PRO_ID";
	public const string achievement_novice_race = "YOUR_ACHIEVEMENT_NOVICE_RACE_ID";
	public const string achievement_amateur = "YOUR_ACHIEVEMENT_AMATEUR_ID";
	public const string achievement_novice = "YOUR_ACHIEVEMENT_NOVICE_ID";
	public const string achievement_master = "YOUR_ACHIEVEMENT_MASTER_ID";
	public const string leaderboard_highscore_race = "YOUR_LEADERBOARD_HIGHSCORE_RACE_ID";
	public const string achievement_master_race = "YOUR_ACHIEVEMENT_MASTER_RACE_ID";
	public const string achievement_pro_race = "YOUR_ACHIEVEMENT_PRO_RACE_ID";
	public const string achievement_genius_race = "YOUR_ACHIEVEMENT_GENIUS_RACE_ID";
	public const string achievement_rookie = "YOUR_ACHIEVEMENT_ROOKIE_ID";
}
