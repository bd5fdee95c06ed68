/// <summary>
/// Playback state, repeat and shuffle modes for the iOS music player; repeat and shuffle both keep
/// Default at 0.
/// </summary>
public enum MP_MusicPlaybackState
{
    Stopped,
    Playing,
    Paused,
    MPMInterrupted,
    SeekingForward,
    SeekingBackward
}

public enum MP_MusicRepeatMode
{
    Default,
    None,
    One,
    All
}

public enum MP_MusicShuffleMode
{
    Default,
    Off,
    Songs,
    Albums
}
