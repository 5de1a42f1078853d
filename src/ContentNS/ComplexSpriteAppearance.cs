/*
 * Groups sprite appearances in an ordered list that callers can add to and remove from, with
 * duplicates allowed.
 */
using System.Collections.Generic;

namespace GameEngine.ContentNS {
    public class ComplexSpriteAppearance : Appearance {
        List<SimpleSpriteAppearance> spriteAppearances;

        public List<SimpleSpriteAppearance> SimpleSpriteAppearances {
            get => spriteAppearances;
            internal set => spriteAppearances = value;
        }

        public ComplexSpriteAppearance () {
            SimpleSpriteAppearances = new List<SimpleSpriteAppearance>();
        }

        /// <summary>
        /// Starts the list with the one given appearance.
        /// </summary>
        public ComplexSpriteAppearance(SimpleSpriteAppearance spriteAppearance) {
            SimpleSpriteAppearances = new List<SimpleSpriteAppearance>();
            AddSprite (spriteAppearance);
        }

        /// <summary>
        /// Fills a new list from the source's entries, so later adds or removes on one do not
        /// change the other's list.
        /// </summary>
        public ComplexSpriteAppearance (ComplexSpriteAppearance complexSpriteAppearance) {
            SimpleSpriteAppearances = new List<SimpleSpriteAppearance>();
            foreach (var sprite in complexSpriteAppearance.SimpleSpriteAppearances) {
                AddSprite (sprite);
            }
        }

        public void AddSprite (SimpleSpriteAppearance spriteAppearance) {
            SimpleSpriteAppearances.Add (spriteAppearance);
        }

        /// <summary>
        /// Removes only the first matching entry; an absent entry leaves the list unchanged.
        /// </summary>
        public void RemoveSprite (SimpleSpriteAppearance spriteAppearance) {
            SimpleSpriteAppearances.Remove (spriteAppearance);
        }
    }
}
