/*
 * Reads and writes appSettings in the executable's configuration file. A key that is missing when
 * read is added to the file with an empty value, and every failure is swallowed, so a reader gets
 * an empty string when the key is absent or the read failed, never null.
 */
using System;
using System.Configuration;
using JalleVel.Domain.Interfaces;

namespace JalleVel.Infrastructure.Services
{
    public class ConfigurationService : IConfigurationService
    {
        public string GetConfiguration(string property)
        {
            var setting = "";

            try
            {
                setting = ConfigurationManager.AppSettings.Get(property);
                if (setting == null)
                {
                    CreateConfiguration(property);
                    setting = "";
                }
            }
            catch (Exception)
            {
            }

            return setting;
        }

        public void CreateConfiguration(string property)
        {
            try
            {
                var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings.Add(property, "");
                configuration.Save(ConfigurationSaveMode.Modified);
                // RefreshSection drops the cached appSettings, so the next AppSettings.Get reads
                // the saved file rather than the values loaded at startup.
                ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
            }
            catch (Exception)
            {
            }
        }

        public void SetConfiguration(string property, string setting)
        {
            try
            {
                // Creating the key first guarantees that the indexer below finds an entry to set.
                if (ConfigurationManager.AppSettings.Get(property) == null)
                {
                    CreateConfiguration(property);
                }

                var configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                configuration.AppSettings.Settings[property].Value = setting;
                configuration.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
            }
            catch (Exception)
            {
            }
        }
    }
}
