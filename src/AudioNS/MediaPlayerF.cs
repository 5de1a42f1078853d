/*
 * Wraps the XNA MediaPlayer in one shared instance that forwards play, stop and sound-effect calls
 * to a state object. A background thread plays and stops a silent song, then switches that state
 * from inactive to active.
 */
using System.Threading;
using GameEngine.LNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
namespace GameEngine.AudioNS
{
	public class MediaPlayerF
	{
		private Song currentSong;
		private float Volume { get => MediaPlayer.Volume; set => MediaPlayer.Volume = value; }
		public Song CurrentSong { get => currentSong; internal set => currentSong = value; }
		private MediaPlayerFS state;
		private MediaPlayerFS State { get => state; set => state = value; }
		public static readonly MediaPlayerF Instance = new MediaPlayerF ();
		private MediaPlayerF ()
		{
			// Inactive is set before the thread starts, so the thread's later switch to active
			// cannot be overwritten by this constructor.
			Thread loadTempSong = new Thread (LoadMediaPlayer);
			State = MediaPlayerInactiveS.Instance;
			loadTempSong.Start ();
			MediaPlayer.IsRepeating = false;
			Volume = 1.0f;
		}

		private void LoadMediaPlayer ()
		{
			MediaPlayer.Stop ();
			MediaPlayer.Play (SongL.Instance.Silence);
			MediaPlayer.Stop ();
			State = MediaPlayerActiveS.Instance;
		}

		public void PlaySong (Song song)
		{
			// What this does depends on whether the background load has finished yet.
			State.PlaySong (this, song);
		}

		public void StopSong ()
		{
			State.StopSong (this);
		}

		public void PlaySoundEffect (SoundEffect soundEffect)
		{
			State.PlaySoundEffect (soundEffect);
		}
	}
}
