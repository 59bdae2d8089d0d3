/*
 * Declares an enum with two values in the TVOnDesktop namespace.
 */
namespace TVOnDesktop
{
    /// <summary>
    /// Members get implicit values 0 and 1, so reordering them changes their numbers.
    /// </summary>
    public enum ServerInfoOptions { ChannelVersion, UpdateUrl };
}
