using System;
using System.Net;
using System.Threading;

namespace EldaVio.Shared.Globals
{
    public static class WebRequestExtensions
    {
        /// <summary>
        /// Converts asynchronous operations into a synchronous operation.
        /// </summary>
        /// <param name="request">An instance of the WebRequest type</param>
        /// <returns>Returns an instance of the WebResponse type</returns>
        public static System.Net.WebResponse GetResponse(this System.Net.WebRequest request)
        {
            // The callback only signals the event; the response is read on this thread by
            // EndGetResponse, which rethrows any request failure here.
            var _event = new AutoResetEvent(false);
            //At this point we have started downloading the requested file
            var asyncResult = request.BeginGetResponse((IAsyncResult r) => _event.Set(), null);
            //Now we wait until we finish downloading the file:
            _event.WaitOne();
            return (request.EndGetResponse(asyncResult));
        }

        /// <summary>
        /// Converts asynchronous operations into a synchronous operation.
        /// </summary>
        /// <param name="request">An instance of the WebRequest type</param>
        /// <returns>Returns the request stream</returns>
        public static System.IO.Stream GetRequestStream(this System.Net.WebRequest request)
        {
            // Same pattern as GetResponse: block until the stream callback fires, then
            // EndGetRequestStream returns the stream or throws.
            var _event = new AutoResetEvent(false);
            //At this point we have started opening the request stream
            var asyncResult = request.BeginGetRequestStream((IAsyncResult r) => _event.Set(), null);
            //Now we wait until the request stream is available:
            _event.WaitOne();
            return (request.EndGetRequestStream(asyncResult));
        }
    }
}
