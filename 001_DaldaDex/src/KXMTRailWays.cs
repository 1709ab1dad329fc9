namespace DaldaDex
{
    static class KXMTRailWays
    {
    }
}
