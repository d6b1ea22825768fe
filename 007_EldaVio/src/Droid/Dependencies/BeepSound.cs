/*
 * Plays a short success or failure tone on the alarm audio stream, ignoring any error from the
 * tone generator.
 */
using System;
using EldaVio.Globals;
using Android.Media;

[assembly: Xamarin.Forms.Dependency(typeof(EldaVio.Droid.Dependencies.BeepSound))]
namespace EldaVio.Droid.Dependencies
{
    public class BeepSound : IBeepSound
    {
        /// <summary>
        /// One generator per instance, made at construction at volume 100, the top of
        /// ToneGenerator's scale; both methods share it.
        /// </summary>
        private readonly ToneGenerator _toneGenerator = new ToneGenerator(Stream.Alarm, 100);

        public void PlayGoodBeepSound()
        {
            try
            {
                _toneGenerator.StartTone(Tone.PropBeep);
            }
            catch (Exception)
            {
            }
        }

        public void PlayBadBeepSound()
        {
            try
            {
                _toneGenerator.StartTone(Tone.PropBeep2);
            }
            catch (Exception)
            {
            }
        }
    }
}
