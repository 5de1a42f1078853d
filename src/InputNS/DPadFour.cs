/*
 * Groups the four directional-pad buttons, each wrapped in its own GamePadFourInput built once in
 * the constructor; the setters are internal, so only this assembly can swap one out.
 */
using Microsoft.Xna.Framework.Input;
namespace GameEngine.InputNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal sealed class DPadFour
	{
		public GamePadFourInput DPadDown
		{
			get;
			internal set;
		}
		public GamePadFourInput DPadLeft
		{
			get;
			internal set;
		}
		public GamePadFourInput DPadRight
		{
			get;
			internal set;
		}
		public GamePadFourInput DPadUp
		{
			get;
			internal set;
		}
		
		public DPadFour()
		{
			DPadDown=new GamePadFourInput(Buttons.DPadDown);
			DPadLeft=new GamePadFourInput(Buttons.DPadLeft);
			DPadRight=new GamePadFourInput(Buttons.DPadRight);
			DPadUp=new GamePadFourInput(Buttons.DPadUp);
		}
	}
}
