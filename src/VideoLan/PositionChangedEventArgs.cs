using System;

namespace VideoLan
{
    public class PositionChangedEventArgs : EventArgs
    {
        private float newPosition;

        internal PositionChangedEventArgs(float newPosition)
        {
            this.newPosition = newPosition;
        }

        /// <summary>
        /// The new position, between 0 (start) and 1 (end)
        /// </summary>
        public float NewPosition
        {
            get { return newPosition; }
        }
    }
}
