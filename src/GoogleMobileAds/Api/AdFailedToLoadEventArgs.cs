using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary> Creates a new AdFailedToLoadEventArgs instance. </summary>

        public AdFailedToLoadEventArgs() { }
        /// <summary>
        /// Message stays null until a caller sets it.
        /// </summary>
        public string Message { get; set; }
    
    }
}
