// Stand-in for Vlc.DotNet's MediaStates (Vlc.DotNet and libvlc are not to be had): the state of
// a media player.
namespace Vlc.DotNet.Core.Interops.Signatures
{
    public enum MediaStates
    {
        NothingSpecial,
        Playing,
        Paused,
        Stopped
    }
}
