namespace Models.WorkFlow
{
}
