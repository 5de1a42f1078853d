/*
 * Loads four named Effect objects once through ContentP.Instance and exposes them from a single
 * shared Instance. The constructor calls LoadContent, so the loads happen when Instance is
 * initialized, not when an effect is first read.
 */
using GameEngine.ContentNS;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.LNS
{
    sealed class EffectL
    {
        #region CODE

        #region Singleton

        public static readonly EffectL Instance = new EffectL();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the EffectL class.
        /// </summary>
        EffectL()
        {
            LoadContent();
        }

        #endregion

        #region Private functions

        /// <summary>
        /// This function loads everything necessary for <see cref="EffectL"/>.
        /// </summary>
        void LoadContent()
        {
            #region Graphics

            // Each effect is looked up by its string name, including "None", which is loaded as an
            // Effect like the others.
            None = ContentP.Instance.Effect("None");
            GrayScale = ContentP.Instance.Effect("GrayScale");
            Negative = ContentP.Instance.Effect("Negative");
            Sepia = ContentP.Instance.Effect("Sepia");

            #endregion
        }

        #endregion

        #endregion

        #region MEMBERS

        #region Graphics

        /// <summary>
        /// Internal setters let code in this assembly replace an effect after loading.
        /// </summary>
        public Effect None { get; internal set; }
        public Effect GrayScale { get; internal set; }
        public Effect Negative { get; internal set; }
        public Effect Sepia { get; internal set; }

        #endregion

        #endregion
    }
}
