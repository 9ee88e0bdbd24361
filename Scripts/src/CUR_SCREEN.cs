/// <summary>
/// Menu screens that mainMenu switches between; OnGUI draws the current one.
/// </summary>
[System.Serializable]
public enum CUR_SCREEN
	{
	MAIN_MENU,
	LOADING,
	LEVEL_SELECET,
	LEVEL_INFO,
	SETTINGS,
	GMG,
	ABOUT,
	STATS
}
