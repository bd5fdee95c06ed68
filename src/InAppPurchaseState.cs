/// <summary>
/// States an iOS in-app purchase transaction can end in.
/// </summary>
public enum InAppPurchaseState
{
    Purchased,
    Failed,
    Deferred,
    Restored
}
