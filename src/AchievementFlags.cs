/*
 * A flag set for achievements; only None, which is 0, is declared.
 */
using System;

[Flags]
public enum AchievementFlags
{
	None = 0
}
