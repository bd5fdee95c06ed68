/// <summary>
/// Where an iAd banner sits: TOP 0 or BOTTOM 1.
/// </summary>
public enum iAdGravity {
	TOP = 0,
	BOTTOM = 1
}
