/*
 * Platform hook that plays one of two beeps, good or bad.
 */
namespace EldaVio.Globals
{
    public interface IBeepSound
    {
        void PlayGoodBeepSound();
        void PlayBadBeepSound();
    }
}
