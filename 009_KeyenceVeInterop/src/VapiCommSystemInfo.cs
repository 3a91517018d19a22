/*
 * Presents a native controller-description block as properties that read and write fields in place
 * at fixed offsets. Instances come only from the internal constructor, which wraps an existing
 * block without owning it; setUnmanageCreated makes disposal delete that block. Each string setter
 * converts a managed string to a temporary ANSI buffer and measures it. It rejects any string that
 * would not fit with its terminating NUL, and otherwise copies it into the field. The get methods
 * hand the pointer to native calls for the controller type, protocol version, language and
 * software grade.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Keyence.Ve.Interop
{
	/// <summary>
	/// Overlays a fixed native layout: an int id at 0, a 257-byte name at 4, an int device type at
	/// 264, a 129-byte address at 268 and a 129-byte port at 397.
	/// </summary>
	public partial class VapiCommSystemInfo : IDisposable
	{
		public enum ProtocolVersion
		{
			/// <summary>
			/// Values run 0 through 10 from VA041 to V12B, then jump to 20, 30, 40 and 50.
			/// </summary>
			PROTOCOL_VERSION_UNKNOWN = -1,
			PROTOCOL_VERSION_VA041,
			PROTOCOL_VERSION_VA073,
			PROTOCOL_VERSION_VA073_2,
			PROTOCOL_VERSION_VA082,
			PROTOCOL_VERSION_VA082_2,
			PROTOCOL_VERSION_VA082_3_7000,
			PROTOCOL_VERSION_VA082_3_8000,
			PROTOCOL_VERSION_VA102,
			PROTOCOL_VERSION_VA102_1,
			PROTOCOL_VERSION_VA102_2,
			PROTOCOL_VERSION_V12B,
			PROTOCOL_VERSION_V12B_X100_30 = 20,
			PROTOCOL_VERSION_V12B_X200_30 = 30,
			PROTOCOL_VERSION_CVX400_40 = 40,
			PROTOCOL_VERSION_FUTURE = 50,
			/// <summary>
			/// Shares the value 40 with PROTOCOL_VERSION_CVX400_40, so the two compare equal, and
			/// either name can come back from a conversion to string.
			/// </summary>
			LATEST_PROTOCOL_VERSION = 40
		}

		public enum CommDeviceType
		{
			ETHERNET,
			/// <summary>
			/// The value 1 has no name, so a native value of 1 casts to an unnamed CommDeviceType.
			/// </summary>
			USB = 2
		}

		private unsafe AppCommSystemInfo* _uthis;
		private bool _bUnmageCreated;
		/// <summary>
		/// The name, address and port fields each hold one byte more than these lengths, to leave
		/// room for the terminating NUL.
		/// </summary>
		public const int MAX_CONTROLLER_NAME_LEN = 256;
		public const int MAX_ADDRESS_NAME_LEN = 128;
		public const int MAX_PORT_NAME_LEN = 128;
		
		internal unsafe AppCommSystemInfo* getPtr()
		{
			return _uthis;
		}

		internal unsafe VapiCommSystemInfo(AppCommSystemInfo* uthis)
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
		public unsafe int _systemId
		{
			get
			{
				return *(int*)_uthis;
			}
			set
			{
				*(int*)_uthis = value;
			}
		}

		public unsafe string _controllerName
		{
			get
			{
				return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((IntPtr)(void*)((byte*)_uthis + 4));
			}
			set
			{
				// The ANSI buffer is freed in the finally block even when the length check throws.
				System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
				sbyte* ptr2 = (sbyte*)intPtr.ToPointer();
				sbyte* ptr = ptr2;
				try
				{
					if (*ptr != 0)
					{
						do
						{
							ptr = ptr + 1;
						}
						while (*ptr != 0);
					}
					// The length excludes the NUL. A name that converts to 256 bytes gives 256 and
					// is copied into the 257-byte field. One of 257 bytes throws
					// IndexOutOfRangeException and leaves the field unchanged.
					int num = (int)(ptr - ptr2);
					if (257 <= num)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte*)((byte*)_uthis + 4), 257u, ptr2, uint.MaxValue);
				}
				finally
				{
					System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
				}
			}
		}

		public unsafe VapiCommSystemInfo.CommDeviceType _commDeviceType
		{
			get
			{
				return (VapiCommSystemInfo.CommDeviceType)(*(int*)((byte*)_uthis + 264));
			}
			set
			{
				*(int*)((byte*)_uthis + 264) = (int)value;
			}
		}

		public unsafe string _addressName
		{
			get
			{
				return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((IntPtr)(void*)((byte*)_uthis + 268));
			}
			set
			{
				System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
				sbyte* ptr2 = (sbyte*)intPtr.ToPointer();
				sbyte* ptr = ptr2;
				try
				{
					if (*ptr != 0)
					{
						do
						{
							ptr = ptr + 1;
						}
						while (*ptr != 0);
					}
					int num = (int)(ptr - ptr2);
					// The same rule applies at 129 bytes: up to 128 converted bytes fit, and more
					// throw.
					if (129 <= num)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte*)((byte*)_uthis + 268), 129u, ptr2, uint.MaxValue);
				}
				finally
				{
					System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
				}
			}
		}

		public unsafe string _portName
		{
			get
			{
				return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((IntPtr)(void*)((byte*)_uthis + 397));
			}
			set
			{
				System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
				sbyte* ptr2 = (sbyte*)intPtr.ToPointer();
				sbyte* ptr = ptr2;
				try
				{
					if (*ptr != 0)
					{
						do
						{
							ptr = ptr + 1;
						}
						while (*ptr != 0);
					}
					int num = (int)(ptr - ptr2);
					if (129 <= num)
					{
						throw new System.IndexOutOfRangeException();
					}
					Module1.strncpy_s((sbyte*)((byte*)_uthis + 397), 129u, ptr2, uint.MaxValue);
				}
				finally
				{
					System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
				}
			}
		}
		public unsafe int getControllerType()
		{
			return Module1.acn(_uthis);
		}

		public unsafe int getProtocolVersion()
		{
			return Module1.acm(_uthis);
		}

		public unsafe int getLanguageType()
		{
			return Module1.acl(_uthis);
		}

		public unsafe sbyte getSoftwareGrade()
		{
			return Module1.ack(_uthis);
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
