using SensorShared.GameManagement;
using System.Drawing;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace FortniteSensor
{
    /// <summary>
    /// Game integration for the host; identifies the game's window and process for capturing.
    /// </summary>
    public class FortniteSensorMain : IGame
    {
        #region Interface Implementation

        // We don't need to write anything into OnActivationRequired and OnSensorActivated here in this case, just keep them empty.
        public void OnActivationRequired() { }
        public void OnSensorActivated() { }

        public void OnInit()
        {

        }

        public void OnGameStart()
        {

        }

        public void OnGameEnd()
        {

        }

        /// <summary>
        /// Starts false and this class never changes it, so only callers using the public setter
        /// can change it.
        /// </summary>
        public bool IsRunning { get; set; } = false;

        public string GetFullDebugString()
        {
            return "";
        }

        public void OnTestControl(string type, JObject json)
        {
        }

        public bool DoTick(System.Drawing.Bitmap bitmap, bool didFindWindow)
        {
            // Returns true on every tick, whether or not the window was found, and never reads the
            // bitmap.
            return true;
        }

        #endregion

        // Window name and process name can be used for automatic window capturing.
        public string WindowName => "fortnite";
        /// <summary>
        /// Given without a file extension, unlike the executable's file name.
        /// </summary>
        public string ProcessName => "FortniteClient-Win64-Shipping";

        // This is the output name for "capturing [GameName]", so it should be user friendly.
        public string GameName => "Fortnite";
    }
}
