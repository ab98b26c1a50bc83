/// <summary>
/// Names the index of the character's text tab; MESSAGE is 0.
/// </summary>
public enum CharacterTab
{
    MESSAGE
}
