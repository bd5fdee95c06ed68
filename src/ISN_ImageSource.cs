/// <summary>
/// Sources from which an iOS image can be picked.
/// </summary>
public enum ISN_ImageSource
{
    Library,
    Album,
    Camera    
}
