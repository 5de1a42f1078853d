/*
 * Base for appearances, with empty Initialize and LoadContent hooks to override.
 */
namespace GameEngine.ContentNS {
    public abstract class Appearance {
        public virtual void Initialize() { }
        public virtual void LoadContent() { }
    }
}
