using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine.TimeNS
{ 
	//####################################
	#region internal sealed class Time
	//####################################
	/// <summary>
	/// Singleton class that is basically used to get the required information 
    ///regarding game time
	/// </summary>
	internal sealed class Time
	{
        #region Data members

        /// <summary>
        /// Both values are copied from XNA's GameTime by Update and stay zero until the first call.
        /// </summary>
        private TimeSpan elapsedGameTimeSinceLastUpdate;
        private TimeSpan totalElapsedTime;

        #endregion

        #region Properties

		/// <summary>
		/// Get Elapsed Game Time in this update
		/// </summary>
		// Getter for elapsedGameTimeSinceLastUpdate
		public TimeSpan ElapsedGameTimeSinceLastUpdate
        {
            get { return elapsedGameTimeSinceLastUpdate; }
 			internal set { elapsedGameTimeSinceLastUpdate = value; }
		}

		// Getter for totalElapsedTime
		public TimeSpan TotalElapsedTime  
		{
            get { return totalElapsedTime ; }
 			internal set { totalElapsedTime  = value; }
		}

        #endregion

        #region constructor
        //####################################
		#region private Time()
		//####################################
		/// <summary>
		/// Constructor
		/// </summary>
 		private Time() //_begin constructor
		{
    		// Instantiate the variables
            ElapsedGameTimeSinceLastUpdate = new TimeSpan();
            TotalElapsedTime = new TimeSpan();
		}// end constructor
		#endregion //_________End Constructor

        #endregion

        //####################################
		#region public void Update(GameTime time)
		//####################################
		/// <summary>
		/// Update the parameters inside the class
		/// </summary>
		/// <param name="time">Contain the current game time</param>
		public void Update(GameTime time)
		{
            // Must be called once per frame before anything reads these values, or readers see the
            // previous frame's time.
            ElapsedGameTimeSinceLastUpdate = time.ElapsedGameTime;
            TotalElapsedTime = time.TotalGameTime;
		}//end Method 
		#endregion //_________End Update() 




        public static readonly Time Instance = new Time();
	}// end class Time

	#endregion
}
