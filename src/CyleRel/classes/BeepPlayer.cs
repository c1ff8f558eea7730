using System.Media;

namespace CyleRel.classes
{
    /// <summary>
    /// The race console's beep player. Mono's SoundPlayer plays each Play() on a thread of its own
    /// through one sound device, and two plays at once (reads of two devices together) corrupt the
    /// sound library's memory and end the program; here the plays take turns in the background.
    /// </summary>
    internal class BeepPlayer : SoundPlayer
    {
        public new void Play() => Task.Run(() => { lock (this) PlaySync(); });
    }
}
