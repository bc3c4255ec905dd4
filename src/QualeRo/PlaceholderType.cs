/// <summary>
/// A public sealed class with no members, fields or behavior.
/// </summary>
public sealed class PlaceholderType
{
}
