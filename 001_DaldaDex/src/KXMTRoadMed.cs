namespace DaldaDex
{
    static class KXMTRoadMed
    {
    }
}
