namespace Models.WorkFlow
{

}
