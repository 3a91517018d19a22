/* Stand-in for the native ArrayProcess.dll that 007_SoldeMex/src/DataProcessor/ArrayProcess.cs
 * calls, which can't be had here. The nine entry points it declares, written from its wrappers:
 * SIZE is {cx, cy}; RECT is {left, top, right, bottom} with right/bottom exclusive; source rows are
 * packed (cx pixels, 3 bytes BGR or 4 bytes BGRA); the destination is packed and clip-sized.
 * A mask has one byte per source pixel; a colour table has 4 bytes (B, G, R, A) per mask value.
 * Built to libArrayProcess.so by 007_SoldeMex/SoldeMex.csproj, which Mono finds for "ArrayProcess.dll". */
#include <stdint.h>
#include <string.h>

typedef struct { int32_t cx, cy; } SIZE;
typedef struct { int32_t left, top, right, bottom; } RECT;

/* Copies the clip of a packed source of srcBytes per pixel into a packed destination of dstBytes
 * per pixel; alpha fills a fourth destination byte the source lacks; masked pixels take colors. */
static void CopyClip(const uint8_t *src, SIZE size, RECT clip, int srcBytes, int dstBytes, uint8_t alpha,
                     uint8_t *dst, const uint8_t *mask, const uint8_t *colors)
{
    for (int y = clip.top; y < clip.bottom; y++)
        for (int x = clip.left; x < clip.right; x++) {
            int i = y * size.cx + x;
            const uint8_t *s = src + (size_t)i * srcBytes;
            if (mask != NULL && mask[i] != 0)
                s = colors + mask[i] * 4;
            memcpy(dst, s, dstBytes < srcBytes ? dstBytes : srcBytes);
            if (dstBytes > srcBytes)
                dst[3] = alpha;
            dst += dstBytes;
        }
}

void RgbToArgb(const uint8_t *src, SIZE size, RECT clip, uint8_t alpha, uint8_t *dst)
{ CopyClip(src, size, clip, 3, 4, alpha, dst, NULL, NULL); }

void RgbToRgb(const uint8_t *src, SIZE size, RECT clip, uint8_t alpha, uint8_t *dst)
{ CopyClip(src, size, clip, 3, 3, alpha, dst, NULL, NULL); }

void RgbToRgbWithMask(const uint8_t *src, SIZE size, RECT clip, uint8_t alpha, uint8_t *dst,
                      const uint8_t *mask, const uint8_t *colors)
{ CopyClip(src, size, clip, 3, 3, alpha, dst, mask, colors); }

void ArgbToArgb(const uint8_t *src, SIZE size, RECT clip, uint8_t *dst)
{ CopyClip(src, size, clip, 4, 4, 0, dst, NULL, NULL); }

void ArgbToArgbWithMask(const uint8_t *src, SIZE size, RECT clip, uint8_t *dst, const uint8_t *mask,
                        const uint8_t *colors)
{ CopyClip(src, size, clip, 4, 4, 0, dst, mask, colors); }

/* Pixels whose mask byte is set become the colour. */
void ClearArgb(int32_t *target, SIZE size, int32_t color, const uint8_t *mask)
{
    for (int i = 0; i < size.cx * size.cy; i++)
        if (mask[i] != 0)
            target[i] = color;
}

/* (v - min) / (max - min): min maps to 0, max to 1. */
void Normalize(const int32_t *src, int32_t length, int32_t min, int32_t max, float *dst)
{
    for (int i = 0; i < length; i++)
        dst[i] = (float)(((double)src[i] - min) / ((double)max - min));
}

void NormalizeFloat(const float *src, int32_t length, float min, float max, float *dst)
{
    for (int i = 0; i < length; i++)
        dst[i] = (src[i] - min) / (max - min);
}

/* Each byte picks one of 256 packed ARGB palette entries. */
void Colorlize(const uint8_t *src, SIZE size, const uint32_t *palette, uint32_t *dst)
{
    for (int i = 0; i < size.cx * size.cy; i++)
        dst[i] = palette[src[i]];
}
