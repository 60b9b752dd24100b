#region Using Directives
using System;
using System.Reflection;
using System.Text;

#endregion

namespace TelraVia.Base
{
    /// <summary>
    /// defines the base class for notifications and errors.
    /// </summary>
    public abstract class IVelvimexBase
    {
        #region Thread Event Members
        /// <summary>
        /// Each event is backed by a private delegate field. Subclasses can raise it only through
        /// the protected On methods.
        /// </summary>
        private VelvimexNotifyEventHandler NotifyUsersEvent;
        private VelvimexErrorEventHandler ErrorEvent;
		private VelvimexActionBeginEventHandler ActionBeginEvent;
		private VelvimexActionInfoEventHandler ActionInfoEvent;
		private VelvimexActionEndEventHandler ActionEndEvent;
        #endregion

		/// <summary>
		/// Creates a string representation of all properties so they can be viewed for debugging.
		/// </summary>
		/// <returns>string representation of self.</returns>
		public override string ToString()
		{
			// Builds a debug dump of every public property in "Name:value" form, one per line.
			StringBuilder debugInfo = new StringBuilder();			
			debugInfo.Append("Instance of:" + this.GetType() + "\n");
			PropertyInfo[] pi = this.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                // Getters that throw are skipped so a single faulty property does not stop the
                // dump. Indexed properties fail here as well, because no index arguments are
                // passed.
                try
                {
                    debugInfo.Append(pi[i].Name + ":" + pi[i].GetValue(this, null) + "\n");
                }
                catch {  }
            }
			return debugInfo.ToString();
		}

        #region Event Definitions
        #region Notify Members
        /// <summary>
        /// The notification event for this object.
        /// </summary>
        public event VelvimexNotifyEventHandler Notify
        {
            // Synchronized locks on the instance, so adding and removing handlers is serialized
            // per object.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { NotifyUsersEvent += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { NotifyUsersEvent -= value; }
        }
        /// <summary>
        /// On Notify Method.
        /// </summary>
        /// <param name="e">An event object</param>
        protected virtual void OnNotify(VelvimexNotifyEventArgs e)
        {
            // Raising the event only reads the field and does not take the lock, so a handler
            // removed on another thread at the same moment might still be called once.
            if (NotifyUsersEvent != null)
            {
                NotifyUsersEvent(this, e);
            }
        }
        /// <summary>
        /// Provides a default implementation for notifications dispatched to the class.
        /// </summary>
        /// <param name="sender">The sender of the method</param>
        /// <param name="e">the object that comes with the notification object.</param>
        protected virtual void DoDefaultNotification(object sender, VelvimexNotifyEventArgs e)
        {
            // Its signature fits the notify handler shape, so it can be subscribed to a child
            // object's Notify to pass that event on as coming from this object.
            this.OnNotify(e);
        }
        #endregion

        #region Error Event Members
        /// <summary>
        /// The error event for this object.
        /// </summary>
        public event VelvimexErrorEventHandler Error
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { ErrorEvent += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { ErrorEvent -= value; }
        }
        /// <summary>
        /// Provides a default error handling method that is forked for any error events.
        /// </summary>
        /// <param name="e">The VelvimexErrorEventArgs that was dispatched along with the event.</param>
        protected virtual void OnError(VelvimexErrorEventArgs e)
        {
            if (ErrorEvent != null)
            {
                ErrorEvent(this, e);
            }
        }
        /// <summary>
        /// Provides a default implementation of error handling.
        /// </summary>
        /// <param name="sender">The object that dispatched the error.</param>
        /// <param name="e">the arguments that come with the error</param>
        protected virtual void DoDefaultErrorHandling(object sender, VelvimexErrorEventArgs e)
        {
            // Subscribing this to a child's Error event passes the error on to this object's own
            // subscribers.
            this.OnError(e);
        }
        #endregion
		
		#region Action Begin Event Definitions
		/// <summary>
		/// The event that is fired when an action is beginning.
		/// </summary>
		public event VelvimexActionBeginEventHandler ActionBegin
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { ActionBeginEvent += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { ActionBeginEvent -= value; }
		}

		/// <summary>
		/// The onActionBegin event.
		/// </summary>
		/// <param name="e">The args to the event.</param>
		protected virtual void OnActionBegin(VelvimexActionBeginEventArgs e)
		{
			if (ActionBeginEvent != null)
			{
				ActionBeginEvent(this, e);
			}
		}

		/// <summary>
		/// The default implementation for responding to the action begin events.
		/// </summary>
		/// <param name="sender">The object that fired the event.</param>
		/// <param name="e">The arguments for the event.</param>
		protected virtual void DoDefaultActionBeginHandling(object sender, VelvimexActionBeginEventArgs e)
		{
			// It passes a child's action-begin event on with this object as the sender.
			this.OnActionBegin(e);
		}
		#endregion
		
		#region Action Info Event Definitions
		/// <summary>
		/// The event that is fired when an action needs to share information
		/// </summary>
		public event VelvimexActionInfoEventHandler ActionInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { ActionInfoEvent += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { ActionInfoEvent -= value; }
		}

		/// <summary>
		/// The onActionInfo event.
		/// </summary>
		/// <param name="e">The args to the event.</param>
		protected virtual void OnActionInfo(VelvimexActionInfoEventArgs e)
		{
			if (ActionInfoEvent != null)
			{
				ActionInfoEvent(this, e);
			}
		}

		/// <summary>
		/// The default implementation for responding to the action info events.
		/// </summary>
		/// <param name="sender">The object that fired the event.</param>
		/// <param name="e">The arguments for the event.</param>
		protected virtual void DoDefaultActionInfoHandling(object sender, VelvimexActionInfoEventArgs e)
		{
			// It passes a child's action-info event on with this object as the sender.
			this.OnActionInfo(e);
		}
		#endregion
		
		#region Action End Event Definitions
		/// <summary>
		/// The event that is fired when an action has completed.
		/// </summary>
		public event VelvimexActionEndEventHandler ActionEnd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { ActionEndEvent += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { ActionEndEvent -= value; }
		}

		/// <summary>
		/// The onActionEnd event.
		/// </summary>
		/// <param name="e">The args to the event.</param>
		protected virtual void OnActionEnd(VelvimexActionEndEventArgs e)
		{
			if (ActionEndEvent != null)
			{
				ActionEndEvent(this, e);
			}
		}

		/// <summary>
		/// The default implementation for responding to the action end events.
		/// </summary>
		/// <param name="sender">The object that fired the event.</param>
		/// <param name="e">The arguments for the event.</param>
		protected virtual void DoDefaultActionEndHandling(object sender, VelvimexActionEndEventArgs e)
		{
			// It passes a child's action-end event on with this object as the sender.
			this.OnActionEnd(e);
		}
		#endregion
		#endregion
    }
}
