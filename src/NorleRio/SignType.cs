/*
 * Message kinds: Scrolling moves text sideways, Rolling shows lines in turn.
 */
namespace NorleRio
{
    public enum SignType
    {
        Scrolling,
        Rolling
    }
}
