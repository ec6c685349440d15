/*
 * Stand-in for WMVCore.dll, the Windows Media Format runtime, which is not on this machine.
 * It holds only what KMELite_WMFSongFile calls: WMCreateEditor gives a COM object that answers
 * IWMMetadataEditor (Open, Close) and IWMHeaderInfo (GetAttributeByName). Open reads the
 * attributes from the ASF Header Object of the file: the Content Description Object, the
 * Extended Content Description Object and Is_Protected. Every other method returns E_NOTIMPL.
 * src/Zalnodor.csproj builds it with cc into libWMVCore.so beside Zalnodor.exe.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef void (*Slot)(void);

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define E_INSUFFICIENT_BUFFER ((HRESULT)0x8007007A)

enum { WMT_TYPE_DWORD, WMT_TYPE_STRING, WMT_TYPE_BINARY, WMT_TYPE_BOOL, WMT_TYPE_QWORD, WMT_TYPE_WORD };

/* Laid out as in memory and in an ASF file: little-endian fields, then 8 bytes. */
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IWMMetadataEditor = {0x96406BD9, 0x2B2B, 0x11D3, {0xB3, 0x6B, 0x00, 0xC0, 0x4F, 0x61, 0x08, 0xFF}};
static const GUID IID_IWMHeaderInfo = {0x96406BDA, 0x2B2B, 0x11D3, {0xB3, 0x6B, 0x00, 0xC0, 0x4F, 0x61, 0x08, 0xFF}};
static const GUID ASF_Header = {0x75B22630, 0x668E, 0x11CF, {0xA6, 0xD9, 0x00, 0xAA, 0x00, 0x62, 0xCE, 0x6C}};
static const GUID ASF_Content_Description = {0x75B22633, 0x668E, 0x11CF, {0xA6, 0xD9, 0x00, 0xAA, 0x00, 0x62, 0xCE, 0x6C}};
static const GUID ASF_Extended_Content_Description = {0xD2D0A440, 0xE307, 0x11D2, {0x97, 0xF0, 0x00, 0xA0, 0xC9, 0x5E, 0xA8, 0x50}};
static const GUID ASF_Content_Encryption = {0x2211B3FB, 0xBD23, 0x11D2, {0xB4, 0xB7, 0x00, 0xA0, 0xC9, 0x55, 0xFC, 0x6E}};
static const GUID ASF_Extended_Content_Encryption = {0x298AE614, 0x2622, 0x4C17, {0xB9, 0x35, 0xDA, 0xE0, 0x7E, 0xE9, 0x28, 0x9C}};

typedef struct {
    WCHAR *name;
    int32_t type;
    uint8_t *value;
    uint16_t length;
} Attr;

/* Each interface pointer points at one of the two vtable pointers. */
typedef struct {
    const Slot *editor_vtbl;
    const Slot *header_vtbl;
    uint32_t refs;
    Attr *attrs;
    int count;
} Editor;

static const Slot header_vtbl[];

static Editor *editor_of(void *self)
{
    if (*(const Slot **)self == header_vtbl)
        return (Editor *)((char *)self - offsetof(Editor, header_vtbl));
    return (Editor *)self;
}

static uint16_t le16(const uint8_t *p) { return (uint16_t)(p[0] | p[1] << 8); }

static uint64_t le64(const uint8_t *p)
{
    uint64_t n = 0;
    for (int i = 7; i >= 0; i--)
        n = n << 8 | p[i];
    return n;
}

static int wcs_equal(const WCHAR *a, const WCHAR *b)
{
    while (*a && *a == *b)
        a++, b++;
    return *a == *b;
}

/* name: chars UTF-16 code units, terminator not counted. A string keeps or gains its terminator. */
static void add_attr(Editor *e, const WCHAR *name, size_t chars, int32_t type, const uint8_t *value, size_t length)
{
    Attr *a;
    size_t stored = length;
    if (type == WMT_TYPE_STRING && (length < 2 || value[length - 1] || value[length - 2]))
        stored += 2;
    if (stored > 0xFFFF)
        return;
    e->attrs = realloc(e->attrs, (e->count + 1) * sizeof(Attr));
    a = &e->attrs[e->count++];
    a->name = calloc(chars + 1, sizeof(WCHAR));
    memcpy(a->name, name, chars * sizeof(WCHAR));
    a->type = type;
    a->value = calloc(stored + 1, 1);
    memcpy(a->value, value, length);
    a->length = (uint16_t)stored;
}

static void add_named(Editor *e, const char *ascii, int32_t type, const uint8_t *value, size_t length)
{
    WCHAR name[32];
    size_t i;
    for (i = 0; ascii[i]; i++)
        name[i] = (WCHAR)ascii[i];
    add_attr(e, name, i, type, value, length);
}

static void free_attrs(Editor *e)
{
    for (int i = 0; i < e->count; i++) {
        free(e->attrs[i].name);
        free(e->attrs[i].value);
    }
    free(e->attrs);
    e->attrs = NULL;
    e->count = 0;
}

/* Title, Author, Copyright, Description and Rating: five lengths, then the five strings. */
static void read_content_description(Editor *e, const uint8_t *p, size_t size)
{
    static const char *names[5] = {"Title", "Author", "Copyright", "Description", "Rating"};
    size_t pos = 10;
    if (size < 10)
        return;
    for (int i = 0; i < 5; i++) {
        size_t length = le16(p + 2 * i);
        if (pos + length > size)
            return;
        if (length > 0)
            add_named(e, names[i], WMT_TYPE_STRING, p + pos, length);
        pos += length;
    }
}

/* A count, then each descriptor: name length, name, value type, value length, value. */
static void read_extended_content_description(Editor *e, const uint8_t *p, size_t size)
{
    static const int32_t types[6] = {WMT_TYPE_STRING, WMT_TYPE_BINARY, WMT_TYPE_BOOL, WMT_TYPE_DWORD, WMT_TYPE_QWORD, WMT_TYPE_WORD};
    size_t pos = 2;
    if (size < 2)
        return;
    for (int n = le16(p); n > 0; n--) {
        size_t name_length, value_type, value_length;
        const uint8_t *name;
        if (pos + 2 > size)
            return;
        name_length = le16(p + pos);
        name = p + pos + 2;
        pos += 2 + name_length;
        if (pos + 4 > size)
            return;
        value_type = le16(p + pos);
        value_length = le16(p + pos + 2);
        pos += 4;
        if (pos + value_length > size)
            return;
        if (value_type < 6) {
            WCHAR *chars = calloc(name_length / 2 + 1, sizeof(WCHAR));
            size_t count = name_length / 2;
            memcpy(chars, name, count * sizeof(WCHAR));
            while (count > 0 && chars[count - 1] == 0)
                count--;
            add_attr(e, chars, count, types[value_type], p + pos, value_length);
            free(chars);
        }
        pos += value_length;
    }
}

static char *utf8_from_utf16(const WCHAR *s)
{
    size_t n = 0;
    char *out, *o;
    while (s[n])
        n++;
    out = o = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) {
            *o++ = (char)c;
        } else if (c < 0x800) {
            *o++ = (char)(0xC0 | c >> 6);
            *o++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *o++ = (char)(0xE0 | c >> 12);
            *o++ = (char)(0x80 | (c >> 6 & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        } else {
            *o++ = (char)(0xF0 | c >> 18);
            *o++ = (char)(0x80 | (c >> 12 & 0x3F));
            *o++ = (char)(0x80 | (c >> 6 & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *o = 0;
    return out;
}

/* IUnknown */

static HRESULT QueryInterface(void *self, const GUID *riid, void **ppv)
{
    Editor *e = editor_of(self);
    if (!memcmp(riid, &IID_IUnknown, sizeof(GUID)) || !memcmp(riid, &IID_IWMMetadataEditor, sizeof(GUID))) {
        *ppv = &e->editor_vtbl;
    } else if (!memcmp(riid, &IID_IWMHeaderInfo, sizeof(GUID))) {
        *ppv = &e->header_vtbl;
    } else {
        *ppv = NULL;
        return E_NOINTERFACE;
    }
    e->refs++;
    return S_OK;
}

static uint32_t AddRef(void *self)
{
    return ++editor_of(self)->refs;
}

static uint32_t Release(void *self)
{
    Editor *e = editor_of(self);
    uint32_t refs = --e->refs;
    if (refs == 0) {
        free_attrs(e);
        free(e);
    }
    return refs;
}

/* IWMMetadataEditor */

static HRESULT Open(void *self, const WCHAR *filename)
{
    Editor *e = editor_of(self);
    uint8_t head[30], *data;
    uint64_t size;
    size_t pos = 0, length;
    int protect = 0;
    char *path = utf8_from_utf16(filename);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f)
        return E_FAIL;
    if (fread(head, 1, 30, f) != 30 || memcmp(head, &ASF_Header, sizeof(GUID)) || (size = le64(head + 16)) < 30) {
        fclose(f);
        return E_FAIL;
    }
    length = (size_t)(size - 30);
    data = malloc(length + 1);
    if (fread(data, 1, length, f) != length) {
        free(data);
        fclose(f);
        return E_FAIL;
    }
    fclose(f);
    free_attrs(e);
    while (pos + 24 <= length) {
        const uint8_t *object = data + pos;
        uint64_t object_size = le64(object + 16);
        if (object_size < 24 || object_size > length - pos)
            break;
        if (!memcmp(object, &ASF_Content_Description, sizeof(GUID)))
            read_content_description(e, object + 24, (size_t)object_size - 24);
        else if (!memcmp(object, &ASF_Extended_Content_Description, sizeof(GUID)))
            read_extended_content_description(e, object + 24, (size_t)object_size - 24);
        else if (!memcmp(object, &ASF_Content_Encryption, sizeof(GUID)) || !memcmp(object, &ASF_Extended_Content_Encryption, sizeof(GUID)))
            protect = 1;
        pos += (size_t)object_size;
    }
    free(data);
    add_named(e, "Is_Protected", WMT_TYPE_BOOL, (const uint8_t *)&protect, sizeof(protect));
    return S_OK;
}

static HRESULT Close(void *self)
{
    free_attrs(editor_of(self));
    return S_OK;
}

/* IWMHeaderInfo */

static HRESULT GetAttributeByName(void *self, uint16_t *pwStreamNum, const WCHAR *pszName, int32_t *pType, uint8_t *pValue, uint16_t *pcbLength)
{
    Editor *e = editor_of(self);
    for (int i = 0; i < e->count; i++) {
        Attr *a = &e->attrs[i];
        if (!wcs_equal(a->name, pszName))
            continue;
        if (*pcbLength < a->length) {
            *pcbLength = a->length;
            return E_INSUFFICIENT_BUFFER;
        }
        *pType = a->type;
        memcpy(pValue, a->value, a->length);
        *pcbLength = a->length;
        return S_OK;
    }
    return E_INVALIDARG;
}

static HRESULT NotImplemented(void)
{
    return E_NOTIMPL;
}

static const Slot editor_vtbl[] = {
    (Slot)QueryInterface, (Slot)AddRef, (Slot)Release,
    (Slot)Open, (Slot)Close, (Slot)NotImplemented, /* Flush */
};

/* GetAttributeCount, GetAttributeByIndex, GetAttributeByName, SetAttribute, GetMarkerCount,
   GetMarker, AddMarker, RemoveMarker, GetScriptCount, GetScript, AddScript, RemoveScript */
static const Slot header_vtbl[] = {
    (Slot)QueryInterface, (Slot)AddRef, (Slot)Release,
    (Slot)NotImplemented, (Slot)NotImplemented, (Slot)GetAttributeByName,
    (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented,
    (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented, (Slot)NotImplemented,
};

HRESULT WMCreateEditor(void **ppEditor)
{
    Editor *e = calloc(1, sizeof(Editor));
    e->editor_vtbl = editor_vtbl;
    e->header_vtbl = header_vtbl;
    e->refs = 1;
    *ppEditor = &e->editor_vtbl;
    return S_OK;
}
