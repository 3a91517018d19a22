// Stand-in for V3D_Library.ExceptionUtility of the 3D renderer library: reports an exception its
// caller caught, through the application's message boxes.
using System;

namespace V3D_Library
{
    public static class ExceptionUtility
    {
        public static void ExceptionHandler(Exception ex)
        {
            Plugin.ExceptionUtility.ExceptionHandler(ex);
        }
    }
}
