/*
 * Holds a button's two looks, one sprite appearance for selected and one for unselected.
 * Initialize replaces both with new empty appearances, dropping any set before.
 */
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine.ContentNS {
    public class ButtonAppearance : Appearance {
        SimpleSpriteAppearance selectedSpriteAppearance;
        SimpleSpriteAppearance unselectedSpriteAppearance;

        public SimpleSpriteAppearance SelectedSpriteAppearance {
            get => selectedSpriteAppearance;
            set => selectedSpriteAppearance = value;
        }

        public SimpleSpriteAppearance UnselectedSpriteAppearance {
            get => unselectedSpriteAppearance;
            set => unselectedSpriteAppearance = value;
        }
        /// <summary>
        /// The only constructor is private, so instances can be made only inside this class.
        /// </summary>
        private ButtonAppearance() { }

        public override void Initialize() {
            SelectedSpriteAppearance = new SimpleSpriteAppearance();
            UnselectedSpriteAppearance = new SimpleSpriteAppearance();
        }

        public override void LoadContent() { }
    }
}
