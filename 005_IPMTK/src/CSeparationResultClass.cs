/*
 * Binds managed calls to a native COM object holding a list of results. GetCount gives how many
 * results there are, lIndex picks one for GetCenterPos or GetRadius, and DeleteResult takes and
 * returns nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IPMTK
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("76496112-6B56-401A-8BAB-4DABCEA96918")]
    [ComImport()]
    public class CSeparationResultClass : ISeparationResult, CSeparationResult
    {
        /// <summary>
        /// DispId numbers let late-bound IDispatch callers reach these methods.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCount([Out] out int plCount);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCenterPos([In] int lIndex, [Out] out double pdCenterX, [Out] out double pdCenterY);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRadius([In] int lIndex, [Out] out double pdRadius);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteResult();
    }
}
