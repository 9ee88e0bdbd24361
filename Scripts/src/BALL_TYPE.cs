/// <summary>
/// Ball skins chosen in settings; the choice is stored as an integer.
/// </summary>
[System.Serializable]
public enum BALL_TYPE
	{
	FOOTBALL,
	METAL,
	CHROME,
	GLASS1
}
