/*
 * Camera holding a position, a rotation and a zoom kept at 0.1 or more, combined into a matrix
 * that maps world coordinates to the screen with Position at the viewport centre.
 */
using GameEngine.ContentNS;
using Microsoft.Xna.Framework;
namespace GameEngine.ScreenNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	public sealed class Camera
	{
		float zoom;
		public Vector2 Position;
		public float Rotation;
		public float Zoom
		{
			get
			{
				return zoom;
			}
			set
			{
				// Clamping keeps zoom from reaching zero or going negative, which would collapse
				// or mirror the view.
				if(value < 0.1f)
				{
					zoom=0.1f;
				}
				else
				{
					zoom=value;
				}
			}
		}
		public Matrix TransformationMatrix
		{
			get
			{
				Matrix locationToView=Matrix.CreateTranslation(new Vector3(-Position.X, -Position.Y, 0));
				Matrix rotationAroundZ=Matrix.CreateRotationZ(Rotation);
				Matrix zoomView=Matrix.CreateScale(new Vector3(Zoom,Zoom,1));
				Matrix viewToScreenCenter=Matrix.CreateTranslation(new Vector3(ScreenM.Viewport.Bounds.Center.X, ScreenM.Viewport.Bounds.Center.Y, 0));
				// XNA multiplies row vectors left to right: translate, rotate, scale, then centre.
				// With Position (100,50), zoom 2, no rotation and centre (400,240), the point
				// (110,50) becomes (10,0), then (20,0), then (420,240).
				return locationToView * rotationAroundZ * zoomView * viewToScreenCenter;
			}
		}

		#region Constructors
		public Camera()
		{
			Zoom=1;
			Position=Vector2.Zero;
			Rotation=0;
		}
		#endregion
	}
}
