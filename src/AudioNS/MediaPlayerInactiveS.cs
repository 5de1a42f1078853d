/*
 * Muted counterpart of the active state: requests to play songs or effects are ignored. Stopping
 * still halts XNA playback and records Silence, so switching a player into this state can silence
 * what was already playing.
 */
using GameEngine.LNS;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
namespace GameEngine.AudioNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal class MediaPlayerInactiveS : MediaPlayerFS
	{
		public static readonly MediaPlayerInactiveS Instance=new MediaPlayerInactiveS();
		public override void PlaySong(MediaPlayerF mediaPlayer, Song song)
		{
		}
		public override void StopSong(MediaPlayerF mediaPlayer)
		{
			Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
			mediaPlayer.CurrentSong = SongL.Instance.Silence;
		}
		public override void PlaySoundEffect(SoundEffect soundEffect)
		{
		}
	}
}
