namespace DaldaDex
{
    static class KXMTCanal
    {
    }
}
