/*
 * Int constants 0 and 1 naming the VolumeCalcMode choices.
 */
namespace AX3DVIEWERLib
{
    public enum VolumeCalcMode : int
    {
        VOLCALC_VOLUME_AREA = 0,
        VOLCALC_MOUNT_VALLAY = 1
    }
}
