/*
 * Circle shape built on Geom with an integer Point centre and a float radius, whose setters and
 * constructors keep the inherited BoundingRectangle equal to the enclosing square. Containment and
 * intersection tests build Vector2 distances from the centre and compare their lengths against the
 * radius. Equality compares centre and radius by value through the == and != operators, and Equals
 * delegates to them.
 */
using System;
using Microsoft.Xna.Framework;

namespace GameEngine.GeomNS
{
    public class ExtendedCircle : Geom
    {
        /// <summary>
        /// Integer centre; every distance test converts its components to float through Vector2.
        /// </summary>
        private Point center;
        private float radius;

        public Point Center
        {
            get { return center; }
            set
            {
                // Setting Center recomputes the square from the current Radius. For example,
                // centre (10,10) with radius 2.5 gives origin 7.5, truncated to 7, and side 5, so
                // fractional radii make the box slightly off-centre.
                float originX = value.X - Radius;
                float originY = value.Y - Radius;
                float length = Radius * 2;
                BoundingRectangle = new Rectangle((int)originX, (int)originY, (int)length, (int)length);
                center = value;
            }
        }

        public float Radius
        {
            get { return radius; }
            set
            {
                // Mirrors the Center setter using the current Center, so after both are set in
                // either order the rectangle matches the final pair.
                float originX = Center.X - value;
                float originY = Center.Y - value;
                float length = value * 2;
                BoundingRectangle = new Rectangle((int)originX, (int)originY, (int)length,(int) length);
                radius = value;
            }
        }

        public ExtendedCircle()
        {
            // Centre defaults to (0,0) and radius to 0, so an empty rectangle already agrees with
            // the fields.
            BoundingRectangle = new Rectangle();
        }

        public ExtendedCircle(Point centerPosition, float radius)
        {
            // Fields are written directly rather than through the setters, so the rectangle is
            // built once below with the same formula.
            center = centerPosition;
            this.radius = radius;
            float length = radius * 2;
            float originX = Center.X - radius;
            float originY = Center.Y - radius;
            BoundingRectangle = new Rectangle((int)originX, (int)originY, (int)length, (int)length);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Null is never equal; subclasses of ExtendedCircle are never equal here because the type
        /// must match exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            Type type = obj?.GetType();
            if (type == typeof(ExtendedCircle))
            {
                ExtendedCircle circle = (ExtendedCircle)obj;
                // Uses the overloaded ==, so equal means same centre and same radius.
                return this == circle;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A null operand equals only another null.
        /// </summary>
        public static bool operator !=(ExtendedCircle a, ExtendedCircle b)
        {
            if (a is null || b is null) { return !(a is null && b is null); }
            if (a.Center != b.Center || a.Radius != b.Radius) { return true; }
            else {return false;}
        }

        public static bool operator ==(ExtendedCircle a, ExtendedCircle b)
        {
            if (a is null || b is null) { return a is null && b is null; }
            // Radii are compared with exact float equality.
            if (a.Center == b.Center && a.Radius == b.Radius) { return true; }
            else { return false; }
        }

        public override bool Contains(int x, int y)
        {
            return this.Contains(new Point(x, y));
        }

        public override bool Contains(Point point)
        {
            Vector2 distanceVector = new Vector2(Center.X - point.X, Center.Y - point.Y);
            // Strict comparison puts a point on the rim outside: centre (0,0), radius 5 and point
            // (3,4) give length 5, which is not less than 5.
            if (distanceVector.Length() < Radius)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Contains(ExtendedCircle circle)
        {
            // Requires the other centre to lie inside this circle and then the whole other circle
            // to fit within the radius. Radius 10 at (0,0) holds radius 3 at (6,0), since 6 + 3 =
            // 9 < 10, but not at (7,0), since 10 is not less than 10.
            if (Contains(circle.Center))
            {
                if (Radius >= circle.Radius)
                {
                    Vector2 distanceVector = new Vector2(circle.Center.X - Center.X, circle.Center.Y - Center.Y);
                    if (distanceVector.Length() + circle.Radius < Radius)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override bool Contains(ExtendedRectangle rectangle)
        {
            if (this.Contains(rectangle.Center))
            {
                // Only the rectangle point returned by GetFarthestPointFromPoint is checked, after
                // the rectangle centre; unlike the point test, <= lets that point sit exactly on
                // the rim.
                Point pointFarthestFromThis = rectangle.GetFarthestPointFromPoint(this.Center);
                Vector2 distanceVector = new Vector2(this.Center.X - pointFarthestFromThis.X, this.Center.Y - pointFarthestFromThis.Y);
              
                if (distanceVector.Length() <= this.Radius)
                {
                    return true;
                }
            }
            return false;  
        }

        public override bool Intersects(ExtendedCircle circle)
        {
            Vector2 distanceVector = new Vector2(Center.X - circle.Center.X, Center.Y - circle.Center.Y);
            // Returns false when the centres are farther apart than the summed radii, and also
            // when the other circle lies wholly inside this one, so containment does not count as
            // intersection. Radii 2 and 2 at distance 5 give 5 > 4, which is false.
            if (distanceVector.Length() > Radius + circle.Radius || Contains(circle))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Clamps the centre onto the rectangle to find its nearest point, then compares that
        /// distance with the radius; a centre inside the rectangle is its own nearest point.
        /// </summary>
        public override bool Intersects(Rectangle rectangle)
        {
            Vector2 closestPoint = new Vector2(MathHelper.Clamp(Center.X, rectangle.Left, rectangle.Right), MathHelper.Clamp(Center.Y, rectangle.Top, rectangle.Bottom));
            Vector2 distanceVector = new Vector2(this.Center.X - closestPoint.X, this.Center.Y - closestPoint.Y);
            // Strict less-than means a rectangle that only touches the rim does not intersect.
            if (distanceVector.Length() < Radius)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
