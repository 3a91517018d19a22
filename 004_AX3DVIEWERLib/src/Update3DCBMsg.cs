/*
 * Supplies the lCode values, 0 to 33 with no gaps, that the Update and Notify events and their
 * handler delegates take as their first parameter.
 */
namespace AX3DVIEWERLib
{
    public enum Update3DCBMsg : int
    {
        /// <summary>
        /// The enum is int-backed, so a code outside 0 to 33 still arrives as an unnamed value. A
        /// switch over lCode therefore needs a default branch.
        /// </summary>
        CBMSG_UPDATE_LINE_RECT = 0,
        CBMSG_UPDATE_LINE_LENGTH = 1,
        CBMSG_UPDATE_LINE_MAXMIN = 2,
        CBMSG_UPDATE_LINE_MEASPOS1 = 3,
        CBMSG_UPDATE_LINE_MEASPOS2 = 4,
        CBMSG_UPDATE_LINE_MEASDIFF = 5,
        CBMSG_UPDATE_RECT_RECT = 6,
        CBMSG_UPDATE_RECT_BASEHEIGHT = 7,
        CBMSG_UPDATE_RECT_WIDTH_DEPTH = 8,
        CBMSG_UPDATE_RECT_VOLUME_AREA = 9,
        CBMSG_UPDATE_PLANEDIST_DISTANCE = 10,
        CBMSG_UPDATE_PLANEANGLE_ANGLE = 11,
        /// <summary>
        /// UPDATE and NOTIFY names are interleaved rather than grouped: 12 to 22 and 26 to 33 are
        /// NOTIFY, while 23 to 25 return to UPDATE. A simple range test cannot tell the two kinds
        /// apart.
        /// </summary>
        CBMSG_NOTIFY_LIGHTING_ALPHA = 12,
        CBMSG_NOTIFY_LIGHTING_AMBIENT = 13,
        CBMSG_NOTIFY_LIGHTING_AUTOAMBIENT = 14,
        CBMSG_NOTIFY_LIGHTING_LIGHTPOWER = 15,
        CBMSG_NOTIFY_LIGHTING_SPECULARFACTOR = 16,
        CBMSG_NOTIFY_LIGHTING_SPECULARPOWER = 17,
        CBMSG_NOTIFY_LIGHTING_AUTOSPECULARPOWER = 18,
        CBMSG_NOTIFY_LIGHTING_NORMAL_NORMALIZE = 19,
        CBMSG_NOTIFY_LIGHTING_DIFFUSE_COLOR = 20,
        CBMSG_NOTIFY_LIGHTING_AMBIENT_COLOR = 21,
        CBMSG_NOTIFY_LIGHTING_LIGHT_COLOR = 22,
        CBMSG_UPDATE_RECT_MOUNT_VALLAY = 23,
        CBMSG_UPDATE_SCALE_ZERO_HEIGHT = 24,
        CBMSG_UPDATE_SCALE_COLOR_HEIGHT = 25,
        CBMSG_NOTIFY_SOFTWARE_RENDERING = 26,
        CBMSG_NOTIFY_RECORDSTOP = 27,
        CBMSG_NOTIFY_SAVEDMOVIE = 28,
        CBMSG_NOTIFY_MOVED_OBJECT = 29,
        CBMSG_NOTIFY_CREATE_VERTEX_OBJECT = 30,
        CBMSG_NOTIFY_SET_WIRE_MODE = 31,
        CBMSG_NOTIFY_NORMAL_VECTOR_SMOOTHING_CHANGED = 32,
        CBMSG_NOTIFY_SET_THINOUT = 33
    }
}
