namespace DrareRel
{
}
