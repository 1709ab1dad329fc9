namespace DaldaDex
{
    static class KXBDCompDef
    {
    }
}
