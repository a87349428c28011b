/*
 * An empty internal class under the Properties namespace, with no members.
 */
namespace valtanix.Properties
{
    internal class Resources
    {
    }
}
