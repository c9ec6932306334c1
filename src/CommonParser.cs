/*
 * Declares the CommonParser class in this namespace; it has no members.
 */
namespace CoreParserUtilities
{
    public class CommonParser
    {
    }
}
