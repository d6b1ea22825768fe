/*
 * Abstract base for Xamarin.Forms page models that gives them property-change notification, a
 * counter of uninterruptible jobs and a modal pop that runs at most once per instance. CanPopPage
 * combines the pop flag with the job counter, while NavigationPopModalAsync checks only the flag.
 * The RaisePropertyChanged, NotifyPropertyChanged and SetProperty helpers all end in
 * OnPropertyChanged, which raises PropertyChanged with the property name.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Autofac;
using EldaVio.Services;
using EldaVio.Shared.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using Xamarin.Forms;
using Task = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.Shared.PageModels
{
    [AddINotifyPropertyChangedInterface]
    public abstract class BasePageModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Set once by NavigationPopModalAsync and never cleared here, so each instance pops at
        /// most once.
        /// </summary>
        private bool _pagePopped { get; set; } = false;

        public bool PagePopped
        {
            get { return _pagePopped; }
        }
	    
	    public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// StartJob and EndJob must be called in pairs, since InJob only checks that the count is
        /// nonzero.
        /// </summary>
        private int _runningJobs { get; set; } = 0; // a job is defined as an ongoing task that the user should no be able to interrupt
        
        public void StartJob()
        {
            _runningJobs++;
        }
        
        public void EndJob()
        {
            _runningJobs--;
        }
        
        public bool InJob()
        {
            return _runningJobs != 0;
        }

        public virtual bool DisplayDownloadFromGallery => false;

        public virtual void BeginInvokeOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }
        
        public void OpenChat(Task task = null)
        {
            // The chat service is resolved from the container on each call, not held by the page
            // model.
            var chatService = EldaVio.Globals.IOCContainer.Container.Resolve<IChatService>();
            chatService.OpenChat(task);
        }

        public bool CanPopPage()
        {
            // Gives true only when the page has not been popped and no job is running.
            return !_pagePopped && !InJob();
        }

        public async System.Threading.Tasks.Task NavigationPopModalAsync(INavigation navigation)
        {
            // A repeated pop, for example from a double tap, is logged, naming the top modal page
            // when the stack is not empty, and then skipped.
            if (_pagePopped)
            {
                var stackPg = navigation.ModalStack.Count;
                if (stackPg > 0)
	                EldaVio.Globals.Logger.GetLogger().Error("double click: NavigationPopModalAsync of {PoppedPage} was ignored because it was already popped.", navigation.ModalStack[stackPg-1]);
                else EldaVio.Globals.Logger.GetLogger().Error("double click: NavigationPopModalAsync was ignored because it was already popped.");
                return;
            }
            
            // The flag is set before the await, so a second call made while the pop is still
            // running is already ignored.
            _pagePopped = true;
            await MyUtils.NavigationPopModalAsync(navigation);
        }
        
        public virtual void OnPopped()
        {
        }

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Names the property by a lambda, as in RaisePropertyChanged(() => Title).
        /// </summary>
        public void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // The body must be a member access: () => Title gives "Title", and any other
            // expression throws InvalidCastException at this cast.
            OnPropertyChanged(((MemberExpression)propertyExpression.Body).Member.Name);
        }

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs; returns whether it did.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // With field 3 and value 3 the method returns false and raises no event.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
