/*
 * Base holding a settable string Key; screens set it and send it when asking to be deleted.
 */
namespace GameEngine.DictionaryNS {
    public class DictionaryObject {
        string key;

        public string Key {
            get => key;
            set => key = value;
        }

        public DictionaryObject() {}
    }
}
