/*
 * Abstract contract for playing or stopping a Song through a passed MediaPlayerF, and for playing
 * a SoundEffect.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;


namespace GameEngine.AudioNS
{
  public abstract class MediaPlayerFS
  {
    public abstract void PlaySong(MediaPlayerF mediaPlayer, Song song);
    public abstract void StopSong(MediaPlayerF mediaPlayer);
    public abstract void PlaySoundEffect(SoundEffect soundEffect);
  }
}
