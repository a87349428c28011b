/*
 * Names two scrolling modes, Touch and NonTouch, which take the values 0 and 1.
 */
namespace valtanix
{
    public enum ScrollMode
    {
        Touch,
        NonTouch
    }
}
