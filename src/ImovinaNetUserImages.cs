/*
 * Declares a public class with no members, fields or behavior.
 */
namespace Obsalin
{
    public class ImovinaNetUserImages
    {
    }
}
