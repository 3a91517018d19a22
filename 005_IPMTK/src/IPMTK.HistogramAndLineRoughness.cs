/*
 * Declares four COM interfaces through which managed code drives native routines on masked int,
 * short and byte pixel data and on double-valued line profiles. Each interface is found by the
 * GUID on it, and the runtime calls its members through the native object's vtable in declaration
 * order. Most operations come in two forms: one takes managed System.Array arguments and copies
 * [In, Out] arrays back after the call, and an X form takes raw 64-bit addresses plus a separate
 * size. The profile interfaces pair AccessSrcProfileX with UnaccessSrcData around metric calls
 * that take only an index range. Every method returns void except the two AccessSrcProfileX
 * members, so results come back through out parameters or through the arrays and buffers passed
 * in.
 */
namespace IPMTK {
    /// <summary>
    /// InterfaceType 1 is ComInterfaceType.InterfaceIsIUnknown, so the vtable is QueryInterface,
    /// AddRef and Release followed by these members in the order written. GetHistogramL is
    /// zero-based slot 3 and GetHistogramUSX, the 17th member, is slot 19. Moving, inserting or
    /// deleting a member shifts every later slot, and calls then reach the wrong native function
    /// with no error, so new members belong at the end.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute]
    [global::System.Runtime.InteropServices.GuidAttribute("3E038BD1-8108-407A-9B9A-470AA658BD80")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute((short)1)]
    public interface IHistogram {
        
        /// <summary>
        /// Counts values of lSrc between the two bounds into lHistogram, using byMask to pick
        /// pixels. Note the order: maximum before minimum, and both are plain ints, so swapped
        /// arguments still compile. Only lHistogram is [In, Out], so only its contents are copied
        /// back after the call. Without PreserveSig, a failing HRESULT from the native side
        /// surfaces as a managed exception rather than a return code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHistogramL([global::System.Runtime.InteropServices.In()] global::System.Array lSrc, [global::System.Runtime.InteropServices.In()] int lHistMax, [global::System.Runtime.InteropServices.In()] int lHistMin, [global::System.Runtime.InteropServices.In()] global::System.Array byMask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lHistogram);
        
        /// <summary>
        /// Short-element counterpart of GetHistogramL. The bounds are short, but the output is
        /// still the same lHistogram array as in the int version, not a short array.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHistogramS([global::System.Runtime.InteropServices.In()] global::System.Array sSrc, [global::System.Runtime.InteropServices.In()] short sHistMax, [global::System.Runtime.InteropServices.In()] short sHistMin, [global::System.Runtime.InteropServices.In()] global::System.Array byMask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lHistogram);
        
        /// <summary>
        /// Takes one byte source and fills three separate histogram arrays, one each for R, G and
        /// B. It takes no max or min bounds, unlike the int and short versions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHistogramRgb([global::System.Runtime.InteropServices.In()] global::System.Array bySrc, [global::System.Runtime.InteropServices.In()] global::System.Array byMask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lHistR, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lHistG, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lHistB);
        
        /// <summary>
        /// Turns a histogram already filled by one of the calls above into dBearingRatio, which is
        /// copied back as a double-named array. The input is read only ([In]), so the histogram is
        /// not changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBearingRatio([global::System.Runtime.InteropServices.In()] global::System.Array lHistogram, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array dBearingRatio);
        
        /// <summary>
        /// Writes its result into lDst using the bounds and mask. lSrc is also marked [In, Out], so
        /// anything the native side writes into it is copied back into the caller's array as well.
        /// Callers that need the original data should keep a copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoGainControlL([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lSrc, [global::System.Runtime.InteropServices.In()] int lHistMax, [global::System.Runtime.InteropServices.In()] int lHistMin, [global::System.Runtime.InteropServices.In()] global::System.Array byMask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lDst);
        
        /// <summary>
        /// Short counterpart of AutoGainControlL, with short bounds and a short destination array.
        /// The source is again [In, Out].
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoGainControlS([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array sSrc, [global::System.Runtime.InteropServices.In()] short sHistMax, [global::System.Runtime.InteropServices.In()] short sHistMin, [global::System.Runtime.InteropServices.In()] global::System.Array byMask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array sDst);
        
        /// <summary>
        /// lHistDivCnt comes before the max and min bounds here, but it comes last in
        /// GetHistogramLX. All three are int, so a call copied between the two compiles with the
        /// values silently misplaced.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HistogramEqualizationL([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lSrc, [global::System.Runtime.InteropServices.In()] int lHistDivCnt, [global::System.Runtime.InteropServices.In()] int lHistMax, [global::System.Runtime.InteropServices.In()] int lHistMin, [global::System.Runtime.InteropServices.In()] global::System.Array byMask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array lDst);
        
        /// <summary>
        /// Short form of HistogramEqualizationL: lHistDivCnt stays an int while the bounds are
        /// short. Both sSrc and sDst are copied back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HistogramEqualizationS([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array sSrc, [global::System.Runtime.InteropServices.In()] int lHistDivCnt, [global::System.Runtime.InteropServices.In()] short sHistMax, [global::System.Runtime.InteropServices.In()] short sHistMin, [global::System.Runtime.InteropServices.In()] global::System.Array byMask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array sDst);
        
        /// <summary>
        /// Address form of GetHistogramL. lSrcPtr, byMaskPtr and lHistogramPtr are plain addresses,
        /// so the marshaler copies nothing and cannot check lengths. The caller must keep each
        /// buffer pinned or in native memory for the whole call and make lSrcSize and lHistDivCnt
        /// agree with what it allocated. The histogram is written straight into the memory behind
        /// lHistogramPtr.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHistogramLX([global::System.Runtime.InteropServices.In()] long lSrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] int lHistMax, [global::System.Runtime.InteropServices.In()] int lHistMin, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long lHistogramPtr, [global::System.Runtime.InteropServices.In()] int lHistDivCnt);
        
        /// <summary>
        /// Same layout as GetHistogramLX, but the bounds are short; the histogram pointer and
        /// division count are unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHistogramSX([global::System.Runtime.InteropServices.In()] long sSrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] short sHistMax, [global::System.Runtime.InteropServices.In()] short sHistMin, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long lHistogramPtr, [global::System.Runtime.InteropServices.In()] int lHistDivCnt);
        
        /// <summary>
        /// Address form of GetHistogramRgb. One size covers the byte source, and one lHistDivCnt
        /// sets the length the caller must allocate behind each of the three histogram addresses.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHistogramRgbX([global::System.Runtime.InteropServices.In()] long bySrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long lHistRPtr, [global::System.Runtime.InteropServices.In()] long lHistGPtr, [global::System.Runtime.InteropServices.In()] long lHistBPtr, [global::System.Runtime.InteropServices.In()] int lHistDivCnt);
        
        /// <summary>
        /// Reads lHistDivCnt histogram entries at lHistogramPtr and writes bearing-ratio values at
        /// dBearingRatioPtr. The caller allocates that output buffer and keeps it alive for the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBearingRatioX([global::System.Runtime.InteropServices.In()] long lHistogramPtr, [global::System.Runtime.InteropServices.In()] int lHistDivCnt, [global::System.Runtime.InteropServices.In()] long dBearingRatioPtr);
        
        /// <summary>
        /// Address form of AutoGainControlL. There is no separate destination size, so the buffer
        /// at lDstPtr must hold at least as many elements as lSrcSize describes for the source.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoGainControlLX([global::System.Runtime.InteropServices.In()] long lSrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] int lHistMax, [global::System.Runtime.InteropServices.In()] int lHistMin, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long lDstPtr);
        
        /// <summary>
        /// Short address form of AutoGainControlLX. It has the same rule that the destination
        /// buffer must cover lSrcSize elements.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoGainControlSX([global::System.Runtime.InteropServices.In()] long sSrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] short sHistMax, [global::System.Runtime.InteropServices.In()] short sHistMin, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long sDstPtr);
        
        /// <summary>
        /// Parameter order is source, size, lHistDivCnt, max, min, mask, destination. Four
        /// consecutive ints make transpositions easy to miss.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HistogramEqualizationLX([global::System.Runtime.InteropServices.In()] long lSrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] int lHistDivCnt, [global::System.Runtime.InteropServices.In()] int lHistMax, [global::System.Runtime.InteropServices.In()] int lHistMin, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long lDstPtr);
        
        /// <summary>
        /// Short address form of HistogramEqualizationLX, with short bounds after the int division
        /// count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HistogramEqualizationSX([global::System.Runtime.InteropServices.In()] long sSrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] int lHistDivCnt, [global::System.Runtime.InteropServices.In()] short sHistMax, [global::System.Runtime.InteropServices.In()] short sHistMin, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long sDstPtr);

        /// <summary>
        /// Unsigned-short variant, with ushort bounds. It exists only in address form and sits
        /// last, at slot 19, after HistogramEqualizationSX. Any further member must go after it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetHistogramUSX([global::System.Runtime.InteropServices.In()] long sSrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] ushort sHistMax, [global::System.Runtime.InteropServices.In()] ushort sHistMin, [global::System.Runtime.InteropServices.In()] long byMaskPtr, [global::System.Runtime.InteropServices.In()] long lHistogramPtr, [global::System.Runtime.InteropServices.In()] int lHistDivCnt);

    }

    /// <summary>
    /// A separate IUnknown-based interface with its own GUID, so the native object must answer
    /// QueryInterface for this ID before a cast to it succeeds. Its eight members take slots 3 to
    /// 10 in the order listed.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute((short)1)]
    [global::System.Runtime.InteropServices.GuidAttribute("4E05DEEA-A480-4849-BD3F-F2E7605E5FCC")]
    public interface IInterpolateRegion {
        
        /// <summary>
        /// Takes Width and Height, so Src, Mask and Dst are treated as a Width by Height grid. For
        /// example, Width 640 and Height 480 describe 307200 elements. Only Dst is copied back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProcessRegionL([global::System.Runtime.InteropServices.In()] global::System.Array Src, [global::System.Runtime.InteropServices.In()] int Width, [global::System.Runtime.InteropServices.In()] int Height, [global::System.Runtime.InteropServices.In()] global::System.Array Mask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array Dst);
        
        /// <summary>
        /// Short-element form of ProcessRegionL with the same grid arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProcessRegionS([global::System.Runtime.InteropServices.In()] global::System.Array Src, [global::System.Runtime.InteropServices.In()] int Width, [global::System.Runtime.InteropServices.In()] int Height, [global::System.Runtime.InteropServices.In()] global::System.Array Mask, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array Dst);
        
        /// <summary>
        /// Takes no Width or Height, so it needs only the mask and the data. Src comes last and is
        /// the array that is modified and copied back with InvalidValue applied under the mask.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InvalidateRegionL([global::System.Runtime.InteropServices.In()] global::System.Array Mask, [global::System.Runtime.InteropServices.In()] int InvalidValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array Src);
        
        /// <summary>
        /// Short form of InvalidateRegionL. InvalidValue is a short, so it must fit that range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InvalidateRegionS([global::System.Runtime.InteropServices.In()] global::System.Array Mask, [global::System.Runtime.InteropServices.In()] short InvalidValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] global::System.Array Src);
        
        /// <summary>
        /// Address form of ProcessRegionL. lSrcSize is passed alongside Width and Height, and the
        /// caller must keep the mask and destination buffers large enough for the same grid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProcessRegionLx([global::System.Runtime.InteropServices.In()] long SrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] int Width, [global::System.Runtime.InteropServices.In()] int Height, [global::System.Runtime.InteropServices.In()] long MaskPtr, [global::System.Runtime.InteropServices.In()] long DstPtr);
        
        /// <summary>
        /// Short address form of ProcessRegionLx with the same argument layout.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProcessRegionSx([global::System.Runtime.InteropServices.In()] long SrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize, [global::System.Runtime.InteropServices.In()] int Width, [global::System.Runtime.InteropServices.In()] int Height, [global::System.Runtime.InteropServices.In()] long MaskPtr, [global::System.Runtime.InteropServices.In()] long DstPtr);
        
        /// <summary>
        /// Here SrcPtr is both read and written in place, and lSrcSize, which comes last, bounds
        /// the work. The argument order differs from ProcessRegionLx, where the size follows the
        /// source pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InvalidateRegionLx([global::System.Runtime.InteropServices.In()] long MaskPtr, [global::System.Runtime.InteropServices.In()] int InvalidValue, [global::System.Runtime.InteropServices.In()] long SrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize);
        
        /// <summary>
        /// Short address form of InvalidateRegionLx. It has the same in-place write through SrcPtr.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InvalidateRegionSx([global::System.Runtime.InteropServices.In()] long MaskPtr, [global::System.Runtime.InteropServices.In()] short InvalidValue, [global::System.Runtime.InteropServices.In()] long SrcPtr, [global::System.Runtime.InteropServices.In()] int lSrcSize);
    }

    /// <summary>
    /// IUnknown-based profile interface with 37 members in slots 3 to 39. The three filter methods
    /// map a source profile buffer to a caller-allocated destination buffer. AccessSrcProfileX
    /// hands a profile to the object for the measurement members that follow, and UnaccessSrcData
    /// closes that access.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute((short)1)]
    [global::System.Runtime.InteropServices.GuidAttribute("9B8AAF53-BF01-4B92-B2BA-7959A6C55F04")]
    public interface ILineRoughness01 {

        /// <summary>
        /// Filters SrcSize doubles at dSrcProfilePtr into dDstProfilePtr using a single cutoff. The
        /// destination buffer must be allocated by the caller with room for SrcSize doubles, since
        /// no separate destination size is passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PrimaryFilterX([global::System.Runtime.InteropServices.In()] long dSrcProfilePtr, [global::System.Runtime.InteropServices.In()] int SrcSize, [global::System.Runtime.InteropServices.In()] double dCutoffLs, [global::System.Runtime.InteropServices.In()] long dDstProfilePtr);

        /// <summary>
        /// Same buffer contract as PrimaryFilterX, but takes two cutoffs, dCutoffLs then dCutoffLc;
        /// both are doubles, so their order is not checked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RoughnessFilterX([global::System.Runtime.InteropServices.In()] long dSrcProfilePtr, [global::System.Runtime.InteropServices.In()] int SrcSize, [global::System.Runtime.InteropServices.In()] double dCutoffLs, [global::System.Runtime.InteropServices.In()] double dCutoffLc, [global::System.Runtime.InteropServices.In()] long dDstProfilePtr);

        /// <summary>
        /// Takes three cutoffs in the order Ls, Lc, Lf. As in the other filters, the output buffer
        /// must hold SrcSize doubles.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WavinessFilterX([global::System.Runtime.InteropServices.In()] long dSrcProfilePtr, [global::System.Runtime.InteropServices.In()] int SrcSize, [global::System.Runtime.InteropServices.In()] double dCutoffLs, [global::System.Runtime.InteropServices.In()] double dCutoffLc, [global::System.Runtime.InteropServices.In()] double dCutoffLf, [global::System.Runtime.InteropServices.In()] long dDstProfilePtr);

        /// <summary>
        /// Returns a bool as its result. It is the only member here that reports an outcome without
        /// an out parameter. The measurement calls below take no profile buffer, so they work on
        /// data held by the object, and this call is what hands it a source profile. Check the
        /// result before relying on those calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool AccessSrcProfileX([global::System.Runtime.InteropServices.In()] long dSrcProfilePtr, [global::System.Runtime.InteropServices.In()] int SrcSize);

        /// <summary>
        /// Counterpart to AccessSrcProfileX. Measurement calls made after it have no source profile
        /// handed over through this interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnaccessSrcData();

        /// <summary>
        /// Derives a value from two inputs whose names match the outputs of Zmr1 and Zmr2, so
        /// results of those calls can be passed straight in.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zdc([global::System.Runtime.InteropServices.In()] double dZmr1, [global::System.Runtime.InteropServices.In()] double dZmr2, out double Value);

        /// <summary>
        /// Takes dZDc, named like the output of Zdc, so a caller can chain Zmr1 and Zmr2 into Zdc
        /// and then Zdc into this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zmr([global::System.Runtime.InteropServices.In()] double dZmr0, [global::System.Runtime.InteropServices.In()] double dZDc, out double Value);

        /// <summary>
        /// Takes only a height rate; the profile it measures is the one given by AccessSrcProfileX.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zmrc([global::System.Runtime.InteropServices.In()] double HeightRate, out double Value);

        /// <summary>
        /// This member and the eight after it take no arguments besides the out value. Each reads
        /// from the profile the object currently holds, so call them between AccessSrcProfileX and
        /// UnaccessSrcData.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zpk(out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zmr1(out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZA1(out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zvk(out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zmr2(out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZA2(out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zk(out double Value);

        /// <summary>
        /// Returns an int count rather than a double, controlled by DeadWidth.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZPc([global::System.Runtime.InteropServices.In()] double DeadWidth, out int Value);

        /// <summary>
        /// Also returns an int, based on the SectionLv argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZHSC([global::System.Runtime.InteropServices.In()] double SectionLv, out int Value);

        /// <summary>
        /// This member and the ten that follow measure the sub-range that starts at StartIndex and
        /// covers Size points of the held profile. For example, StartIndex 100 and Size 500 select
        /// points 100 to 599, so StartIndex plus Size must stay within the SrcSize given to
        /// AccessSrcProfileX.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zp([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zv([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zz([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zt([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zc([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Za([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zq([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zsk([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zku([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZDq([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZSm([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        /// <summary>
        /// This member and the five after it add a dHeightRatio argument to the same StartIndex and
        /// Size range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZLo([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, [global::System.Runtime.InteropServices.In()] double dHeightRatio, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zlr([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, [global::System.Runtime.InteropServices.In()] double dHeightRatio, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zda([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, [global::System.Runtime.InteropServices.In()] double dHeightRatio, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZLa([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, [global::System.Runtime.InteropServices.In()] double dHeightRatio, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Zdq2([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, [global::System.Runtime.InteropServices.In()] double dHeightRatio, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZLq([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, [global::System.Runtime.InteropServices.In()] double dHeightRatio, out double Value);

        /// <summary>
        /// Reports a count as an int. It matches the Size argument that BacX and AdfX take, so a
        /// caller can size a buffer from it before passing that buffer's address.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BacSize(out int BacSize);

        /// <summary>
        /// Writes Size doubles into the caller's buffer at pdBacDataPtr. The buffer must stay
        /// allocated and fixed in memory for the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BacX([global::System.Runtime.InteropServices.In()] long pdBacDataPtr, [global::System.Runtime.InteropServices.In()] int Size);

        /// <summary>
        /// Same buffer contract as BacX. It is the last member, at slot 39, so additions go after
        /// it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AdfX([global::System.Runtime.InteropServices.In()] long pdAdfDataPtr, [global::System.Runtime.InteropServices.In()] int Size);

    }

    /// <summary>
    /// A further IUnknown-based profile interface with 10 members in slots 3 to 12. Its
    /// AccessSrcProfileX and UnaccessSrcData are its own vtable entries, separate from those in
    /// ILineRoughness01, so a profile handed to one interface has to be handed to this one through
    /// its own call.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("FB0241E6-9EA6-48A4-9396-636DC0B5256F")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute((short)1)]
    public interface ILineRoughness94 {
    
        /// <summary>
        /// Single-cutoff filter from SrcSize doubles at dSrcProfilePtr into a caller-allocated
        /// buffer of the same length at dDstProfilePtr.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FilterX([global::System.Runtime.InteropServices.In()] long dSrcProfilePtr, [global::System.Runtime.InteropServices.In()] int SrcSize, [global::System.Runtime.InteropServices.In()] double dCutoff, [global::System.Runtime.InteropServices.In()] long dDstProfilePtr);

        /// <summary>
        /// Hands the profile to this object and returns a bool; the measurements below depend on
        /// it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool AccessSrcProfileX([global::System.Runtime.InteropServices.In()] long dSrcProfilePtr, [global::System.Runtime.InteropServices.In()] int SrcSize);

        /// <summary>
        /// Ends the access opened by AccessSrcProfileX on this interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnaccessSrcData();

        /// <summary>
        /// This member and the four after it each measure Size points of the held profile starting
        /// at StartIndex and return one double.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Ra([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Ry([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Rzjis([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Sm([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void S([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);

        /// <summary>
        /// Adds a HeightRate argument after the StartIndex and Size range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Tp([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, [global::System.Runtime.InteropServices.In()] double HeightRate, out double Value);

        /// <summary>
        /// Last member, at slot 12; it uses the same StartIndex and Size range rule as Ra.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RMS([global::System.Runtime.InteropServices.In()] int StartIndex, [global::System.Runtime.InteropServices.In()] int Size, out double Value);


    }
}
