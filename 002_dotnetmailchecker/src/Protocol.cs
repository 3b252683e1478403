namespace dotnetmailchecker
{
    public enum Protocol : int
    {
        POP = 0,
        IMAP = 1,
    }
}
