namespace DaldaDex
{
    static class KXMTDams
    {
    }
}
