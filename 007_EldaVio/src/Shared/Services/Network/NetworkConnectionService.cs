/*
 * Sends HTTP requests to the server through one static HttpClient, which is shared by every
 * instance and built on demand with a CustomAndroidClientHandler. MakeRequestAsync and
 * MakeWebServiceCallAsync post form-encoded data, and GenerateTimeSheetAsync posts JSON. Failures
 * are logged and reported to the caller as a null result. Most failure paths also drop the shared
 * client so the next call builds a new one. MakeRequest wraps MakeRequestAsync synchronously,
 * judges the reply by entry type through IsResponseSuccess, sets Config.IsOfflineMode to match and
 * calls the caller's success or error callback.
 */
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using EldaVio.Globals;
using Serilog;
using EldaVio.Droid;

namespace EldaVio.Shared.Services.Network
{
	public class NetworkConnectionService : INetworkConnectionService
	{
		private static readonly object _lockObject = new object();
		/// <summary>
		/// Static, so a reset by any instance affects every caller. A request already in flight
		/// keeps the client object it started with.
		/// </summary>
		private static HttpClient _httpClient;

		public NetworkConnectionService()
		{ }

		/// <summary>
		/// Clears the shared client and then waits one second before the failing call returns null.
		/// </summary>
		private async Task ResetHttpClient()
		{
			_httpClient = null;
			await Task.Delay(1000);
		}

		/// <summary>
		/// Builds the client lazily. The true argument makes the client dispose of the handler
		/// along with itself.
		/// </summary>
		private HttpClient GetHttpClient()
		{
			if (_httpClient == null)
			{
				_httpClient = new HttpClient(new CustomAndroidClientHandler(), true);
			}

			return _httpClient;
		}

		/// <summary>
		/// Supports only GET and POST. Any other method returns null without sending anything.
		/// </summary>
		public async Task<string> MakeRequestAsync(string url, HttpMethod method, string message = "")
		{
			try
			{
				var httpClient = GetHttpClient();

				// A POST with an empty message is still sent, with an empty body.
				var httpContent = new StringContent("");
				if (method == HttpMethod.Get)
				{
					using (var response = await httpClient.GetAsync(url))
					{
						if (response == null)
						{
							Logger.GetLogger().Information("Failed to make async Get request to url {Url} with null response", url);
							await ResetHttpClient();
							return null;
						}

						if (!response.IsSuccessStatusCode)
						{
							Logger.GetLogger().Information("Failed to make async Get request to url {Url} with httpStatus {HttpStatus}", url, response.StatusCode);
							await ResetHttpClient();
							return null;
						}

						return await response.Content.ReadAsStringAsync();
					}
				}
				else if (method == HttpMethod.Post)
				{
					if (!string.IsNullOrEmpty(message))
					{
						// The message is URL-encoded and sent as the single form field Data.
						message = WebUtility.UrlEncode(message);
						httpContent = new StringContent($"Data={message}", Encoding.UTF8, "application/x-www-form-urlencoded");
					}


					using (var response = await httpClient.PostAsync(url, httpContent))
					{
						if (response == null)
						{
							Logger.GetLogger().Information("Failed to make async Post request to url {Url} with null response", url);
							await ResetHttpClient();
							return null;
						}

						if (!response.IsSuccessStatusCode)
						{
							Logger.GetLogger().Information("Failed to make async Post request to url {Url} with httpStatus {HttpStatus}", url, response.StatusCode);
							await ResetHttpClient();
							return null;
						}

						return await response.Content.ReadAsStringAsync();
					}
				}

				return null;
			}
			catch (Exception exception)
			{
				Logger.GetLogger().Warning(exception, "Failed to make async request to url {Url}", url);
				await ResetHttpClient();
				return null;
			}
		}

		/// <summary>
		/// Builds a form body from postParameter, where key=value pairs are separated by '&amp;',
		/// and then adds data under one more key.
		/// </summary>
		public async Task<string> MakeWebServiceCallAsync(string url, string postParameter, string data)
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			try
			{
				var httpClient = GetHttpClient();

				if (!string.IsNullOrEmpty(postParameter))
				{
					// For "a=1&Data" the loop adds a=1, skips "Data" because it has no '=', and
					// the next line adds Data set to data.
					var postParameters = postParameter.Split('&');
					foreach (var postParam in postParameters)
					{
						var p = postParam.Split('=');
						if (p.Length == 2)
						{
							parameters.Add(p[0], p[1]);
						}
					}
					parameters.Add(postParameters[postParameters.Length - 1], data);
				}
				else
				{
					// With no parameter string, data goes under the key Data.
					parameters.Add("Data", data);
				}

				// Both keys and values are URL-encoded, and the pairs are joined with '&'.
				var content = parameters.Select(i => WebUtility.UrlEncode(i.Key) + "=" + WebUtility.UrlEncode(i.Value));
				var httpContent = new StringContent(string.Join("&", content), null, "application/x-www-form-urlencoded");
		
				var response = await httpClient.PostAsync(url, httpContent);
				// Unlike MakeRequestAsync, a null or unsuccessful response keeps the shared client
				// here, and only an exception resets it.
				if (response == null)
				{
					Logger.GetLogger().Information("Failed to make async Post request to url {Url} with null response", url);
					return null;
				}

				if (!response.IsSuccessStatusCode)
				{
					Logger.GetLogger().Information("Failed to make async Post request to url {Url} with httpStatus {HttpStatus}", url, response.StatusCode);
					return null;
				}

				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception exception)
			{
				Logger.GetLogger().Warning(exception, "Failed to make web service call to url {Url}", url);
				await ResetHttpClient();
				return null;
			}
		}

		/// <summary>
		/// Posts the attendance-report credentials, the employee GUID and the date to
		/// Config.AttendanceReportUrl as a JSON object.
		/// </summary>
		public async Task<string> GenerateTimeSheetAsync(Guid guid, DateTime date)
		{
			var json = new Dictionary<string, string>()
			{
				{ "userName", Config.AttendanceReportUserName },
				{ "password", Config.AttendanceReportPassword },
				{ "employeeGuid", guid.ToString() },
				{ "timeSheetDateAsString", date.ToString("yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture) },
			};

			try
			{
				var httpClient = GetHttpClient();

				var content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(json), Encoding.UTF8, "application/json");

				var request = new HttpRequestMessage(HttpMethod.Post, Config.AttendanceReportUrl)
				{
					Content = content
				};
				var response = await httpClient.SendAsync(request);
				// The body is returned whatever the status code is, so callers must judge the
				// content themselves.
				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception exception)
			{
				Logger.GetLogger().Error(exception, "Failed to generate time sheet from url {Url}", Config.AttendanceReportUrl);
				await ResetHttpClient();
				return null;
			}
		}

		/// <summary>
		/// Blocks until the request finishes. Success sets Config.IsOfflineMode to false, and any
		/// failure sets it to true before errorAction runs.
		/// </summary>
		public void MakeRequest(EntryType entryType, string url, HttpMethod method, string message = "",
			Action<string> successAction = null, Action<Exception> errorAction = null)
		{
			try
			{
				// Task.Run moves the async call onto the thread pool before the blocking Result is
				// read.
				var result = Task.Run(() => MakeRequestAsync(url, method, message)).Result;
				if (IsResponseSuccess(result, entryType))
				{
					successAction?.Invoke(result);
					// The offline flag is cleared only after successAction returns. If the
					// callback throws, the catch below sets the flag back to true.
					Config.IsOfflineMode = false;
				}
				else
				{
					Config.IsOfflineMode = true;
					// A failed reply reaches errorAction as a new ApplicationException, while a
					// thrown exception is passed to errorAction as it is.
					errorAction?.Invoke(new ApplicationException("MakeRequestAsync failed"));
				}
			}
			catch (Exception exception)
			{
				Logger.GetLogger().Warning(exception, "Failed to make request to url {Url}", url);
				Config.IsOfflineMode = true;
				errorAction?.Invoke(exception);
			}
		}

		/// <summary>
		/// Builds a request message without sending it. A null or empty payload leaves Content
		/// null.
		/// </summary>
		public static HttpRequestMessage CreateWebRequestMessage(string url, string payload, HttpMethod method)
		{
			var message = new HttpRequestMessage();
			message.Headers.Add("ContentType", "application/x-www-form-urlencoded");
			message.Method = method;
			message.RequestUri = new Uri(url);
			message.Content = string.IsNullOrEmpty(payload) ? null : new StringContent(payload, Encoding.UTF8, "application/x-www-form-urlencoded");
			return message;
		}

		/// <summary>
		/// A null response is always a failure.
		/// </summary>
		private bool IsResponseSuccess(string response, EntryType entryType = EntryType.None)
		{
			if (response == null)
				return false;

			switch (entryType)
			{
				case EntryType.ClockIn:
				case EntryType.ClockOut:
				case EntryType.StartTask:
				case EntryType.SuspendTask:
				case EntryType.ConfirmTask:
				case EntryType.CloseTask:
				case EntryType.TaskNotDone:
				case EntryType.ArrivedToTask:
				case EntryType.TaskFormFill:
				case EntryType.EnRouteToTask:
				case EntryType.TaskLoading:
				case EntryType.TaskUnloading:
				case EntryType.ReadyForReview:
				case EntryType.BidReceivedByApp:
				case EntryType.BidViewedByApp:
				case EntryType.Vacation:
				case EntryType.MilitaryReserveDuty:
				case EntryType.Sickness:
				case EntryType.AmountSold:
				case EntryType.Training:
				case EntryType.ChildSickness:
				case EntryType.UnusualEvent:
				case EntryType.BreakStart:
				case EntryType.BreakEnd:
				case EntryType.AbsentStart:
				case EntryType.AbsentEnd:
				case EntryType.CreateTask:
					// For these entry types, only an empty reply counts as success, so any text
					// returned by the server is treated as a failure.
					return response == string.Empty;

				case EntryType.None:
				case EntryType.RequestConfig:
				case EntryType.Debug:
				case EntryType.LocationResponse:
				case EntryType.AccountNotRegistered:
				case EntryType.RequestTaskList:
				case EntryType.VerifyInvitationNumber:
				case EntryType.GsmNumber:
				case EntryType.ApplicationIsOff:
				case EntryType.RequestEMPList:
				case EntryType.VersionMismatch:
				case EntryType.RequestTaskList2:
				case EntryType.ReopenTask:
				case EntryType.CreateTaskEntry:
				case EntryType.RequestTemplateFormEntry:
				case EntryType.CreateNatureFormEntry:
				case EntryType.RequestCreateTaskForm:
				case EntryType.RequestTaskViewForm:
				case EntryType.RequestTaskCategoryList:
				case EntryType.UpdateMissingData:
				case EntryType.PerformBackup:
				case EntryType.RequestTemplateList:
				case EntryType.RequestMdListWithAssociatedObjects:
				case EntryType.UpdateEmployeeDetails:
				case EntryType.AddTemporaryFileChunkWithOffset:
				case EntryType.AddTemporaryFileChunkWithOffsetCompressed:
				case EntryType.RequestPoiList:
				case EntryType.AddPoi:
				case EntryType.RequestLoadableVehiclesMap:
				case EntryType.RequestDemandPanel:
				case EntryType.RequestFormPoiCategoryList:
				case EntryType.RequestPoiListWithinRadius:
				case EntryType.SaveOptimizedTaskRoute:
				case EntryType.RequestRouteOptimizeQueue:
				case EntryType.RemoveTaskOptimizeQueue:
				case EntryType.RequestLastTaskEntry:
				case EntryType.RequestLastTaskEntryFile:
				case EntryType.RequestPoiListWithinRadius2:
				case EntryType.RequestPoiListWithinRadiusByCustomer:
				case EntryType.AssignUnassignLoadableVehicle:
				case EntryType.RequestTransactionDelta:
				case EntryType.RequestTransactionDelta2:
				case EntryType.QueryTemporaryFileExists:
				case EntryType.AddTemporaryFile:
				case EntryType.ReorderTasks:
				case EntryType.RequestNewSequentialNumber:
				case EntryType.RequestAttendanceLog:
				case EntryType.OptimizeTaskRoute:
				case EntryType.QueryRouteOptimizeStatus:
				case EntryType.RequestOpenTasks:
				case EntryType.QueryBid:
				case EntryType.RequestMdListWithAssociatedObjects2:
				case EntryType.PrepareTaskExternalFileForDownload:
				case EntryType.AddTemporaryFileChunkCompressed:
				case EntryType.AddTemporaryFileChunk:
				case EntryType.SetMyCMID:
				case EntryType.GetCurrentTime:
				case EntryType.RequestTaskCustomerVisits:
				case EntryType.RequestTaskDetailedEntryReport:
				case EntryType.ReviewAndSignPDF:
				case EntryType.RequestTransactionDelta3:
				case EntryType.RequestChatSettings:
				case EntryType.RequestOAuthCallbackSettings:
				case EntryType.RequestNewSequentialNumberBatch:
				case EntryType.PreparePointOfInterestExternalFileForDownload:
				case EntryType.AddTemporaryFileChunkWithOffsetCompressedSplit:
				case EntryType.TurnMobileAppOnWithoutLocation:
					// Every other type, listed here or not, succeeds with any non-null reply.
					return true;
			}

			return true;
		}
	}
}
