/* Stand-in for the Windows API functions the program calls (kernel32, shell32, user32, uxtheme, advapi32),
   built into bin/libwin32stub.so; Mono's dllmap (dllmap.config) points those DLL names here. Files are really
   copied and icons really read from PE files (as libgdiplus bitmaps, which are Mono's icon handles); the
   display, shutdown and window calls act on no real device or machine and say so on stderr.
   Errors are left in errno as Win32 error codes, where Mono's Marshal.GetLastWin32Error reads them. */
#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define LOG(...) (fprintf(stderr, "win32 stand-in: " __VA_ARGS__), fputc('\n', stderr))

int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipCreateBitmapFromFile(const uint16_t *file, void **bitmap);
int GdipDisposeImage(void *image);
int GdiplusStartup(uintptr_t *token, const void *input, void *output);

/* Icons are libgdiplus bitmaps, so GDI+ must be started even before Mono's System.Drawing starts it. */
static void start_gdiplus(void)
{
	static int started;
	struct { uint32_t version; void *debugCallback; int suppressThread, suppressCodecs; } input = { 1, NULL, 0, 0 };
	uintptr_t token;
	if (!started)
		started = GdiplusStartup(&token, &input, NULL) == 0;
}

/* A Windows path ("\\?\" prefix, '\' separators) as a path of this machine. */
static char *local_path(const char *path)
{
	char *p, *result;
	if (strncmp(path, "\\\\?\\", 4) == 0)
		path += 4;
	result = strdup(path);
	for (p = result; *p; p++)
		if (*p == '\\')
			*p = '/';
	return result;
}

static int win32_error(int error)
{
	switch (error) {
	case ENOENT: return 2;   /* ERROR_FILE_NOT_FOUND */
	case ENOTDIR: return 3;  /* ERROR_PATH_NOT_FOUND */
	case EACCES: case EPERM: case EROFS: return 5; /* ERROR_ACCESS_DENIED */
	case EEXIST: return 80;  /* ERROR_FILE_EXISTS */
	case ENOSPC: return 112; /* ERROR_DISK_FULL */
	default: return 29;      /* ERROR_WRITE_FAULT */
	}
}

/* kernel32 */

typedef uint32_t (*CopyProgressRoutine)(int64_t total, int64_t transferred, int64_t streamSize, int64_t streamTransferred,
	uint32_t stream, uint32_t reason, void *source, void *destination, void *data);

int CopyFileEx(const char *existing, const char *newName, CopyProgressRoutine progress, void *data, int *cancel, uint32_t flags)
{
	char *from = local_path(existing), *to = local_path(newName);
	static char buffer[1 << 20];
	int in = -1, out = -1, error = 0, quiet = 0;
	struct stat st;
	int64_t done = 0;
	ssize_t n = 0;

	if ((in = open(from, O_RDONLY)) < 0 || fstat(in, &st) < 0)
		error = win32_error(errno);
	else if ((out = open(to, O_WRONLY | O_CREAT | O_TRUNC | ((flags & 1) ? O_EXCL : 0), st.st_mode & 0777)) < 0)
		error = win32_error(errno);
	else {
		uint32_t reason = 1; /* CALLBACK_STREAM_SWITCH, then CALLBACK_CHUNK_FINISHED */
		do {
			if (progress && !quiet) {
				uint32_t answer = progress(st.st_size, done, st.st_size, done, 1, reason, NULL, NULL, data);
				if (answer == 1 || answer == 2) { error = 1235; break; } /* PROGRESS_CANCEL/STOP: ERROR_REQUEST_ABORTED */
				quiet = answer == 3;
			}
			if (cancel && *cancel) { error = 1235; break; }
			reason = 0;
			if ((n = read(in, buffer, sizeof buffer)) < 0 || (n > 0 && write(out, buffer, n) != n)) {
				error = win32_error(errno);
				break;
			}
			done += n;
		} while (n > 0);
	}
	if (in >= 0) close(in);
	if (out >= 0) {
		close(out);
		if (error)
			unlink(to);
	}
	free(from);
	free(to);
	errno = error;
	return !error;
}

void *CreateJobObjectW(void *attributes, const uint16_t *name)
{
	errno = 50; /* ERROR_NOT_SUPPORTED: there are no job objects here */
	return NULL;
}

void *GetCurrentProcess(void) { return (void *)-1; }

int CloseHandle(void *handle) { return 1; }

/* advapi32: the shutdown privilege needs no adjusting here */

int OpenProcessToken(void *process, int access, void **token) { *token = (void *)1; return 1; }

int LookupPrivilegeValueW(const uint16_t *system, const uint16_t *name, int64_t *luid) { *luid = 0; return 1; }

int AdjustTokenPrivileges(void *token, int disableAll, void *state, int length, void *previous, void *returnLength) { return 1; }

/* user32 */

int ExitWindowsEx(int flags, int reason)
{
	LOG("ExitWindowsEx(flags 0x%x): this machine is not shut down or restarted", flags);
	return 1;
}

/* Same id for the same name (case-insensitive) in every process, in 0xC000-0xFFFF. */
unsigned RegisterWindowMessage(const char *name)
{
	uint32_t hash = 2166136261u;
	for (; *name; name++)
		hash = (hash ^ (unsigned char)tolower(*name)) * 16777619u;
	return 0xC000 + hash % 0x4000;
}

uintptr_t SendMessage(void *window, unsigned message, uintptr_t wParam, uintptr_t lParam)
{
	return 0; /* no native window receives it */
}

struct devmode {
	char deviceName[32];
	short specVersion, driverVersion, size, driverExtra;
	int fields;
	short printer[13];
	char formName[32];
	short logPixels, bitsPerPel;
	int pelsWidth, pelsHeight, displayFlags, displayFrequency;
};

int EnumDisplaySettings(const char *device, int mode, struct devmode *devMode)
{
	LOG("EnumDisplaySettings(mode %d): no display device to ask, the mode is left as given", mode);
	return 1;
}

int ChangeDisplaySettings(struct devmode *devMode, int flags)
{
	LOG("ChangeDisplaySettings(%dx%d, %d bits, %d Hz, flags 0x%x): no display device is changed",
		devMode->pelsWidth, devMode->pelsHeight, devMode->bitsPerPel, devMode->displayFrequency, flags);
	return 0; /* DISP_CHANGE_SUCCESSFUL */
}

int DestroyIcon(void *icon) { return icon && GdipDisposeImage(icon) == 0; }

/* uxtheme: no visual style to switch off */

int SetWindowTheme(void *window, const uint16_t *subAppName, const uint16_t *subIdList) { return 0; }

/* shell32 */

struct shfileinfo {
	void *icon;
	int iconIndex;
	int attributes;
};

/* There is no shell icon set or system image list here: SHGFI_ICON (0x100) gives a blank icon of the asked size. */
void *SHGetFileInfo(const char *path, unsigned attributes, struct shfileinfo *info, unsigned size, unsigned flags)
{
	info->icon = NULL;
	info->iconIndex = 0;
	if (flags & 0x100) {
		start_gdiplus();
		int side = (flags & 1) ? 16 : 32;
		if (GdipCreateBitmapFromScan0(side, side, 0, 0x26200A /* PixelFormat32bppARGB */, NULL, &info->icon) != 0)
			info->icon = NULL;
		return (void *)(intptr_t)(info->icon != NULL);
	}
	return NULL;
}

/* Windows PE resources: the data of resource type/index (index counts the entries in order), or the entry count. */
static uint8_t *pe_resource(uint8_t *pe, size_t length, unsigned type, int byId, unsigned idOrIndex, uint32_t *size, int *count)
{
	uint32_t lfanew, sections, optional, rsrc, i, j;
	uint8_t *root = NULL, *dir;
	#define U16(p) ((uint32_t)(p)[0] | (uint32_t)(p)[1] << 8)
	#define U32(p) (U16(p) | U16((p) + 2) << 16)
	if (length < 64 || pe[0] != 'M' || pe[1] != 'Z' || (lfanew = U32(pe + 60)) + 24 > length || memcmp(pe + lfanew, "PE\0\0", 4))
		return NULL;
	sections = U16(pe + lfanew + 6);
	optional = lfanew + 24;
	rsrc = U32(pe + optional + (U16(pe + optional) == 0x20b ? 112 : 96) + 16);
	uint8_t *section = pe + optional + U16(pe + lfanew + 20);
	uint32_t va = 0, raw = 0;
	for (i = 0; i < sections && section + 40 * i + 40 <= pe + length; i++) {
		uint8_t *s = section + 40 * i;
		if (rsrc >= U32(s + 12) && rsrc < U32(s + 12) + U32(s + 16)) {
			va = U32(s + 12);
			raw = U32(s + 20);
			root = pe + raw + rsrc - va;
		}
	}
	if (!root || root + 16 > pe + length)
		return NULL;
	dir = root;
	for (i = 0; i < 3; i++) {
		uint32_t entries = U16(dir + 12) + U16(dir + 14), offset = 0;
		if (i == 1 && count) {
			*count = entries;
			return NULL;
		}
		for (j = 0; j < entries; j++) {
			uint8_t *e = dir + 16 + 8 * j;
			if (i == 2 || (i == 0 ? U32(e) == type : byId ? U32(e) == idOrIndex : j == idOrIndex)) {
				offset = U32(e + 4);
				break;
			}
		}
		if (!offset)
			return NULL;
		dir = root + (offset & 0x7fffffff);
		if (dir + 16 > pe + length)
			return NULL;
	}
	*size = U32(dir + 4);
	return U32(dir) - va + raw + *size <= length ? pe + U32(dir) - va + raw : NULL;
}

/* Loads icon `index` of the file in the size nearest to side, through a temporary .ico file. */
static void *extract_icon(uint8_t *pe, size_t length, int index, int side)
{
	uint32_t size, iconSize, i, best = 0;
	uint8_t *group = pe_resource(pe, length, 14, 0, index, &size, NULL), *icon, *e;
	char file[] = "/tmp/win32stubXXXXXX";
	uint16_t wide[sizeof file];
	void *bitmap = NULL;
	int fd;
	if (!group || size < 6 + 14 * U16(group + 4) || U16(group + 4) == 0)
		return NULL;
	for (i = 1; i < U16(group + 4); i++) {
		int w = group[6 + 14 * i] ? group[6 + 14 * i] : 256, bw = group[6 + 14 * best] ? group[6 + 14 * best] : 256;
		if (abs(w - side) < abs(bw - side) || (w == bw && U16(group + 6 + 14 * i + 6) > U16(group + 6 + 14 * best + 6)))
			best = i;
	}
	e = group + 6 + 14 * best;
	if (!(icon = pe_resource(pe, length, 3, 1, U16(e + 12), &iconSize, NULL)) || (fd = mkstemp(file)) < 0)
		return NULL;
	uint8_t header[22] = { 0, 0, 1, 0, 1, 0 };
	memcpy(header + 6, e, 8);
	memcpy(header + 14, &iconSize, 4);
	header[18] = 22;
	if (write(fd, header, 22) == 22 && write(fd, icon, iconSize) == (ssize_t)iconSize) {
		for (i = 0; i < sizeof file; i++)
			wide[i] = (unsigned char)file[i];
		if (GdipCreateBitmapFromFile(wide, &bitmap) != 0)
			bitmap = NULL;
	}
	close(fd);
	unlink(file);
	return bitmap;
}

int ExtractIconEx(const char *fileName, int index, void **large, void **small, int icons)
{
	char *path = local_path(fileName);
	FILE *f = fopen(path, "rb");
	uint8_t *pe = NULL;
	long length = 0;
	int count = 0, i;
	free(path);
	if (!f)
		return 0;
	start_gdiplus();
	if (fseek(f, 0, SEEK_END) == 0 && (length = ftell(f)) > 0 && (pe = malloc(length)) && fseek(f, 0, SEEK_SET) == 0
		&& fread(pe, 1, length, f) == (size_t)length) {
		if (index == -1 && !large && !small)
			pe_resource(pe, length, 14, 0, 0, NULL, &count);
		else
			for (i = 0; i < icons; i++) {
				void *l = large ? extract_icon(pe, length, index + i, 32) : NULL;
				void *s = small ? extract_icon(pe, length, index + i, 16) : NULL;
				if (large) large[i] = l;
				if (small) small[i] = s;
				count += (l || s);
			}
	}
	free(pe);
	fclose(f);
	return count;
}
