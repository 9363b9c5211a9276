/// <summary>
/// Two-value enum with Image as 0 and Text as 1.
/// </summary>
public enum type
{
    Image,
    Text
}
