using GameEngine.LNS;
using Microsoft.Xna.Framework;
namespace GameEngine.FTYNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal sealed class ButtonFTY
	{
		#region Constructors
		/// <summary>
		/// Private constructor; use Instance.
		/// </summary>
		private ButtonFTY()
		{
		}
		#endregion
		public static readonly ButtonFTY Instance=new ButtonFTY();
	}
}
