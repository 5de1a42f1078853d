/*
 * Plays a sprite-sheet animation whose frames sit side by side in one texture row. Start resets
 * the frame and timer. Update is called once per game update and reads the shared Time clock to
 * advance one frame each time FrameDurationInMilliseconds has passed. SourceRectangle then picks
 * the current frame's cell for drawing at Position.
 */
using GameEngine.TimeNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.ContentNS {
    public class Animation {
        Texture2D texture;
        Color color;
        Point position;
        float frameDurationInMilliseconds;
        bool isLooping;
        int currentFrameIndex;
        /// <summary>
        /// Milliseconds spent on the current frame; reset to zero whenever the frame advances.
        /// </summary>
        float currentFrameShownTimeInMilliseconds;

        public Texture2D Texture {
            get => texture;
            private set => texture = value;
        }

        public Color Color {
            get => color;
            set => color = value;
        }

        public Point Position {
            get => position;
            set => position = value;
        }

        public Rectangle BoundingRectangle {
            get {
                return new Rectangle (Position.X, Position.Y, FrameWidth, FrameHeight);
            }
        }

        /// <summary>
        /// Cell of the current frame: with 64-pixel frames, index 2 starts at x = 128.
        /// </summary>
        public Rectangle SourceRectangle {
            get {
                return new Rectangle (CurrentFrameIndex * FrameWidth, 0, FrameWidth, FrameHeight);
            }
        }

        public float FrameDurationInMilliseconds {
            get => frameDurationInMilliseconds;
            set => frameDurationInMilliseconds = value;
        }

        public bool IsLooping {
            get => isLooping;
            set => isLooping = value;
        }

        /// <summary>
        /// A 256x64 texture gives 256 / 64 = 4 frames; a texture narrower than it is tall gives 0.
        /// </summary>
        public int TotalFrameNumber {
            get {
                return Texture.Width / FrameWidth;
            }
        }
        
        /// <summary>
        /// Frames are square: width and height both come from the texture height.
        /// </summary>
        public int FrameWidth {
            get {
                return Texture.Height;
            }
        }
        public int FrameHeight {
            get {
                return Texture.Height;
            }
        }

        public int CurrentFrameIndex {
            get => currentFrameIndex;
            internal set => currentFrameIndex = value;
        }

        float CurrentFrameShownTimeInMilliseconds {
            get => currentFrameShownTimeInMilliseconds;
            set => currentFrameShownTimeInMilliseconds = value;
        }

        public Animation (Texture2D texture) =>
            Texture = texture;

        public void Start() {
            CurrentFrameIndex = 0;
            CurrentFrameShownTimeInMilliseconds = 0;
        }

        public void Update() {

            CurrentFrameShownTimeInMilliseconds += Time.Instance.ElapsedGameTimeSinceLastUpdate.Milliseconds;


            // Time beyond the duration is dropped by resetting to zero. With the default duration
            // of 0, the frame advances on every update.
            if (CurrentFrameShownTimeInMilliseconds >= FrameDurationInMilliseconds) {
                CurrentFrameShownTimeInMilliseconds = 0;

                if (IsLooping) {
                    // With 4 frames, index 3 wraps back to 0.
                    CurrentFrameIndex = (CurrentFrameIndex + 1) % TotalFrameNumber;
                }
                else {
                    // Without looping, the index stops at the last frame, 3 of 4, and stays there.
                    CurrentFrameIndex =
                        System.Math.Min (CurrentFrameIndex + 1, TotalFrameNumber - 1);
                }
            }
        }
    }
}
