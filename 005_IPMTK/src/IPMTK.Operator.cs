/*
 * Declares IOperator, a COM interface whose members are all bodiless calls into a native object,
 * so nothing in this code computes anything itself. Each member pairs one of eleven operation
 * names (Add, Sub, Mul, Div, And, Or, Xor, Not, Ave, Dif, Set) with an element kind (L with int
 * bounds, S with short, B with byte, Rgb with no bounds). Each takes a source buffer, a width and
 * height, an operand, a mask and a destination. The plain forms take an operand grid with its own
 * size, the 2 forms take one or three scalars, and the x forms repeat all 88 signatures with
 * long-valued addresses in place of System.Array. Every member returns void, so results reach the
 * caller only through the arguments.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this GUID makes IOperator a view onto an existing COM interface. Casting a
    /// runtime callable wrapper to IOperator queries the object for this IID, and the cast throws
    /// InvalidCastException if the object does not support it. InterfaceIsIUnknown means calls are
    /// bound by vtable position: the three IUnknown slots come first, then the members in
    /// declaration order, so OperatorAddL is slot 3 and OperatorSetRgb2x is slot 178. Inserting,
    /// removing or reordering any member shifts every later slot and sends calls to the wrong
    /// native method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E5829324-8B20-4814-9D76-C719CFC1B792")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOperator
    {
        /// <summary>
        /// Slot 3. InternalCall without PreserveSig means the runtime forwards the call to the COM
        /// object and turns a failing HRESULT into an exception, so a void return carries no
        /// status. lSrc and lDst are typed System.Array, so the compiler accepts short[] or byte[]
        /// here as readily as int[]; nothing in the signature ties the elements to the int bounds.
        /// lOperator is sized by its own lOpWidth and lOpHeight, which are separate from lWidth and
        /// lHeight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddL(
                    [In][Out] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Slot 4. This has the same ten positions as OperatorAddL, with short bounds. sDataMax and
        /// sDataMin accept only short values, so a literal such as 40000 does not compile, and
        /// unchecked((short)40000) becomes -25536. The two bounds share a type and come in
        /// max-then-min order, so swapping them still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Slot 5, the byte grid form. byDataMax and byDataMin accept constants from 0 to 255;
        /// unchecked((byte)300) is 44, the low eight bits of 300. The operand grid byOperator and
        /// the mask byMask are separate arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 6. The Rgb forms drop the DataMax/DataMin pair, so this member has eight parameters
        /// where OperatorAddB has ten. Argument lists copied from a B call therefore fail to
        /// compile rather than shifting silently. The operand array keeps the name byOperator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 7, the scalar form. The operand grid and its two dimensions collapse into one int
        /// lOperatorNum, giving eight parameters. The mask stays an [In]-only System.Array, while
        /// lSrc is still declared [In][Out] like lDst.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// For short elements the Add scalar is an int, not a short. A value such as 40000 or
        /// -70000, outside short's range of -32768 to 32767, therefore reaches the native object
        /// unchanged. How such a value is treated is decided there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// The byte form also takes an int scalar, so 300 or -5 are passed as written rather than
        /// cut to a byte. Compare OperatorAndB2, whose scalar is itself a byte.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Three byte scalars, byOpR, byOpG and byOpB, replace the single scalar in fixed R, G, B
        /// order. All three share one type, so a transposed pair still compiles. Like every Rgb
        /// member, this takes no bound pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 11, first of the Sub group. Its eight members repeat the Add group's parameter
        /// lists type for type, with the int scalar in S2 and B2 and byte channels in Rgb2. Only
        /// slot position and name separate each Sub member from its Add twin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form of Sub. Both sSrc and sDst are declared [In] and [Out], so neither array
        /// should be assumed unchanged after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form. The bounds take byte constants only from 0 to 255, so -1 needs an
        /// explicit cast, and unchecked((byte)-1) is 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form with no bounds. The operand size pair is independent of lWidth and
        /// lHeight, so a 3 by 3 operand alongside a 640 by 480 source is expressible. How the two
        /// sizes relate is settled by the native object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// int scalar with int bounds. After lSrc come five adjacent ints (lWidth, lHeight,
        /// lDataMax, lDataMin, lOperatorNum), and any two can be swapped without a compile error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// As in OperatorAddS2, the scalar is int while the bounds are short. From the And group
        /// on, the S2 scalar becomes short, so switching operation can also change the argument's
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// int scalar for byte elements, with byte bounds. A byte variable widens to int
        /// implicitly, so both byte and int arguments compile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Byte channel scalars, as in OperatorAddRgb2. A channel value of 256 does not compile
        /// without a cast, and unchecked((byte)256) is 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 19, first of the Mul group. The grid form has no double parameter: lOperator is an
        /// array and the bounds are int. Only the Mul and Div scalar forms take a double factor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form. Because sOperator is typed System.Array, the signature cannot tell a
        /// short[] operand from a double[] one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form with byte bounds. A 5 by 5 operand means lOpWidth 5 and lOpHeight 5, a
        /// product of 25, yet nothing in the signature ties the length of byOperator to that
        /// product.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form: no bounds, an operand grid named byOperator, then the mask and
        /// destination. Like the other Rgb grid members it has eight parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Mul and Div are the only groups whose scalar forms take a double, here dOperatorNum. A
        /// factor like 0.5 or 1.25 can be passed, and an int argument such as 2 converts implicitly
        /// to 2.0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// double factor with short bounds. A float argument also converts implicitly, but a
        /// decimal does not and needs an explicit cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// double factor for byte elements. byDataMax and byDataMin keep their max-then-min order
        /// ahead of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// The per-channel factors dOpR, dOpG and dOpB are doubles here, where the Add, Sub and
        /// logical Rgb2 members take bytes. A call such as (src, w, h, 1.0, 0.5, 0.5, mask, dst)
        /// fits only the Mul and Div Rgb2 members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] double dOpR, 
                    [In()] double dOpG, 
                    [In()] double dOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 27, first of the Div group. It mirrors the Mul group member for member, including
        /// the double scalars in its 2 forms and the integer-only grid forms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form with the same ten-parameter shape as OperatorMulS, so switching between
        /// the two is only a name change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form. As in every grid form, lOpWidth and lOpHeight directly follow the
        /// operand array and come before the mask.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form: no bounds and no per-channel scalars, only the byOperator grid with its
        /// size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// double divisor with int elements. The double type places no range on the value, so 0.0,
        /// negative values and NaN are all accepted by the signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// double divisor with short bounds. As in OperatorMulS2, an integer literal such as 4 is
        /// accepted and converted to 4.0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// double divisor for byte elements. Eight parameters, with the scalar between the bounds
        /// and the mask.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Three double channel divisors in R, G, B order. This is the last Div member; the Rgb2
        /// forms of the logical groups that follow return to byte channels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] double dOpR, 
                    [In()] double dOpG, 
                    [In()] double dOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 35, first of the And group. Its grid forms match the arithmetic groups, but its
        /// scalar forms differ: S2 takes a short and B2 a byte, the element's own type, instead of
        /// an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form. sOperator is declared [In] only, unlike sSrc and sDst, so nothing
        /// written to it is declared to come back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form. The two byte bounds come before the operand array, and the mask arrives
        /// as its own byMask array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form without bounds. Its eight parameters line up position for position with
        /// those of OperatorAddRgb.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// lOperatorNum is an int, as in OperatorAddL2. For L the scalar is an int in every group
        /// except Mul and Div, which take a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// The scalar is a short here, so 40000 does not compile. unchecked((short)40000) is
        /// -25536, and a hex constant such as 0xFFFF needs the same treatment, becoming -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// byte scalar byOperatorNum. An int variable must be cast, and unchecked((byte)300) is 44,
        /// the low eight bits of 300.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Byte channel scalars with the same types as OperatorAddRgb2. Eight parameters, with the
        /// mask second to last.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 43, first of the Or group, which repeats the And group's eight signatures exactly,
        /// scalar types included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form with sDataMax and sDataMin, in the same ten-position layout as every S
        /// grid member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form. Passing byMask in the byOperator position still compiles, since both are
        /// System.Array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form. Its four Array parameters sit at positions 1, 4, 7 and 8 (bySrc,
        /// byOperator, byMask, byDst), so types alone do not keep them apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Scalar form in which the dimensions, the bounds and lOperatorNum are all int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// short scalar. A short variable passes directly, and an int constant between -32768 and
        /// 32767 converts implicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// byte scalar. Constants from 0 to 255 convert implicitly; other int values need a cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Byte channels byOpR, byOpG and byOpB. A channel taken from an int, such as a packed
        /// color, needs its own (byte) cast, for example (byte)(c &gt;&gt; 16).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 51, first of the Xor group, which has the same eight layouts as And and Or.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form. sDataMax and sDataMin are positional and share a type, so only their
        /// order distinguishes them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form. The operand grid is declared [In] only, while the source and destination
        /// are declared [In][Out].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form with eight parameters; it takes no bound arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// int scalar with int bounds, following the Or and And L2 forms exactly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// short scalar. unchecked((short)0x8000) is -32768, the only way to write that bit pattern
        /// as a short constant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// byte scalar. Constants from 0x00 to 0xFF convert implicitly; 0x100 does not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Byte channel scalars in R, G, B order, as in the other logical Rgb2 members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 59, first of the Not group. Not has exactly the parameter list of OperatorAndL, so
        /// lOperator, lOpWidth and lOpHeight are still required arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form with the same ten parameters; sDataMax and sDataMin keep the
        /// max-then-min order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form; byOperator and byMask are separate arrays, both declared [In] only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form: eight parameters and no bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// int scalar lOperatorNum alongside int bounds, the same as the other L2 members outside
        /// Mul and Div.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// short scalar, as in the And, Or and Xor groups, rather than the int that Add and Sub
        /// use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// byte scalar byOperatorNum. A constant such as 0xFF converts implicitly; 0x100 does not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Byte channel scalars in R, G, B order; this member takes no bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 67, first of the Ave group. Its signatures match the logical groups, with
        /// element-typed scalars in S2 and B2 and byte channels in Rgb2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form with short bounds and a short-named operand array of lOpWidth by
        /// lOpHeight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form, with ten parameters in the shared grid layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form with no bounds and the operand grid byOperator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// int scalar with int bounds. Five ints follow lSrc before the mask array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// short scalar. In C# even a + b with two shorts is an int, so the sum needs a cast back
        /// to short before it can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// byte scalar. Likewise byte + byte is an int in C#, so (byte)(x + y) is needed; for x =
        /// 200 and y = 100 the unchecked result is 44.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Byte channel scalars, byOpR, byOpG, byOpB, followed by the mask and destination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 75, first of the Dif group, which shares the logical groups' signatures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form. sSrc and sDst are both declared [In][Out], and the operand and mask are
        /// [In] only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form with byte bounds and a byte-named operand grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form with eight parameters, positioned like OperatorAveRgb.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Scalar form with int bounds and int lOperatorNum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// short scalar sOperatorNum. As in OperatorAndS2, unchecked((short)40000) gives -25536.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// byte scalar. Values outside 0 to 255 need a cast, which keeps only the low eight bits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Byte channel scalars in the R, G, B order shared by all non-double Rgb2 members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 83, first of the Set group, the last of the eleven array-based groups. Like the
        /// others it takes lSrc as [In][Out] alongside lDst and still requires lDataMax and
        /// lDataMin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetL(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] System.Array lOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// Short grid form in the common ten-parameter layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetS(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] System.Array sOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// Byte grid form. An operand of lOpWidth 1 and lOpHeight 1 is expressible, since neither
        /// size is constrained by its type beyond int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetB(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Rgb grid form with no bounds and eight parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetRgb(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] System.Array byOperator, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// int scalar with int bounds; lOperatorNum sits just before byMask.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetL2(
                    [In()] [Out()] System.Array lSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array lDst);
        
        /// <summary>
        /// short scalar, consistent with the other groups from And onward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetS2(
                    [In()] [Out()] System.Array sSrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array sDst);
        
        /// <summary>
        /// byte scalar byOperatorNum with byte bounds; constants from 0 to 255 need no cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetB2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 90, the last array-based member. The next member, OperatorAddLx, begins the x
        /// repetition at slot 91.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetRgb2(
                    [In()] [Out()] System.Array bySrc, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] System.Array byMask, 
                    [In()] [Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 91, first of the 88 x members. They repeat the array members' parameter lists in
        /// the same order, with every System.Array replaced by a long named Ptr. A long carries no
        /// length or element type, so the value is passed as a bare number. If it comes from a
        /// managed array, that array has to stay pinned, with fixed or a pinned GCHandle, for the
        /// whole call. An IntPtr converts with ToInt64().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Every parameter here is [In]. The source and destination lose the [Out] marking the
        /// array forms carry, so anything produced reaches the caller only through the memory the
        /// addresses refer to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// The four addresses (source, operator, mask, destination) are plain longs, so the
        /// compiler cannot catch them being passed out of order. A width passed where an address
        /// belongs also compiles, because int converts implicitly to long.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address. Eight parameters: three ints and the four long addresses,
        /// bySrcPtr, byOperatorPtr, byMaskPtr and byDstPtr.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Scalar form by address: the int scalar and bounds are passed by value, and only the
        /// source, mask and destination are addresses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// int scalar for short elements, as in OperatorAddS2. A width-by-height buffer of shorts
        /// at 640 by 480 occupies 614,400 bytes at 2 bytes each.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars with address buffers; the three channels are passed by value after
        /// lHeight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAddRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 99, first of the Sub x group, mirroring OperatorSubL with all four arrays turned
        /// into long addresses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address. A pointer from a fixed statement must be cast to long, and
        /// it stays valid only inside that statement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address. byMaskPtr and byOperatorPtr are adjacent-type longs, so their
        /// order is checked by nobody but the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address, with eight parameters and no bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar with int bounds. For int elements a 640 by 480 buffer is 1,228,800 bytes at 4
        /// bytes each.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// int scalar and short bounds, the same as OperatorSubS2 except that the buffers are
        /// addresses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// int scalar with byte bounds, buffers passed by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars, buffers passed by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSubRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 107, first of the Mul x group. The grid form keeps integer scalars and no double,
        /// as in OperatorMulL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address. Ten parameters, three of them longs after the first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address, with the byte bounds passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// double factor with int bounds. Mixing a long address and a double in one call is fine
        /// for the compiler, but an address cast to double would also compile, since long converts
        /// implicitly to double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// double factor with short bounds, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// double factor for byte elements, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Per-channel double factors dOpR, dOpG and dOpB, with the mask and destination as
        /// addresses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorMulRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] double dOpR, 
                    [In()] double dOpG, 
                    [In()] double dOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 115, first of the Div x group, which mirrors the Mul x group member for member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid division by address, in the ten-parameter grid layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid division by address; the operand address is followed by its width and height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid division by address, without bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// double divisor with int bounds; the source, mask and destination are addresses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// double divisor with short bounds, buffers passed by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// double divisor for byte elements, buffers passed by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] double dOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Three double channel divisors, the last double-scalar member of the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDivRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] double dOpR, 
                    [In()] double dOpG, 
                    [In()] double dOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 123, first of the And x group. Its S2 and B2 forms return to element-typed scalars.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address; the same layout as OperatorAndB with arrays turned into
        /// longs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address with eight parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar and int bounds, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// short scalar sOperatorNum with short bounds, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// byte scalar byOperatorNum with byte bounds, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAndRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 131, first of the Or x group, which has the same shapes as the And x group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar with int bounds by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// short scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// byte scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorOrRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 139, first of the Xor x group, with the same shapes as the And and Or x groups.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// short scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// byte scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorXorRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 147, first of the Not x group. As in OperatorNotL, the operand address and its
        /// width and height are required arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// short scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// byte scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorNotRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 155, first of the Ave x group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// short scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// byte scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorAveRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 163, first of the Dif x group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// short scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// byte scalar, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Byte channel scalars, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorDifRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 171, first of the Set x group, the last group in the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetLx(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] long lOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// Short grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetSx(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] long sOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// Byte grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetBx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Rgb grid form by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetRgbx(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] long byOperatorPtr, 
                    [In()] int lOpWidth, 
                    [In()] int lOpHeight, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// int scalar with int bounds, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetL2x(
                    [In()] long lSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] int lDataMax, 
                    [In()] int lDataMin, 
                    [In()] int lOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long lDstPtr);
        
        /// <summary>
        /// short scalar with short bounds, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetS2x(
                    [In()] long sSrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] short sDataMax, 
                    [In()] short sDataMin, 
                    [In()] short sOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long sDstPtr);
        
        /// <summary>
        /// byte scalar with byte bounds, buffers by address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetB2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byDataMax, 
                    [In()] byte byDataMin, 
                    [In()] byte byOperatorNum, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
        
        /// <summary>
        /// Slot 178, the last member. Anything added to the interface must go after it, or every
        /// existing slot shifts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperatorSetRgb2x(
                    [In()] long bySrcPtr, 
                    [In()] int lWidth, 
                    [In()] int lHeight, 
                    [In()] byte byOpR, 
                    [In()] byte byOpG, 
                    [In()] byte byOpB, 
                    [In()] long byMaskPtr, 
                    [In()] long byDstPtr);
    }
}
