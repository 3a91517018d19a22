/*
 * Wraps a 1028-byte native trigger-parameter block and exposes its settings through getter and
 * setter pairs. The public constructor allocates, initializes and owns the block. The internal
 * constructor borrows a block until setUnmanageCreated transfers ownership, after which __clean
 * will delete it. Setters pass values to native calls and return the int results as VapiStatus.
 * Getters cast native results back to the managed enums, a bool or an int.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Keyence.Ve.Interop
{

	public class VapiTriggerParamBody : IDisposable
	{
		public enum TriggerType
		{
			EXT_TRIGGER,
			INNER_TRIGGER
		}

		public enum DispUpdate
		{
			UPDATE_TRIGGER,
			UPDATE_CONTINUOUS
		}

		/// <summary>
		/// The eleven ids run 0 to 10 and are cast by value to the native DeviceId, so their order
		/// has to match it.
		/// </summary>
		public enum DeviceId
		{
			TRG_CONSOLE,
			TRG_PLUG,
			TRG_RS232C,
			TRG_ETHERNET,
			TRG_PLC,
			TRG_CCLINK,
			TRG_RPC,
			TRG_EIP,
			TRG_PROFINET,
			TRG_MODBUSTCP_SERVER,
			TRG_MODBUSTCP_CLIENT
		}

		public enum CaptureMode
		{
			CAPTURE_MODE_NORMAL,
			CAPTURE_MODE_RANDOM_TRIGGER
		}

		private unsafe AppTriggerParamBody* _uthis;
		private bool _bUnmageCreated;
		/// <summary>
		/// The default trigger type 0 is EXT_TRIGGER. The interval time ranges from 1 to 999 with a
		/// default of 1, and each DEFAULT_ENABLE constant is 1.
		/// </summary>
		public const int DEFAULT_TRIGGER_TYPE = 0;
		public const int DEFAULT_INTERVAL_TIME = 1;
		public const int MIN_INTERVAL_TIME = 1;
		public const int MAX_INTERVAL_TIME = 999;
		public const int DEFAULT_ENABLE_CONSOLE = 1;
		public const int DEFAULT_ENABLE_PLUG = 1;
		public const int DEFAULT_ENABLE_RS232C = 1;
		public const int DEFAULT_ENABLE_ETHERNET = 1;
		public const int DEFAULT_ENABLE_PLC = 1;
		public const int DEFAULT_ENABLE_CCLINK = 1;
		public const int DEFAULT_ENABLE_RPC = 1;
		public const int DEFAULT_ENABLE_EIP = 1;
		public const int DEFAULT_ENABLE_PROFINET = 1;
		public const int DEFAULT_ENABLE_MODBUSTCP = 1;
		
		internal unsafe AppTriggerParamBody* getPtr()
		{
			return _uthis;
		}

		public VapiTriggerParamBody()
		{
			unsafe
			{
				AppTriggerParamBody* ptr = (AppTriggerParamBody*)Module1.@new(1028u);
				bool constructed = false;
				AppTriggerParamBody* result;
				try
				{
					if (ptr != null)
					{
						// If this native initializer throws, the finally block deletes the block
						// and the exception propagates.
						result = Module1.qu(ptr);
						constructed = true;
					}
					else
					{
						result = null;
						constructed = true;
					}
				}
				finally
				{
					if (!constructed)
					{
						Module1.delete((void*)ptr);
					}
				}
				AppTriggerParamBody* ptr2 = result;
				_uthis = ptr2;
				_bUnmageCreated = true;
			}
		}

		internal unsafe VapiTriggerParamBody(AppTriggerParamBody* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}

		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}

		private void __dtor()
		{
			__clean();
		}

		private unsafe void __clean()
		{
			if (_bUnmageCreated)
			{
				Module1.delete((void*)_uthis);
				_uthis = null;
			}
			else
			{
				unsafe
				{
					_uthis = null;
				}
			}
		}
		public unsafe VapiTriggerParamBody.TriggerType getTriggerType()
		{
			return (VapiTriggerParamBody.TriggerType)Module1.xo(_uthis);
		}

		public VapiStatus setTriggerType(VapiTriggerParamBody.TriggerType type)
		{
			VapiStatus result;
			unsafe
			{
				// The managed enum is cast by its integer value to the native type, so both enums
				// must keep the same numbering.
				result.val = (VapiStatus.Status)Module1.xn(_uthis, (AppTriggerParamBody.TriggerType)type);
			}
			return result;
		}

		public unsafe VapiTriggerParamBody.DispUpdate getDispUpdateMode()
		{
			return (VapiTriggerParamBody.DispUpdate)Module1.xl(_uthis);
		}

		public VapiStatus setDispUpdateMode(VapiTriggerParamBody.DispUpdate mode)
		{
			VapiStatus result;
			unsafe
			{
				result.val = (VapiStatus.Status)Module1.xk(_uthis, (AppTriggerParamBody.DispUpdate)mode);
			}
			return result;
		}

		public unsafe int getIntervalTime()
		{
			return (int)Module1.xj(_uthis);
		}

		public VapiStatus setIntervalTime(int intervalTime)
		{
			VapiStatus result;
			unsafe
			{
				result.val = (VapiStatus.Status)Module1.xi(_uthis, intervalTime);
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool getEnable(VapiTriggerParamBody.DeviceId id)
		{
			bool result;
			unsafe
			{
				result = (Module1.xh(_uthis, (AppTriggerParamBody.DeviceId)id) != 0);
			}
			return result;
		}

		public VapiStatus setEnable(VapiTriggerParamBody.DeviceId id, [MarshalAs(UnmanagedType.U1)] bool bEnable)
		{
			VapiStatus result;
			unsafe
			{
				// The bool crosses as an int, 1 for enabled and 0 for disabled; getEnable reads
				// any nonzero value back as true.
				result.val = (VapiStatus.Status)Module1.xg(_uthis, (AppTriggerParamBody.DeviceId)id, (int)(bEnable ? 1 : 0));
			}
			return result;
		}

		public unsafe void loadDefaultParams()
		{
			Module1.xf(_uthis);
		}
		/// <summary>
		/// The CaptureMode value comes back boxed as Enum, so callers must cast it back to
		/// CaptureMode to use it.
		/// </summary>
		public unsafe Enum getCaptureMode()
		{
			return (VapiTriggerParamBody.CaptureMode)Module1.xa(_uthis);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				__clean();
				return;
			}
			__clean();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
