/*
 * Declares an internal class with no members in the Terminal namespace.
 */
namespace Terminal
{
    class NetworkLayer
    {
    }
}
