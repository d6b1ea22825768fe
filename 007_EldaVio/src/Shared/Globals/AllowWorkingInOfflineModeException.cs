/*
 * Defines an exception that carries no message or data, so only its type tells it apart.
 */
using EldaVio.Shared.Models;
using Plugin.Geolocator.Abstractions;
using System;
using Xamarin.Forms;

namespace EldaVio.Shared.Globals
{
    public class AllowWorkingInOfflineModeException : Exception
    {
        public AllowWorkingInOfflineModeException()
        {

        }
    }
}
