using System;
using System.Collections.Generic;

using Model.Logging;
using Model.Pattern;

namespace Model.Settings
{
    /// <summary>
    /// Holds the program's settings (settings.json beside the program): the document server's
    /// address, the recognition service and the saved scanner connections.
    /// </summary>
    public class ConfigurationManager : Singleton<ConfigurationManager>
    {
        private const string SETTINGS_PATH = "./settings.json";

        public event EventHandler<PropertyEventArgs<Configuration>> ConfigurationChanged;
        public event EventHandler<PropertyEventArgs<List<Configuration>>> CapabilitiesChanged;

        private class Settings
        {
            public string ServerUrl { get; set; }
            public OcrToken Ocr { get; set; }
            public List<Configuration> Configurations { get; set; }

            public Settings()
            {
                Ocr = new OcrToken();
                Configurations = new List<Configuration>();
            }
        }

        private Settings _settings;

        public OcrToken Ocr { get => _settings.Ocr; }
        public string ServerUrl { get => _settings.ServerUrl; }

        /// <summary>
        /// The settings are read here, since DockerManager asks for Ocr before Load is called.
        /// </summary>
        private ConfigurationManager()
        {
            _settings = Json<Settings>.Load(SETTINGS_PATH);
            Logger.Debug($"Read settings. Server: {ServerUrl}. Connections: {_settings.Configurations.Count}");
        }

        /// <summary>
        /// Raises the events for the stored connections: the active one, then the whole list.
        /// </summary>
        public void Load()
        {
            Configuration active = _settings.Configurations.Find(c => c.IsActive);
            if (active != null)
            {
                ConfigurationChanged?.Invoke(this, new PropertyEventArgs<Configuration>(null, active));
            }
            CapabilitiesChanged?.Invoke(this, new PropertyEventArgs<List<Configuration>>(null, _settings.Configurations));
        }

        public void Save()
        {
            Logger.Debug($"Save settings. Connections: {_settings.Configurations.Count}");
            Json.Dump(_settings, SETTINGS_PATH);
        }

        public List<Configuration> GetAllConfigurations()
        {
            return _settings.Configurations;
        }

        /// <summary>
        /// A connection of a name not yet stored is appended with Id set to its position; one of a
        /// stored name takes that entry's place and Id. It becomes the only active connection.
        /// </summary>
        public void Active(Configuration cfg)
        {
            Logger.Info($"Active connection {cfg.Name}");
            List<Configuration> configs = _settings.Configurations;
            int index = configs.FindIndex(c => c.Name == cfg.Name);
            if (index < 0)
            {
                Logger.Info("Add new connection");
                cfg.Id = configs.Count;
                configs.Add(cfg);
            }
            else
            {
                cfg.Id = index;
                configs[index] = cfg;
            }

            Configuration old = configs.Find(c => c.IsActive && c != cfg);
            foreach (Configuration c in configs)
            {
                c.IsActive = (c == cfg);
            }
            Save();
            ConfigurationChanged?.Invoke(this, new PropertyEventArgs<Configuration>(old, cfg));
            CapabilitiesChanged?.Invoke(this, new PropertyEventArgs<List<Configuration>>(null, configs));
        }

        /// <summary>
        /// Ids are renumbered after the removal so that every Id matches its position again.
        /// </summary>
        public void DeleteConfig(int index)
        {
            Logger.Info($"Delete connection {index}");
            _settings.Configurations.RemoveAt(index);
            for (int i = 0; i < _settings.Configurations.Count; i++)
            {
                _settings.Configurations[i].Id = i;
            }
            Save();
        }
    }
}
