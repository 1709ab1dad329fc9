namespace DaldaDex
{
    static class KXMTPMGSYSingle
    {
    }
}
