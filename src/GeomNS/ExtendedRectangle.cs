/*
 * Wraps an XNA Rectangle held in BoundingRectangle and exposes position, size, centre and half
 * sizes as properties. Rectangle is a value type, so every setter builds a new rectangle with the
 * one changed value and the other three unchanged, then stores it back. Hit tests delegate to
 * Rectangle, and circle tests delegate to the circle. GetFarthestPointFromPoint picks the corner
 * farthest from a given point.
 */
using Microsoft.Xna.Framework;

namespace GameEngine.GeomNS
{
    public class ExtendedRectangle : Geom
    {
        public Point Position
        {
            get
            {
                return new Point(this.BoundingRectangle.X, this.BoundingRectangle.Y);
            }
            set
            {
                this.BoundingRectangle = new Rectangle(value.X, value.Y, this.BoundingRectangle.Width, this.BoundingRectangle.Height);
            }
        }
        public Point Center
        {
            get
            {
                return this.BoundingRectangle.Center;
            }
            set
            {
                // The centre uses integer halves: width 5 and centre X 10 give X = 8, and
                // Rectangle.Center then reads back 8 + 5/2 = 10.
                this.BoundingRectangle = new Rectangle(value.X - this.BoundingRectangle.Width / 2,
                    value.Y - this.BoundingRectangle.Height / 2, this.BoundingRectangle.Width, this.BoundingRectangle.Height);
            }
        }
        public int X
        {
            get
            {
                return this.BoundingRectangle.X;
            }
            set
            {
                this.BoundingRectangle = new Rectangle(value, this.BoundingRectangle.Y, this.BoundingRectangle.Width,
                    this.BoundingRectangle.Height);
            }
        }
        public int Y
        {
            get
            {
                return this.BoundingRectangle.Y;
            }
            set
            {
                this.BoundingRectangle = new Rectangle(this.BoundingRectangle.X, value, this.BoundingRectangle.Width,
                    this.BoundingRectangle.Height);
            }
        }
        public int Height
        {
            get
            {
                return this.BoundingRectangle.Height;
            }
            set
            {
                this.BoundingRectangle = new Rectangle(this.BoundingRectangle.X, this.BoundingRectangle.Y, this.BoundingRectangle.Width, value);
            }
        }
        public int Width
        {
            get
            {
                return this.BoundingRectangle.Width;
            }
            set
            {
                this.BoundingRectangle = new Rectangle(this.BoundingRectangle.X, this.BoundingRectangle.Y, value, this.BoundingRectangle.Height);
            }
        }
        public int HalfHeight
        {
            get
            {
                // Truncated toward zero: height 7 gives 3.
                return (int)(this.BoundingRectangle.Height * 0.5);
            }
        }
        public int HalfWidth
        {
            get
            {
                return (int)(this.BoundingRectangle.Width * 0.5);
            }
        }

        public ExtendedRectangle() { this.BoundingRectangle = new Rectangle(); }
        public ExtendedRectangle(int x, int y, int width, int height)
        {
            this.BoundingRectangle = new Rectangle(x, y, width, height);
        }
        public ExtendedRectangle(Rectangle rectangle) { this.BoundingRectangle = rectangle; }
        public ExtendedRectangle(ExtendedRectangle extendedRectangle)
        {
            // Rectangle is copied by value, so later changes to either object leave the other
            // untouched.
            this.BoundingRectangle = extendedRectangle.BoundingRectangle;
        }

        public override bool Contains(int x, int y)
        {
            return Contains(new Point(x, y));
        }
        /// <summary>
        /// XNA's Contains includes the left and top edges but excludes Right and Bottom: in
        /// (0,0,10,10), (0,0) is inside and (10,5) is not.
        /// </summary>
        public override bool Contains(Point point)
        {
            return this.BoundingRectangle.Contains(point);
        }
        public override bool Contains(ExtendedRectangle rectangle)
        {
            return this.BoundingRectangle.Contains(rectangle.BoundingRectangle);
        }
        public override bool Intersects(Rectangle rectangle)
        {
            return this.BoundingRectangle.Intersects(rectangle);
        }
        public override bool Intersects(ExtendedCircle circle)
        {
            // The argument order is swapped, so the circle's own test against this rectangle
            // decides the result.
            return circle.Intersects(this.BoundingRectangle);
        }

        /// <summary>
        /// Measures from the point to each corner, using Right and Bottom (X + Width, Y + Height)
        /// for the far edges, and returns the farthest corner. Ties go to the earlier of top-left,
        /// top-right, bottom-left and bottom-right, so from the centre of (0,0,10,10) all four
        /// distances are equal and top-left is returned. From (2,3) the lengths are about 3.6, 8.5,
        /// 7.3 and 10.6, so (10,10) wins.
        /// </summary>
        public Point GetFarthestPointFromPoint(Point point)
        {
            Vector2 TopLeft = new Vector2(BoundingRectangle.Left - point.X, BoundingRectangle.Top - point.Y);
            Vector2 TopRight = new Vector2(BoundingRectangle.Right - point.X, BoundingRectangle.Top - point.Y);
            Vector2 BottomLeft = new Vector2(BoundingRectangle.Left - point.X, BoundingRectangle.Bottom - point.Y);
            Vector2 BottomRight = new Vector2(BoundingRectangle.Right - point.X, BoundingRectangle.Bottom - point.Y);

            float TopLeftLength = TopLeft.Length();
            float TopRightLength = TopRight.Length();
            float BottomLeftLength = BottomLeft.Length();
            float BottomRightLength = BottomRight.Length();

            // Each later branch checks only the corners after it, because an earlier corner that
            // failed its test cannot be the maximum.
            if (TopLeftLength >= TopRightLength && TopLeftLength >= BottomLeftLength && TopLeftLength >= BottomRightLength)
            {
                return new Point(BoundingRectangle.Left, BoundingRectangle.Top);
            }
            else if (TopRightLength >= BottomLeftLength && TopRightLength >= BottomRightLength)
            {
                return new Point(BoundingRectangle.Right, BoundingRectangle.Top);
            }
            else if (BottomLeftLength >= BottomRightLength)
            {
                return new Point(BoundingRectangle.Left, BoundingRectangle.Bottom);
            }
            else
            {
                return new Point(BoundingRectangle.Right, BoundingRectangle.Bottom);
            }
        }
    }
}
