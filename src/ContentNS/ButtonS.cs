/*
 * Abstract base whose subclasses each supply Update, acting on whichever Button is passed in
 * rather than on stored state.
 */
using System;
using System.Linq;
using GameEngine.CoreNS;
using GameEngine.InputNS;
using GameEngine.LNS;
using GameEngine.RendererNS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameEngine.FTYNS;

namespace GameEngine.ContentNS
{
    public abstract class ButtonS
    {
        #region Properties
        #endregion

        public abstract void Update(Button button);
    }
}
