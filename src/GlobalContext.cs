/*
 * Holds application-wide settings that are read once from config.json in the executable's
 * directory, plus one shared view-model locator for the UI.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using Vallevik.ViewModel;

namespace Vallevik
{
    public class GlobalContext
    {
        /// <summary>
        /// This runs on first use of the type, so a missing or malformed config.json throws there,
        /// wrapped in a TypeInitializationException.
        /// </summary>
        public static GlobalContext Current { get; } =
            JsonSerializer.Deserialize<GlobalContext>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "config.json")));

        /// <summary>
        /// Without this, JSON would be able to replace the locator, so it is always the instance
        /// built here.
        /// </summary>
        [JsonIgnore]
        public ViewModelLocator VM { get; } = new ViewModelLocator();
        public SystemConfig SystemConfig { get; set; }
        public BasicParam BasicParam { get; set; }
        public ServiceInfo ServiceInfo { get; set; }
    }

    public class ViewModelLocator
    {
        public LoginViewModel Login { get; } = new LoginViewModel();
    }

    public class SystemConfig
    {
        public string Password { get; set; }
    }

    public class BasicParam
    {
        public string Url { get; set; }
    }

    public class ServiceInfo
    {
        public string Welcome { get; set; }
        public string Slogan { get; set; }
    }
}
