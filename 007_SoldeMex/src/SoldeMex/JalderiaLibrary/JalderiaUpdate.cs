/*
 * Provides an update event that observers subscribe to and subclasses raise through ThrowEvent.
 * ThrowEvent wraps an EventID and its parameters in UpdateEventArgs, with this object as sender.
 * Adding and removing handlers swap the delegate chain in a compare-and-exchange loop, so
 * concurrent calls do not drop each other's handlers.
 */
using System;

namespace SoldeMex.JalderiaLibrary
{
	public class JalderiaUpdate : IUpdate
	{
		private UpdateEventHandler _UpdateEventHandler;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JalderiaUpdate()
		{
		}

		/// <summary>
		/// イベントを作成
		/// </summary>
		public event UpdateEventHandler UpdateEvent
		{
			add
			{
				UpdateEventHandler tmpEvent = this._UpdateEventHandler;
				UpdateEventHandler prevEvent;
				
				do {
					prevEvent = tmpEvent;
					UpdateEventHandler newEvent = (UpdateEventHandler)Delegate.Combine(prevEvent, value);
					// This stores newEvent only if the field still holds prevEvent, and returns
					// what it found there. If another thread changed the field in between, the
					// loop retries against the newer chain.
					tmpEvent = System.Threading.Interlocked.CompareExchange(ref _UpdateEventHandler, newEvent, prevEvent);
				}
				while(tmpEvent != prevEvent);
			}
			remove
			{
				UpdateEventHandler tmpEvent = this._UpdateEventHandler;
				UpdateEventHandler prevEvent;
				
				do {
					prevEvent = tmpEvent;
					UpdateEventHandler newEvent = (UpdateEventHandler)Delegate.Remove(prevEvent, value);
					tmpEvent = System.Threading.Interlocked.CompareExchange(ref _UpdateEventHandler, newEvent, prevEvent);
				}
				while(tmpEvent != prevEvent);
			}
		}

		/// <summary>
		/// アップデートイベント発生
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">引数</param>
		public void OnUpdateEvent(object sender, UpdateEventArgs e)
		{
			if (_UpdateEventHandler != null)
				_UpdateEventHandler(sender, e);
		}

		/// <summary>
		/// EventIDを送信する際に使用
		/// </summary>
		/// <param name="eventID">EventID</param>
		/// <param name="parameters">引数</param>
		protected virtual void ThrowEvent(EventID eventID, object[] parameters)
		{
			UpdateEventArgs args = new UpdateEventArgs(eventID, parameters);
			OnUpdateEvent(this, args);
			args = null;
		}

		/// <summary>
		/// EventIDを送信する際に使用
		/// </summary>
		/// <param name="eventID">EventID</param>
		/// <param name="parameter">引数</param>
		protected virtual void ThrowEvent(EventID eventID, object parameter)
		{
			// A single argument becomes a one-element array, so listeners see the same shape as
			// from the array overload; a null argument gives { null }.
			UpdateEventArgs args = new UpdateEventArgs(eventID, new object[]{ parameter });
			OnUpdateEvent(this, args);
			args = null;
		}
	}
}
