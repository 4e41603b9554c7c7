/*
 * Defines an empty user entity that providers receive when checking codes.
 */
namespace GALREVAN.Identity.DB.Entities
{
    public class IdmUser
    {
    }
}
