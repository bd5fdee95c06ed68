/// <summary>
/// Result codes for iOS dialogs, covering yes/no and rating prompts, 0 to 4.
/// </summary>
public enum IOSDialogResult
{
    YES = 0,
    NO = 1,
    RATED = 2,
    REMIND = 3,
    DECLINED = 4
}
