/*
 * Declares an empty internal class with no members, visible only within its own assembly.
 */
namespace Models.WorkFlow.ApiDto
{
    internal class ApiTestModel
    {
        
    }
}
