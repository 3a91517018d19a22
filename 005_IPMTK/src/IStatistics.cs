/*
 * Declares a COM interface through which managed code asks a native component for statistics over
 * a block of numbers paired with a mask. The statistics are average, standard deviation, median,
 * mode, kurtosis, skewness and min/max range. Each one comes in four element types, chosen by the
 * last letter of the method name, and in two input styles: managed System.Array objects, or raw
 * addresses plus an element count for the names ending in X. No declared method keeps state
 * between calls: each call carries all its inputs and hands its results back through out
 * parameters. The runtime supplies every method body, so these declarations are the whole
 * managed-side contract.
 */
namespace IPMTK {
/// <summary>
/// The three attributes bind this type to an existing native interface. ComImport makes the runtime
/// supply a wrapper instead of a managed implementation. The Guid must equal the native interface's
/// IID, because casting a COM object to this type calls QueryInterface with it, and a mismatch
/// surfaces as InvalidCastException. InterfaceIsIUnknown means calls go straight through the vtable
/// after the three IUnknown slots, with slots assigned in declaration order: GetAverageL is slot 3
/// and GetRangeDX is slot 58. Inserting, removing or reordering any member shifts every later slot,
/// so calls would land on the wrong native function.
/// </summary>
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("5A2AF940-31FF-49F8-BDB5-760C5940A787")]
[System.Runtime.InteropServices.ComImport()]
public interface IStatistics
{
	/// <summary>
	/// The suffix letter selects the element type the native side expects, as the out types of
	/// GetMode and GetRange show: L pairs with int, S with short, B with byte and D with double.
	/// InputData must really hold that type. The average still comes back as a double, since the
	/// average of whole numbers need not be whole: values 1 and 2 average to 1.5. PreserveSig is
	/// not set, so a failing HRESULT from the native method is thrown as an exception, and pAverage
	/// should then not be read.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageL([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pAverage);
	
	/// <summary>
	/// Same contract as GetAverageL, with InputData holding 16-bit short elements.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageS([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pAverage);
	
	/// <summary>
	/// Same contract, with InputData holding byte elements.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageB([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pAverage);
	
	/// <summary>
	/// Same contract, with InputData holding double elements; the result type now matches the input
	/// type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageD([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pAverage);
	
	/// <summary>
	/// Standard deviation takes the same InputData and Mask pair as the averages, and In marks both
	/// arrays as inputs only. The result is a double for all four element types, so the caller
	/// converts it back if a value in the element's unit type is needed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationL([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdDeviation);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationS([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdDeviation);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationB([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdDeviation);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationD([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdDeviation);
	
	/// <summary>
	/// The median is reported as a double for every suffix. A caller working with S or B data must
	/// round or convert it before storing it in the element type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianL([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdMedian);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianS([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdMedian);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianB([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdMedian);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianD([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdMedian);
	
	/// <summary>
	/// Unlike the groups above, the mode is reported in the element type itself: int here, then
	/// short, byte and double in the next three members. When a variant is added, its out type has
	/// to change in step with its suffix letter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeL([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out int pMode);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeS([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out short pMode);
	
	/// <summary>
	/// A byte mode can only lie in 0 to 255, so no widening is needed when storing it beside the
	/// input data.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeB([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out byte pMode);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeD([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pMode);
	
	/// <summary>
	/// Kurtosis keeps the average's input pair and double result, so one caller-side dispatch on
	/// the suffix can serve the average, deviation, median, kurtosis and skewness groups alike.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisL([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdKurtosis);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisS([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdKurtosis);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisB([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdKurtosis);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisD([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdKurtosis);
	
	/// <summary>
	/// Skewness follows the same layout. Its out parameter is named pdSkewness, but marshalling
	/// goes by position and type, not by name.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessL([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdSkewness);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessS([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdSkewness);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessB([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdSkewness);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessD([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pdSkewness);
	
	/// <summary>
	/// Range is the only statistic with two outputs, the minimum and the maximum, both in the
	/// element type; any spread between them is computed by the caller. For example, pMin 12 and
	/// pMax 200 give a spread of 188.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeL([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out int pMin, out int pMax);
	
	/// <summary>
	/// For short data the spread can exceed the short range: pMin -32768 and pMax 32767 differ by
	/// 65535. The caller should therefore subtract in int or wider.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeS([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out short pMin, out short pMax);
	
	/// <summary>
	/// For byte data the spread always fits back into a byte, since both ends lie in 0 to 255.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeB([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out byte pMin, out byte pMax);
	
	/// <summary>
	/// The double variant ends the System.Array group at slot 30; the address-based group starts
	/// right after it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeD([System.Runtime.InteropServices.In()] System.Array InputData, [System.Runtime.InteropServices.In()] System.Array Mask, out double pMin, out double pMax);
	
	
	/// <summary>
	/// The X variants take raw addresses held in Int64 values, not arrays, plus one count that
	/// covers both the data buffer and the mask buffer. The memory behind both addresses must stay
	/// valid and unmoved for the whole call. For managed arrays, one way is GCHandle.Alloc with
	/// GCHandleType.Pinned, passing AddrOfPinnedObject().ToInt64() and freeing the handle only
	/// after the call returns. GetAverageLX sits at slot 31, directly after GetRangeD.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageLX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdAverage);
	
	/// <summary>
	/// Same address-based contract, with the data buffer holding short elements.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageSX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdAverage);
	
	/// <summary>
	/// Same address-based contract, with the data buffer holding byte elements.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageBX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdAverage);
	
	/// <summary>
	/// Same address-based contract, with the data buffer holding double elements.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetAverageDX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdAverage);
	
	/// <summary>
	/// The count parameter is an int, so one call can cover at most int.MaxValue, 2,147,483,647
	/// elements; larger data must be split by the caller.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationLX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdDeviation);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationSX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdDeviation);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationBX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdDeviation);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetStdDeviationDX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdDeviation);
	
	/// <summary>
	/// Address-based median, again returned as a double whatever the element type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianLX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdMedian);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianSX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdMedian);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianBX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdMedian);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetMedianDX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdMedian);
	
	/// <summary>
	/// Address-based mode, returned as int to match 32-bit L elements, like GetModeL.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeLX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out int plMode);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeSX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out short psMode);
	
	/// <summary>
	/// The byte mode out parameter is the only one-byte result in this group.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeBX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out byte pbyMode);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetModeDX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdMode);
	
	/// <summary>
	/// Address-based kurtosis has the same three inputs as every X method and a double result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisLX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdKurtosis);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisSX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdKurtosis);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisBX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdKurtosis);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetKurtosisDX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdKurtosis);
	
	/// <summary>
	/// Address-based skewness follows the kurtosis layout exactly.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessLX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdSkewness);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessSX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdSkewness);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessBX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdSkewness);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetSkewnessDX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdSkewness);
	
	/// <summary>
	/// Address-based range returns min and max in the element type, with the same overflow care for
	/// spreads as the array variants.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeLX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out int plMin, out int plMax);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeSX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out short psMin, out short psMax);
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeBX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out byte pbyMin, out byte pbyMax);
	
	/// <summary>
	/// GetRangeDX is the last slot, 58. Appending new members after it is the only change that
	/// leaves every existing slot where it is.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	void GetRangeDX([System.Runtime.InteropServices.In()] System.Int64 InputDataPtr, [System.Runtime.InteropServices.In()] System.Int64 byMaskDataPtr, [System.Runtime.InteropServices.In()] int lDataCnt, out double pdMin, out double pdMax);
}
}
