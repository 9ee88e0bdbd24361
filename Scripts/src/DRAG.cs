/// <summary>
/// Horizontal finger drag directions, held by mainMenu's dragDirection field.
/// </summary>
[System.Serializable]
public enum DRAG
	{
	LEFT,
	RIGHT,
	NONE
}
