/*
 * Static wrappers over native functions in ArrayProcess.dll that convert, copy, clear, normalize
 * and palette-colour pixel or number buffers held in unmanaged memory. Each wrapper turns
 * System.Drawing Size and Rectangle values into the SIZE and RECT structs, which the native side
 * receives by value. Buffer pointers pass straight through, so the caller owns every buffer and
 * must size it for the given dimensions.
 */
using System;

using System.Drawing;

using UnmngdMem;

using System.Runtime.InteropServices;

namespace DataProcessor {
 public static class ArrayProcess {
  /// <summary>
  /// The native alpha argument is always 0 from this wrapper and from the RgbToRgb overloads.
  /// </summary>
  public static void RgbToArgb(IntPtr srcPtr,Size srcSize,Rectangle clip,IntPtr dstPtr){
    ArrayProcessDll.RgbToArgb(
      srcPtr,
      new ArrayProcessDll.SIZE(srcSize),
      new ArrayProcessDll.RECT(clip),
      0,
      dstPtr
    );
   }
   public static void RgbToRgb(IntPtr srcPtr,Size srcSize,Rectangle clip,IntPtr dstPtr){
    ArrayProcessDll.RgbToRgb(
      srcPtr,
      new ArrayProcessDll.SIZE(srcSize),
      new ArrayProcessDll.RECT(clip),
      0,
      dstPtr
    );
   }
   /// <summary>
   /// The mask pointer and the raw colour-table pointer reach the native masked variant unchanged;
   /// the memory behind the byte pointer must stay fixed for the duration of the call.
   /// </summary>
   public static unsafe void RgbToRgb(IntPtr srcPtr,Size srcSize,Rectangle clip,IntPtr dstPtr,IntPtr colorizeDataMaskArrayPtr
    ,byte* colorArrayPtr)
   {
    ArrayProcessDll.RgbToRgbWithMask(
      srcPtr,
      new ArrayProcessDll.SIZE(srcSize),
      new ArrayProcessDll.RECT(clip),
      0,
      dstPtr,
      colorizeDataMaskArrayPtr
      ,colorArrayPtr
    );
   }

   /// <summary>
   /// Unlike the RGB variants, the native ARGB copy takes no alpha argument.
   /// </summary>
   public static void ArgbToArgb(IntPtr srcPtr,Size srcSize,Rectangle clip,IntPtr dstPtr){
    ArrayProcessDll.ArgbToArgb(
      srcPtr,
      new ArrayProcessDll.SIZE(srcSize),
      new ArrayProcessDll.RECT(clip),
      dstPtr
    );
   }
   public static unsafe void ArgbToArgb(IntPtr srcPtr,Size srcSize,Rectangle clip,IntPtr dstPtr,IntPtr colorizeDataMaskArrayPtr
    ,byte* colorArrayPtr)
   {
    ArrayProcessDll.ArgbToArgbWithMask(
      srcPtr,
      new ArrayProcessDll.SIZE(srcSize),
      new ArrayProcessDll.RECT(clip),
      dstPtr,
      colorizeDataMaskArrayPtr
      ,colorArrayPtr
    );
   }
   
   /// <summary>
   /// Color.ToArgb packs the clear colour into one 32-bit int; mask is dereferenced for its Ptr, so
   /// it cannot be null.
   /// </summary>
   public static void ClearArgb(IntPtr targetPtr,Size targetSize,Color clearColor,IByteArray mask){
    ArrayProcessDll.ClearArgb(
      targetPtr,
      new ArrayProcessDll.SIZE(targetSize),
      clearColor.ToArgb(),
      mask.Ptr
    );
   }
   /// <summary>
   /// length is the element count processed; min and max go to the native side as given.
   /// </summary>
   public static void Normalize(IntPtr srcPtr,int length,int min,int max,IntPtr dstPtr){
    ArrayProcessDll.Normalize(srcPtr,length,min,max,dstPtr);
   }
   public static void NormalizeFloat(IntPtr srcPtr,int length,float min,float max,IntPtr dstPtr){
    ArrayProcessDll.NormalizeFloat(srcPtr,length,min,max,dstPtr);
   }

  /// <summary>
  /// ２次元配列をパレットによって色付けする処理
  /// </summary>
  /// <param name="mask">マスク　レコードは２５６連続</param>
  /// <param name="palette">ＶｉＤＥＯに設定した色の配列</param>
  /// <param name="dstPtr">出力先</param>
    public static void Colorlize(IByteArray mask,Size srcSize,Color[] palette,IntPtr dstPtr){
     // Builds a 256-entry int table of ToArgb values. A palette shorter than 256 makes the loop
     // throw before any native call. The table is disposed right after the native call, so the
     // native side must not keep its pointer.
     using(IIntArray colorArray=new Int_Array(256)){
      for(int i=0;i<256;i++)colorArray[i]=palette[i].ToArgb();
      ArrayProcessDll.Colorlize(mask.Ptr,new ArrayProcessDll.SIZE(srcSize),colorArray.Ptr,dstPtr);
     }
    }
  }
  class ArrayProcessDll{
   /// <summary>
   /// Each declaration uses the default P/Invoke calling convention, and its struct arguments are
   /// copied by value.
   /// </summary>
   [DllImport("ArrayProcess.dll",EntryPoint="RgbToArgb")]
   internal static extern void RgbToArgb(IntPtr pbSrc,SIZE sizeSrc,RECT rectClip,byte alpha,IntPtr pbDest);
   
   [DllImport("ArrayProcess.dll",EntryPoint="RgbToRgb")]
   internal static extern void RgbToRgb(IntPtr pbSrc,SIZE sizeSrc,RECT rectClip,byte alpha,IntPtr pbDest);

   [DllImport("ArrayProcess.dll",EntryPoint="RgbToRgbWithMask")]
   internal static extern unsafe void RgbToRgbWithMask(IntPtr pbSrc,SIZE sizeSrc,RECT rectClip,byte alpha,IntPtr pbDest
    ,IntPtr colorizeDataMaskArrayPtr,byte* colorArrayPtr);

   [DllImport("ArrayProcess.dll",EntryPoint="ArgbToArgb")]
   internal static extern void ArgbToArgb(IntPtr pbSrc,SIZE sizeSrc,RECT rectClip,IntPtr pbDst);  
   
    [DllImport("ArrayProcess.dll",EntryPoint="ArgbToArgbWithMask")]
    internal static extern unsafe void ArgbToArgbWithMask(IntPtr pbSrc,SIZE sizeSrc,RECT rectClip,IntPtr pbDst
     ,IntPtr colorizeDataMaskArrayPtr,byte* colorArrayPtr);  
   
   [DllImport("ArrayProcess.dll",EntryPoint="ClearArgb")]
   internal static extern void ClearArgb(IntPtr pbTarget,SIZE sizeTarget,int lClearColor,IntPtr pbMask);

   [DllImport("ArrayProcess.dll",EntryPoint="Normalize")]
   internal static extern void Normalize(IntPtr plSrc,int size,int min,int max,IntPtr pfDst);
   
   [DllImport("ArrayProcess.dll",EntryPoint="NormalizeFloat")]
   internal static extern void NormalizeFloat(IntPtr plSrc,int size,float min,float max,IntPtr pfDst);
   
   [DllImport("ArrayProcess.dll",EntryPoint="Colorlize")]
   internal static extern void Colorlize(IntPtr pbSrc,SIZE sizeSrc,IntPtr pdwPalette,IntPtr pbDst);
   
   /// <summary>
   /// Structs use sequential layout by default, so cx and cy reach the native side in this order as
   /// two ints.
   /// </summary>
   internal struct SIZE{
    public int cx;
    public int cy;
    public SIZE(Size size){
     cx=size.Width;
     cy=size.Height;
    }
   }
   internal struct RECT{
    public int left;
    public int top;
    public int right;
    public int bottom;
    /// <summary>
    /// Right and Bottom are Left+Width and Top+Height; for example, Rectangle(10,20,100,50) gives
    /// left 10, top 20, right 110 and bottom 70.
    /// </summary>
    public RECT(Rectangle rect){
     left=rect.Left;
     top=rect.Top;
     right=rect.Right;
     bottom=rect.Bottom;
    }
   }
  }
 }
