namespace DaldaDex
{
    static class DataExtractions
    {
    }
}
