/*
 * Builds one shared Serilog logger that writes to a Seq server, buffered through a local file, and
 * asynchronously to a rolling JSON file in the app's external files folder. GetLogger creates it
 * lazily under a lock through the private constructor. The constructor first sets up both level
 * switches and a per-instance context id, then calls CreateLogger. Each logger handed out is
 * tagged with device and app properties from GetEnrichers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Android.App;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Core.Enrichers;
using Serilog.Events;
using Serilog.Formatting.Compact;
using Serilog.Sinks.File;
using SharedConfig = EldaVio.Shared.Globals.Config;
using Xamarin.Forms;

namespace EldaVio.Globals
{
	public sealed class Logger
	{
		static ILogger _logger;
		/// <summary>
		/// _levelSwitch sets the minimum for every sink. _seqLevelSwitch also limits the Seq sink,
		/// so Seq gets an event only when both switches pass it.
		/// </summary>
		static LoggingLevelSwitch _levelSwitch;
		static LoggingLevelSwitch _seqLevelSwitch;
        static string _contextId;

        static readonly object _syncLock = new object();

		/// <summary>
		/// Must run before CreateLogger, because the configuration and SetMinimumSeqLevelSwitch use
		/// both switches and would fail on null.
		/// </summary>
		Logger()
		{
            _levelSwitch = new LoggingLevelSwitch(LogEventLevel.Debug);
            _seqLevelSwitch = new LoggingLevelSwitch(LogEventLevel.Information);
            _contextId = Guid.NewGuid().ToString();
            CreateLogger();
        }

		/// <summary>
		/// The first check runs without the lock and the second runs inside it, so concurrent first
		/// calls build at most one logger. The constructed object is dropped, because its only
		/// effect is setting _logger.
		/// </summary>
		public static ILogger GetLogger()
		{
			if (_logger != null)
			{
				return _logger.ForContext(GetEnrichers());
			}
			else
			{
				lock (_syncLock)
				{
					if (_logger == null)
					{
						new Logger();
					}
				}
			}

			return _logger?.ForContext(GetEnrichers());
		}

		public static void CreateLogger()
		{
			// An existing logger is disposed and cleared first, so calling this again rebuilds the
			// sinks from current settings.
			if (_logger != null)
			{
				lock (_syncLock)
				{
					(_logger as IDisposable)?.Dispose();
					_logger = null;
				}
			}

            // Yields names like yyyyMMdd_buffer.log, giving the Seq buffer a new base name each
            // calendar day.
            string fileName = string.Format("{0:yyyyMMdd}_buffer.log", DateTime.Now);
			string localPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string externalPath = string.Format("{0}", Android.App.Application.Context.GetExternalFilesDir(""));
            externalPath = Path.Combine(externalPath, ".log");
            string bufferPath = Path.Combine(localPath, fileName);
			string seqUrl = "";
			string seqApiKey = "";

			// Seq settings stored in the Forms application properties take precedence, but only
			// when both keys are present.
			if ((Xamarin.Forms.Application.Current != null) && (Xamarin.Forms.Application.Current.Properties.ContainsKey("SeqUrl")) && Xamarin.Forms.Application.Current.Properties.ContainsKey("SeqApiKey"))
			{
                seqUrl = Xamarin.Forms.Application.Current.Properties["SeqUrl"] as string;
                seqApiKey = Xamarin.Forms.Application.Current.Properties["SeqApiKey"] as string;
            }

			// If either value is empty, the server is picked by the device country code, where
			// "il" matches in any case. Seq verbosity is also lowered to Debug.
			if (string.IsNullOrEmpty(seqUrl) || string.IsNullOrEmpty(seqApiKey))
			{
				if (string.Equals(Xamarin.Forms.DependencyService.Get<ILocalize>().GetCurrentCountryCode(), "il", StringComparison.InvariantCultureIgnoreCase))
				{
					seqUrl = "https://logs-main.example:5341/";
				}
				else
				{
					seqUrl = "https://logs-regional.example:5341/";
				}

				seqApiKey = "YOUR_SEQ_API_KEY";
				SetMinimumSeqLevelSwitch(LogEventLevel.Debug);
			}

            HttpMessageHandler httpMessageHandler = null;

            var loggerConfiguration = new LoggerConfiguration()
	        .MinimumLevel.ControlledBy(_levelSwitch)
			.WriteTo.Seq(serverUrl: seqUrl, apiKey : (string.IsNullOrEmpty(seqApiKey)? null :seqApiKey), bufferBaseFilename: bufferPath, bufferSizeLimitBytes: 20971520, controlLevelSwitch: _seqLevelSwitch, messageHandler: httpMessageHandler);

                // The file sink keeps one retained file and rolls daily or at 20 MiB. Its
                // 10000-event async queue drops events when full instead of blocking callers.
                loggerConfiguration = loggerConfiguration.WriteTo.Async(a => a.File(new RenderedCompactJsonFormatter(), path : externalPath, restrictedToMinimumLevel: LogEventLevel.Verbose, retainedFileCountLimit: 1, fileSizeLimitBytes: 20971520, rollingInterval: RollingInterval.Day, rollOnFileSizeLimit: true), blockWhenFull: false, bufferSize: 10000);
			_logger = loggerConfiguration.CreateLogger();
            _logger.ForContext(GetEnrichers());
        }

		public static void SetMinimumLevelSwitch(LogEventLevel logEventLevel)
		{
			_levelSwitch.MinimumLevel = logEventLevel;
		}

		public static void SetMinimumSeqLevelSwitch(LogEventLevel logEventLevel)
		{
			_seqLevelSwitch.MinimumLevel = logEventLevel;
		}

		static IEnumerable<ILogEventEnricher> GetEnrichers()
		{
            string idName = "Identifier";
            string id = SharedConfig.UniqueID;
            // A missing or all-zero UniqueID falls back to the per-instance GUID under the
            // property name ContextId instead of Identifier.
            if (string.IsNullOrEmpty(id) || id.Equals(Guid.Empty.ToString()))
            {
                idName = "ContextId";
                id = _contextId;
            }

            var enrichers = new List<ILogEventEnricher>
			{
				new PropertyEnricher(idName, id),
				new PropertyEnricher("Version", SharedConfig.Version),
				new PropertyEnricher("Manufacturer", SharedConfig.Manufacturer),
				new PropertyEnricher("Device", SharedConfig.Device),
				new PropertyEnricher("Release", SharedConfig.Release),
				new PropertyEnricher("Culture", SharedConfig.Culture),
			};

			return enrichers;
		}
	}
}
