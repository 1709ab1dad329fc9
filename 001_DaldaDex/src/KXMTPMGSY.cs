namespace DaldaDex
{
    static class KXMTPMGSY
    {
    }
}
