using GameEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.ScreenNS {
	/// <summary>
	/// Reads the device manager and device from Game.Instance on first use, so nothing may touch
	/// Instance before the game has created its graphics device.
	/// </summary>
	internal sealed class GraphicsDeviceF {
		// reference: 
		//    Design Patterns Elements of Reusable Object Orient O Oriented Software
		//    by Erich Gamma, Ralph  Johnson, Richard Helm, John Vissides
		// this class is a Singleton and a Facade: a class the simplfies calls/comunication to another class.
		private GraphicsDeviceManager GraphicsDeviceManager { get; set; }
		private GraphicsDevice GraphicsDevice { get; set; }

		private GraphicsDeviceF() {
			GraphicsDeviceManager = Game.Instance.GraphicsDeviceManager;
			GraphicsDevice = Game.Instance.GraphicsDevice;
		}
		public void Clear(Color color) {
			GraphicsDevice.Clear(color);
		}
		public Viewport Viewport { 
			get {
				return GraphicsDevice.Viewport;
			}
		}
		/// <summary>
		/// ApplyChanges is needed for the new back buffer size to take effect.
		/// </summary>
		public void ChangeWindowSize(int sizeX, int sizeY) {
			GraphicsDeviceManager.PreferredBackBufferWidth = sizeX;
			GraphicsDeviceManager.PreferredBackBufferHeight = sizeY;
			GraphicsDeviceManager.ApplyChanges();
		}
		/// <summary>
		/// This is the display mode of the default adapter, not the window or back buffer size.
		/// </summary>
		public Point ScreenResolution {
			get {
				return new Point { 
					X = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width, 
					Y = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height 
				};
			}
		}
		/// <summary>
		/// The buffer is sized from the preferred back buffer, so buffers created before
		/// ChangeWindowSize keep the old size.
		/// </summary>
		public RenderTarget2D CreateNewBuffer() {
			return new RenderTarget2D( GraphicsDevice, GraphicsDeviceManager.PreferredBackBufferWidth, GraphicsDeviceManager.PreferredBackBufferHeight, true, SurfaceFormat.Color, DepthFormat.None );
		}
		public void SetBuffer(RenderTarget2D buffer) {
			GraphicsDevice.SetRenderTarget(buffer);
		}
		public void SetInitialBuffer() {
			// Null selects the back buffer again, after drawing into a buffer.
			GraphicsDevice.SetRenderTarget(null);
		}
		// singleton
		public static readonly GraphicsDeviceF Instance = new GraphicsDeviceF( );
	}
}
