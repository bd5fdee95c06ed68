/// <summary>
/// Outcome states of a Google Play purchase, starting with PURCHASED at 0.
/// </summary>
public enum GooglePurchaseState
{
    PURCHASED,
    CANCELED,
    REFUNDED
}
