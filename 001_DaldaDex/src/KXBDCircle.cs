namespace DaldaDex
{
    static class KXBDCircle
    {
    }
}
