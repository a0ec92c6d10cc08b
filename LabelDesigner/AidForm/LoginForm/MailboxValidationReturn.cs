namespace Json
{
    /// <summary>
    /// Reply of the account service: Success is "True" or "False", Reason says why it failed.
    /// </summary>
    public class MailboxValidationReturn
    {
        public string Success { get; set; }
        public string Reason { get; set; }
    }
}
