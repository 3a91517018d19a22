/*
 * Wraps a 676-byte native camera-parameter block in a managed IDisposable object. The public
 * constructor allocates and initializes its own block and owns it. The internal constructor wraps
 * a block supplied by other interop code, and does not own it until setUnmanageCreated is called.
 * The query methods pass the stored pointer to native calls and turn their int results into a bool
 * or a VapiCameraDeviceType. Dispose and __dtor both route through bcj.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Keyence.Ve.Interop
{
	public partial class VapiCameraCommonParamBody : IDisposable
	{
		public enum ScalingAxis
		{
			X_AXIS,
			Y_AXIS,
			LENGTH_AXIS
		}

		public enum MirrorMode
		{
			MIRROR_NONE,
			MIRROR_HORIZ,
			MAX_MIRROR_MODE_NUM
		}

		public enum TriggerImageBufferMode
		{
			TRG_IMAGE_BUFFER_MODE_HOLD,
			TRG_IMAGE_BUFFER_MODE_RING
		}

		public enum ScanMode
		{
			SCAN_PROGRESSIVE,
			SCAN_INTERLACE,
			MAX_SCAN_MODE_NUM
		}

		/// <summary>
		/// Native block that every query reads through; it is null when the allocation in the
		/// public constructor returned null.
		/// </summary>
		private unsafe AppCameraCommonParamBody* _uthis;

		/// <summary>
		/// Set true by the public constructor and by setUnmanageCreated, and false by the
		/// constructor that wraps a borrowed pointer.
		/// </summary>
		private bool _bUnmageCreated = false;
		public const int DEFAULT_SCALING_COEFFICENT = 1;
		public const int MAX_SCALING_COEFFICENT = 1000;
		public const int MIN_SCALING_COEFFICENT = 0;
		/// <summary>
		/// Per-axis scaling coefficients span -1000 to 1000, while the length coefficient spans 0
		/// to 1000.
		/// </summary>
		public const int MAX_SCALING_COEFFICENT_AXIS = 1000;
		public const int MIN_SCALING_COEFFICENT_AXIS = -1000;
		public const int MAX_SCALING_COEFFICENT_LENGTH = 1000;
		public const int MIN_SCALING_COEFFICENT_LENGTH = 0;
		public const int DEFAULT_CAMERA_DEVICE_TYPE = 0;
		public const int MAX_SELECTABLE_AREA_NUM = 4;
		public const int DEFAULT_TRG_IMAGE_BUFFER_NUM = 1;
		public const int MAX_TRG_IMAGE_BUFFER_NUM = 1024;
		public const int MIN_TRG_IMAGE_BUFFER_NUM = 1;
		
		internal unsafe AppCameraCommonParamBody* getPtr()
		{
			return this._uthis;
		}

		public VapiCameraCommonParamBody()
		{
			unsafe
			{
				AppCameraCommonParamBody* ptr = (AppCameraCommonParamBody*)Module1.@new(676u);
				bool constructed = false;
				AppCameraCommonParamBody* result;
				try
				{
					if (ptr != null)
					{
						// If this native call throws, constructed stays false, so the finally
						// block deletes the allocation instead of leaking it, and the exception
						// still propagates.
						result = Module1.xp(ptr);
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
				AppCameraCommonParamBody* ptr2 = result;
				_uthis = ptr2;
				_bUnmageCreated = true;
			}
		}

		internal unsafe VapiCameraCommonParamBody(AppCameraCommonParamBody* uthis)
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
			bcj();
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool isValid()
		{
			bool result;
			unsafe
			{
				// Any nonzero native result counts as true.
				result = (Module1.wz(_uthis) != 0);
			}
			return result;
		}

		public unsafe VapiCameraDeviceType getCameraDeviceType()
		{
			return (VapiCameraDeviceType)Module1.wy(_uthis);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool isColorCamera()
		{
			bool result;
			unsafe
			{
				result = (Module1.wx(_uthis) != 0);
			}
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				bcj();
				return;
			}
			bcj();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
