/// <summary>
/// Image encodings for loading pictures from the iOS gallery.
/// </summary>
public enum IOSGalleryLoadImageFormat
{
    PNG,
    JPEG,
}
