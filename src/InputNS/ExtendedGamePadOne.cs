/*
 * Gamepad wrapper bound to PlayerIndex.One that publishes every button of the first pad as a
 * static property, along with its directional pad, triggers and thumbsticks. Building an instance
 * reads the pad's capabilities and replaces all of these statics with new input objects. All
 * instances therefore share one set, and each new construction overwrites it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.InputNS {
	// Class to support using the one Game Pad (GP)
	// Class stores Buttons for ExtendedGamePadOne (GP 1)
	internal sealed class ExtendedGamePadOne : ExtendedGamePad {
		// Game Pad One (player One) Buttons
		public static GamePadCapabilities GamePadCapabilities { get; internal set; }
		// buttons
		public static GamePadOneInput A { get; internal set; }
		public static GamePadOneInput B { get; internal set; }
		public static GamePadOneInput X { get; internal set; }
		public static GamePadOneInput Y { get; internal set; }
		public static GamePadOneInput Start { get; internal set; }
		public static GamePadOneInput Back { get; internal set; }
		public static GamePadOneInput BigButton { get; internal set; }
		// directional pad
		public static DPadOne DPad { get; internal set; }
		// shoulder buttons
		public static GamePadOneInput LeftShoulder { get; internal set; }
		public static GamePadOneInput RightShoulder { get; internal set; }
		// triggers
		public static LeftTriggerOne LeftTrigger { get; internal set; }
		public static RightTriggerOne RightTrigger { get; internal set; }

		// thumbsticks
		public static LeftThumbstickOne LeftThumbstick { get; internal set; }
		public static RightThumbstickOne RightThumbstick { get; internal set; }
		

		// constructor
		public ExtendedGamePadOne(): base( PlayerIndex.One ) {
			// Capabilities are read once here, so a pad connected later is not reflected until
			// another instance is built.
			GamePadCapabilities = GamePad.GetCapabilities( PlayerIndex.One );
			// buttons
			A = new GamePadOneInput( Buttons.A );
			B = new GamePadOneInput( Buttons.B );
			X = new GamePadOneInput( Buttons.X );
			Y = new GamePadOneInput( Buttons.Y );
			Start = new GamePadOneInput( Buttons.Start );
			Back = new GamePadOneInput( Buttons.Back );
			BigButton = new GamePadOneInput( Buttons.BigButton );
			// directional pad
			DPad = new DPadOne();
			// shoulder buttons
			LeftShoulder = new GamePadOneInput( Buttons.LeftShoulder );
			RightShoulder = new GamePadOneInput( Buttons.RightShoulder );
			// triggers
			LeftTrigger = new LeftTriggerOne();
			RightTrigger = new RightTriggerOne();
			// thumbsticks
			LeftThumbstick = new LeftThumbstickOne( );
			RightThumbstick = new RightThumbstickOne( );
		}
	}
}
