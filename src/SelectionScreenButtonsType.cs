/// <summary>
/// Kind of buttons shown on the level selection screen; the settings asset names the values.
/// </summary>
public enum SelectionScreenButtonsType
{
}
