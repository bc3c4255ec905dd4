/// <summary>
/// Has no members in the code shown here; Store calls it for the folder and for encrypted reads and
/// writes.
/// </summary>
internal sealed class SettingsStorage
{
}
