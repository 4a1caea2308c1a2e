/// <summary>
/// Environment chosen on the selection screen, kept across scene loads.
/// </summary>
public class EnviormentSetting
{
    public static bool isGreenEnviorment;
}
