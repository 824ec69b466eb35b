// Stand-in for the sensor host: its IGame contract and a Main that runs a plug-in.
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace SensorShared.GameManagement
{
    /// <summary>
    /// Defines the plug-in contract and a Main that loads an implementing type from args[0], then
    /// calls DoTick with a null bitmap until it returns false or the process exits.
    /// </summary>
    public interface IGame
    {
        void OnActivationRequired();
        void OnSensorActivated();
        void OnInit();
        void OnGameStart();
        void OnGameEnd();
        bool IsRunning { get; set; }
        string GetFullDebugString();
        void OnTestControl(string type, JObject json);
        bool DoTick(System.Drawing.Bitmap bitmap, bool didFindWindow);
        string WindowName { get; }
        string ProcessName { get; }
        string GameName { get; }
    }

    public static class Host
    {
        public static void Main(string[] args)
        {
            Type gameType = Assembly.LoadFrom(args[0]).GetTypes().First(type => typeof(IGame).IsAssignableFrom(type));
            IGame game = (IGame)Activator.CreateInstance(gameType);
            game.OnInit();
            Process process = Process.GetProcessesByName(game.ProcessName).FirstOrDefault();
            game.IsRunning = process != null;
            if (process == null)
            {
                Console.WriteLine(game.GameName + " is not running");
                return;
            }
            Console.WriteLine("capturing " + game.GameName);
            game.OnGameStart();
            while (game.DoTick(null, process.MainWindowTitle.ToLower().Contains(game.WindowName)) && !process.WaitForExit(100))
            {
            }
            game.IsRunning = false;
            game.OnGameEnd();
        }
    }
}
