/*
 * Text that can be selected: its bounding rectangle comes from its position and the font's
 * measured string size, and TriggerSelection raises Selected for listeners.
 */
using System;

using Microsoft.Xna.Framework;

namespace GameEngine.ContentNS {
	public class InteractiveText : Text {
		public Rectangle BoundingRectangle {
			get {
				return new Rectangle( (int)Position.X, (int)Position.Y,
													 (int)Font.MeasureString( String ).X,
													 (int)Font.MeasureString( String ).Y );
			}
		}
		public event EventHandler<EventArgs> Selected;

		public InteractiveText() {
		}

		public void TriggerSelection() {
			this.Selected( this, EventArgs.Empty );
		}
	}
}
