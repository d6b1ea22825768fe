// Stand-in for Xamarin.Forms.Platform.Android's renderer: keeps track of the page on screen and the open dialogs, draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Shows an Application: every page on its stacks counts as rendered (IsPlatformEnabled), the
    /// page on top gets Appearing and the one it covers Disappearing, and alerts, action sheets and
    /// prompts wait in Dialogs until they are answered.
    /// </summary>
    public class HeadlessPlatform
    {
        private Page _shownRoot;
        private Page _shownLeaf;
        private List<Page> _shownChain = new List<Page>();
        private readonly List<Dialog> _dialogs = new List<Dialog>();
        private readonly global::Android.Content.Context _context;

        private HeadlessPlatform(Application application, global::Android.Content.Context context)
        {
            Application = application;
            _context = context;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => _dialogs.Add(new Dialog(page, args)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => _dialogs.Add(new Dialog(page, args)));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) => _dialogs.Add(new Dialog(page, args)));
            Queue.AfterWork += Update;
        }

        public static MainThreadQueue Queue { get; private set; }

        public static AndroidPlatformServices Services { get; private set; }

        /// <summary>
        /// The platform of the application loaded last.
        /// </summary>
        public static HeadlessPlatform Current { get; private set; }

        /// <summary>
        /// Raised when another page comes to the top of the screen.
        /// </summary>
        public static event Action<Page> PageShown;

        public Application Application { get; }

        /// <summary>
        /// The page the user sees: the top modal page or the main page, followed down through
        /// navigation, tabbed and flyout pages.
        /// </summary>
        public Page VisiblePage => _shownLeaf;

        /// <summary>
        /// Open alerts, action sheets and prompts, oldest first.
        /// </summary>
        public List<Dialog> Dialogs
        {
            get
            {
                _dialogs.RemoveAll(dialog => dialog.IsAnswered);
                return _dialogs;
            }
        }

        /// <summary>
        /// What Forms.Init does: the platform services on a main-thread queue of the calling thread,
        /// the device, the idiom, the system resources and property store, and the renderers the
        /// loaded assemblies export.
        /// </summary>
        public static void Init()
        {
            if (Queue == null || !Queue.IsMainThread)
            {
                Queue = new MainThreadQueue();
                Services = new AndroidPlatformServices(Queue);
            }
            SynchronizationContext.SetSynchronizationContext(Queue.Context);
            Device.PlatformServices = Services;
            Device.Info = new AndroidDeviceInfo(1080, 1920, 3);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<IDeserializer, Deserializer>();
            Internals.Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        /// <summary>
        /// Takes the application in place of the one shown before; its page shows at the next
        /// Update. Renderers are created with the context (the activity that loads it).
        /// </summary>
        public static HeadlessPlatform Load(Application application, global::Android.Content.Context context = null)
        {
            if (Queue == null)
                throw new InvalidOperationException("Forms.Init has not been called");
            if (Current != null)
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(Current, Page.AlertSignalName);
                MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(Current, Page.ActionSheetSignalName);
                MessagingCenter.Unsubscribe<Page, PromptArguments>(Current, Page.PromptSignalName);
                Queue.AfterWork -= Current.Update;
                Current._shownRoot?.SendDisappearing();
            }
            Current = new HeadlessPlatform(application, context);
            return Current;
        }

        /// <summary>
        /// Brings the screen up to date with the application's pages; runs after each piece of
        /// main-thread work.
        /// </summary>
        public void Update()
        {
            var root = Application.NavigationProxy.ModalStack.LastOrDefault() ?? Application.MainPage;

            foreach (var page in new[] { Application.MainPage }.Concat(Application.NavigationProxy.ModalStack).SelectMany(Pages).ToList())
            {
                if (!page.IsPlatformEnabled)
                {
                    page.IsPlatformEnabled = true;
                    // The renderer registered for the page's type, as Android creates one for a page
                    // it puts on the screen.
                    Internals.Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(page, _context)?.SetElement(page);
                }
            }

            var chain = Chain(root);
            var leaf = chain.LastOrDefault();

            if (root != _shownRoot)
            {
                var oldRoot = _shownRoot;
                // A modal page closes with a 300 ms animation on Android, and until it ends a page
                // pushed from it still goes to the application (it is closed already, so it closes
                // nothing more).
                if (oldRoot != null && oldRoot != Application.MainPage && !Application.NavigationProxy.ModalStack.Contains(oldRoot)
                    && oldRoot.Navigation is NavigationProxy closing && closing.Inner == null)
                {
                    closing.Inner = new ClosingNavigation { Inner = Application.NavigationProxy };
                    Queue.PostDelayed(TimeSpan.FromMilliseconds(300), () => closing.Inner = null);
                }
                var oldChain = _shownChain;
                _shownRoot = root;
                _shownLeaf = leaf;
                _shownChain = chain;
                // Each page of the old chain disappears and each page of the new one appears, as
                // their renderers do on Android (a flyout page does not pass these on to its detail).
                foreach (var page in oldChain)
                    page.SendDisappearing();
                foreach (var page in chain)
                    page.SendAppearing();
                PageShown?.Invoke(leaf);
            }
            else if (leaf != _shownLeaf)
            {
                // The pages that changed under their common container disappear and appear (a
                // page pushed on a navigation page, a tab chosen), each one as its renderer does
                // on Android.
                var oldLeaf = _shownLeaf;
                _shownLeaf = leaf;
                var oldChain = _shownChain;
                _shownChain = chain;
                var common = 0;
                while (common < oldChain.Count && common < chain.Count && oldChain[common] == chain[common])
                    common++;
                foreach (var page in oldChain.Skip(common).DefaultIfEmpty(oldLeaf).ToList())
                    page?.SendDisappearing();
                foreach (var page in chain.Skip(common).DefaultIfEmpty(leaf).ToList())
                    page?.SendAppearing();
                PageShown?.Invoke(leaf);
            }
        }

        /// <summary>
        /// The Android back key: the top modal page or the main page may handle it; a modal page
        /// that does not is closed. False when nothing handled it (the app would go to the
        /// background).
        /// </summary>
        public bool SendBackButtonPressed()
        {
            var modals = Application.NavigationProxy.ModalStack;
            if (modals.Count > 0)
            {
                var top = modals[modals.Count - 1];
                if (!top.SendBackButtonPressed())
                    Application.MainPage.Navigation.PopModalAsync();
                return true;
            }
            return Application.MainPage != null && Application.MainPage.SendBackButtonPressed();
        }

        /// <summary>
        /// The navigation of a modal page while it closes: pushes go on, pops are dropped.
        /// </summary>
        private sealed class ClosingNavigation : NavigationProxy
        {
            protected override System.Threading.Tasks.Task<Page> OnPopModal(bool animated) => System.Threading.Tasks.Task.FromResult<Page>(null);

            protected override System.Threading.Tasks.Task<Page> OnPopAsync(bool animated) => System.Threading.Tasks.Task.FromResult<Page>(null);
        }

        /// <summary>
        /// The pages from the root down to the leaf, through each one's current page.
        /// </summary>
        private static List<Page> Chain(Page root)
        {
            var chain = new List<Page>();
            for (var page = root; page != null; page = Inner(page))
                chain.Add(page);
            return chain;
        }

        private static Page Inner(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout:
                    return flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                case IPageContainer<Page> container:
                    return container.CurrentPage;
                default:
                    return null;
            }
        }

        private static IEnumerable<Page> Pages(Page page)
        {
            if (page == null)
                yield break;
            yield return page;
            IEnumerable<Page> children;
            switch (page)
            {
                case NavigationPage navigation:
                    children = navigation.Pages;
                    break;
                case FlyoutPage flyout:
                    children = new[] { flyout.Flyout, flyout.Detail };
                    break;
                case MultiPage<Page> multi:
                    children = multi.Children;
                    break;
                default:
                    children = Enumerable.Empty<Page>();
                    break;
            }
            foreach (var child in children.ToList())
            foreach (var inner in Pages(child))
                yield return inner;
        }

        /// <summary>
        /// An alert (AlertArguments), action sheet (ActionSheetArguments) or prompt
        /// (PromptArguments) sent by a page.
        /// </summary>
        public class Dialog
        {
            public Dialog(Page page, object arguments)
            {
                Page = page;
                Arguments = arguments;
            }

            public Page Page { get; }

            public object Arguments { get; }

            public bool IsAnswered
            {
                get
                {
                    switch (Arguments)
                    {
                        case AlertArguments alert:
                            return alert.Result.Task.IsCompleted;
                        case ActionSheetArguments sheet:
                            return sheet.Result.Task.IsCompleted;
                        case PromptArguments prompt:
                            return prompt.Result.Task.IsCompleted;
                        default:
                            return true;
                    }
                }
            }
        }
    }
}
