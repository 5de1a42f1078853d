/*
 * Plays songs and sound effects for real through the XNA static MediaPlayer, as the shared state
 * any media player can point to while sound is on. A song is only restarted when it differs from
 * the player's current one, and stopping records Silence as current.
 */
using GameEngine.LNS;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
namespace GameEngine.AudioNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal class MediaPlayerActiveS : MediaPlayerFS
	{
		public static readonly MediaPlayerActiveS Instance=new MediaPlayerActiveS();
		public override void PlaySong(MediaPlayerF mediaPlayer, Song song)
		{
			// Asking for the song that is already current does nothing, so repeated calls never
			// restart it from the beginning.
			if(song != mediaPlayer.CurrentSong)
			{
				mediaPlayer.CurrentSong=song;
				Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
				Microsoft.Xna.Framework.Media.MediaPlayer.Play(mediaPlayer.CurrentSong);
			}
		}
		public override void StopSong(MediaPlayerF mediaPlayer)
		{
			Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
			// Resetting CurrentSong to Silence lets a later PlaySong with the previous song pass
			// the inequality check and start again.
			mediaPlayer.CurrentSong=SongL.Instance.Silence;
		}
		public override void PlaySoundEffect(SoundEffect soundEffect)
		{
			soundEffect.Play();
		}
	}
}
