using System;

namespace VideoLan
{
    public class StateChangedEventArgs : EventArgs
    {
        private VlcMediaState newState;

        internal StateChangedEventArgs(VlcMediaState newState)
        {
            this.newState = newState;
        }

        /// <summary>
        /// The state the player has just entered
        /// </summary>
        public VlcMediaState NewState
        {
            get { return newState; }
        }
    }
}
