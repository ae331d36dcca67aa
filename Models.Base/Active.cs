namespace Models.Base
{
    public enum Active
    {
        No = 0,
        Yes = 1
    }
}
