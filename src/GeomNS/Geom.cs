/*
 * Abstract shape: subclasses supply the point, rectangle and circle tests, and BoundingRectangle
 * can be set only inside this assembly.
 */
using Microsoft.Xna.Framework;

namespace GameEngine.GeomNS {
    public abstract class Geom {
        Rectangle boundingRectangle;
        
        public Rectangle BoundingRectangle {
            get => boundingRectangle;
            internal set => boundingRectangle = value;
        }

        public abstract bool Contains (int x, int y);
        public abstract bool Contains (Point point);
        public abstract bool Contains (ExtendedRectangle rectangle);

        public abstract bool Intersects (ExtendedCircle circle);
        public abstract bool Intersects (Rectangle rectangle);
    }
}
