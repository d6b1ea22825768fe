/*
 * Holds the bindable state for a page that shows a web address: the URL, a title, close and back
 * commands, and a close callback, each raising change notification through SetProperty.
 */
using System;
using EldaVio.Globals;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class FormWebViewPageModel : BasePageModel
    {

        private string _url;
        public string Url { get => this._url; set => SetProperty(ref this._url, value); }

        private string _title;
        public string Title { get => this._title; set => SetProperty(ref this._title, value); }

        private Command _closeButtonCommand;
        public Command CloseButtonCommand { get => this._closeButtonCommand; set => SetProperty(ref this._closeButtonCommand, value); }

        private Command _backCommand;
        public Command BackCommand { get => this._backCommand; set => SetProperty(ref this._backCommand, value); }

        /// <summary>
        /// Nothing in this class invokes the callback, so whoever assigns it decides when it runs.
        /// </summary>
        private Action _closeAction;

        public Action CloseAction { get => this._closeAction; set => SetProperty(ref this._closeAction, value); }


    }
}
