namespace GameEngine.ContentNS
{
    using System;
    using Microsoft.Xna.Framework;
    using GameEngine.GeomNS;

    /// <summary>
    /// A basic UI button that can interpret if it's been pressed. Generally this is attached to a Screen and updated.
    /// </summary>
    public class Button
    {
        /// <summary>
        /// Event triggered when the button is 'pressed'.
        /// </summary>
        public event EventHandler<EventArgs> Trigger;
        
        /// <summary>
        /// The button appearance.
        /// </summary>
        private ButtonAppearance appearance;

        /// <summary>
        /// The button state.
        /// </summary>
        private ButtonS state;

        /// <summary>
        /// The rotation of the button from the middle of the particular axis.
        /// </summary>
        private float rotation;

        /// <summary>
        /// The bounding rectangle of the button.
        /// </summary>
        private ExtendedRectangle boundingRectangle;

        /// <summary>
        /// Get or set the button appearance.
        /// </summary> 
        public ButtonAppearance Appearance
        {
            get
            {
                return this.appearance;
            }

            set
            {
                this.appearance = value;
            }
        }

        /// <summary>
        /// Get or set the button state.
        /// </summary>
        private ButtonS State
        {
            get
            {
                return this.state;
            }
           
            set
            {
                this.state = value;
            }
        }


        /// <summary>
        /// Get or set the rotation of the button.
        /// </summary>
        public float Rotation
        {
            get
            {
                return this.rotation;
            }

            set
            {
                this.rotation = value;
            }
        }

        /// <summary>
        /// Get or set the bounding rectangle of a button.
        /// </summary>
        public ExtendedRectangle BoundingRectangle 
        {
            get
            {
                return this.boundingRectangle;
            }

            set
            {
                this.boundingRectangle = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Button"/> class.
        /// </summary>
        public Button()
        {
            // Every button starts unselected; IsSelected compares against the shared selected
            // instance, so states are compared by reference.
            this.State = ButtonUnselectedS.Instance;


            this.Rotation = 0;
            this.BoundingRectangle = new ExtendedRectangle();
        }

        /// <summary>
        /// Change the current state of the button to the new state.
        /// </summary>
        /// <param name="newState">The state to change to.</param>
        public void ChangeState(ButtonS newState)
        {
            // Any state object is accepted, including null, which would make the next Update
            // throw.
            this.State = newState;
        }

        /// <summary>
        /// Check if the button is selected.
        /// </summary>
        /// <returns>True if the button is in the selected state.</returns>
        public bool IsSelected()
        {
            // This is a reference check against the singleton, so a separately constructed
            // selected state would not count as selected.
            return (this.State == ButtonSelectedS.Instance);
        }

        /// <summary>
        /// Trigger the button.
        /// </summary>
        public void TriggerSelection()
        {
            // With no handler attached the event is null and this call throws, so subscribe to
            // Trigger before anything can select the button.
            this.Trigger(this, EventArgs.Empty);
        }

        /// <summary>
        /// Update the button.
        /// </summary>
        public void Update()
        {
            // The current state object decides what an update does and may call ChangeState, so
            // the button's behaviour per frame depends entirely on which state is set.
            this.State.Update(this);
        }
    }
}
