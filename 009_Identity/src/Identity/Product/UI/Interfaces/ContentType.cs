namespace Identity.Product.UI.Interfaces
{
    public enum ContentType
    {
        TrialWelcome,
        TrialReminder,
        TrialExpired,
        KeyEntry
    }
}
