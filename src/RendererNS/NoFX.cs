using GameEngine.LNS;
namespace GameEngine.RendererNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	public class NoFX : FX
	{
		/// <summary>
		/// Default effect for drawing with no visual change.
		/// </summary>
		public NoFX()
		{
			Effect=EffectL.Instance.None;
		}
	}
}
