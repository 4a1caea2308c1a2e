/// <summary>
/// Store brand an app is uploaded under; the settings assets name the values.
/// </summary>
public enum Brand
{
}
