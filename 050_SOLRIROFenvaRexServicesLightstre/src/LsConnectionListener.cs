/*
 * Logs Lightstreamer client lifecycle callbacks through NLog at Info level: listen start and end,
 * status and property changes, and server errors. Each handler formats a message, adds the current
 * method name and logs it, and no state is kept between calls. A server error code is turned into
 * a description only when it matches a defined LightstreamerSessionErrorCodes value.
 */
using System;
using System.Reflection;
using NLog;
using SOLRIRO.FenvaRex.Common.Extensions;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer
{
	using com.lightstreamer.client;

	public class LsConnectionListener : ClientListener
	{
		private static readonly Logger AnotarLogger = LogManager.GetCurrentClassLogger();
		
		public virtual void onListenEnd()
		{
			string message = "LightstreamerClient onListenEnd";
			AnotarLogger.Info($"Method: '{MethodBase.GetCurrentMethod()}'. Line: ~11. {message}");
		}

		public virtual void onListenStart()
		{
			string message = "LightstreamerClient onListenStart";
			AnotarLogger.Info($"Method: '{MethodBase.GetCurrentMethod()}'. Line: ~16. {message}");
		}

		public virtual void onServerError(int errorCode, string errorMessage)
		{
			var errorMessageEnum = "Error not exist in our error codes list!";
			string p = errorCode.ToString();

			// Enum.TryParse accepts any integer string, even one with no named member, so
			// IsDefined is needed to keep the fallback text; for example, an undefined code 999
			// parses but fails IsDefined.
			if (Enum.TryParse(p, out LightstreamerSessionErrorCodes enumValue) && Enum.IsDefined(typeof(LightstreamerSessionErrorCodes), enumValue))
			{
				errorMessageEnum = enumValue.GetDescription();
			}

			var errorPrint = $"LightstreamerClient {nameof(onServerError)} - " +
			                 $"ErrorCode: {errorCode} " +
			                 $"with description: {errorMessageEnum}";
			
			AnotarLogger.Info($"Method: '{MethodBase.GetCurrentMethod()}'. Line: ~29. {errorPrint}");
		}

		public virtual void onStatusChange(string status)
		{
			var message = "LightstreamerClient onStatusChange new status - " + status;
			AnotarLogger.Info($"Method: '{MethodBase.GetCurrentMethod()}'. Line: ~35. {message}");
		}

		public virtual void onPropertyChange(string property)
		{
			var message = "LightstreamerClient onPropertyChange property  - " + property;
			AnotarLogger.Info($"Method: '{MethodBase.GetCurrentMethod()}'. Line: ~40. {message}");
		}
	}
}
