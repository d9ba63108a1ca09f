/*
 * Stand-in for two Windows pieces that the program's error texts need (CHFBDrv_Errors,
 * Userinterface/src/Userinterface/CHFBDrv_Errors.cs):
 *  - SOLNENIAErr.dll, the driver's message DLL: its message table is the text file
 *    SOLNENIAErr.msg beside this library;
 *  - kernel32's LoadLibraryEx and FormatMessage, with the signatures CHFBDrv_Errors declares.
 * Mono reaches it through the <dllmap dll="kernel32.dll"> in Userinterface/App.config;
 * Userinterface.csproj builds it with gcc into the program's output folder.
 * Mono marshals the strings as UTF-8 char* and, with SetLastError, keeps errno as the last
 * Win32 error: this library puts the Windows error code there.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define FORMAT_MESSAGE_ALLOCATE_BUFFER 0x0100
#define FORMAT_MESSAGE_FROM_STRING 0x0400
#define FORMAT_MESSAGE_FROM_HMODULE 0x0800
#define FORMAT_MESSAGE_FROM_SYSTEM 0x1000

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_BAD_EXE_FORMAT 193
#define ERROR_MR_MID_NOT_FOUND 317

struct entry { uint32_t id; char *text; };
struct table { size_t count; struct entry *entries; };

/* The table of a module name: "SOLNENIAErr.dll" -> SOLNENIAErr.msg, looked for (as Windows looks
 * for a DLL first) in the application's folder, which is where this library sits. */
static int table_path(const char *name, char *path, size_t size)
{
	Dl_info info;
	const char *here = "";
	size_t n = strlen(name), dir = 0;

	if (n > 4 && strcasecmp(name + n - 4, ".dll") == 0)
		n -= 4;
	if (strchr(name, '/') == NULL && dladdr((void *)&table_path, &info) && info.dli_fname) {
		const char *slash = strrchr(here = info.dli_fname, '/');
		dir = slash ? (size_t)(slash - here + 1) : 0;
	}
	if (dir + n + 5 > size)
		return 0;
	memcpy(path, here, dir);
	memcpy(path + dir, name, n);
	strcpy(path + dir + n, ".msg");
	return 1;
}

static void free_table(struct table *t)
{
	while (t->count > 0)
		free(t->entries[--t->count].text);
	free(t->entries);
	free(t);
}

/* One message a line: "<id> <text>"; '#' lines and empty lines are skipped. */
static int read_table(FILE *f, struct table *t)
{
	char *line = NULL, *p, *end;
	size_t cap = 0, room = 0;
	unsigned long id;
	int ok = 1;

	while (ok && getline(&line, &cap, f) >= 0) {
		line[strcspn(line, "\r\n")] = 0;
		for (p = line; *p == ' ' || *p == '\t'; p++)
			;
		if (*p == 0 || *p == '#')
			continue;
		errno = 0;
		id = strtoul(p, &end, 0);
		if (end == p || (*end != ' ' && *end != '\t') || errno != 0 || id > 0xFFFFFFFFul) {
			ok = 0;
			break;
		}
		while (*end == ' ' || *end == '\t')
			end++;
		if (t->count == room) {
			struct entry *more = realloc(t->entries, (room = room ? 2 * room : 32) * sizeof *more);
			if (more == NULL) { ok = 0; break; }
			t->entries = more;
		}
		t->entries[t->count].id = (uint32_t)id;
		if ((t->entries[t->count].text = strdup(end)) == NULL)
			ok = 0;
		else
			t->count++;
	}
	free(line);
	return ok;
}

/* Returns a handle to the module's message table, or 0 (last error set) when there is none.
 * Only the table is ever mapped, as with LOAD_LIBRARY_AS_DATAFILE: no code of the module runs. */
void *LoadLibraryEx(const char *lpFileName, void *hFile, int32_t dwFlags)
{
	char path[4096];
	struct table *t;
	FILE *f;
	int ok;

	(void)dwFlags;
	if (lpFileName == NULL || hFile != NULL) {
		errno = ERROR_INVALID_PARAMETER;
		return NULL;
	}
	if (!table_path(lpFileName, path, sizeof path) || (f = fopen(path, "r")) == NULL) {
		errno = ERROR_FILE_NOT_FOUND;
		return NULL;
	}
	t = calloc(1, sizeof *t);
	ok = t != NULL && read_table(f, t);
	fclose(f);
	if (!ok) {
		if (t != NULL)
			free_table(t);
		errno = ERROR_BAD_EXE_FORMAT;
		return NULL;
	}
	return t;
}

/* Returns the length of the text for dwMessageId (0 and the last error when there is none).
 * FROM_STRING takes lpSource as the text; FROM_HMODULE looks in the table that lpSource (a handle
 * from LoadLibraryEx) holds; there is no system message table here, so FROM_SYSTEM adds nothing
 * (the Windows codes the driver returns are in its table). With ALLOCATE_BUFFER the text is
 * malloc'ed (at least nSize bytes) and *lpBuffer gets it, for the caller to free (on Mono
 * Marshal.FreeHGlobal is free()); without it, lpBuffer is a buffer of nSize bytes.
 * The text comes back as stored: the table holds no %1 inserts (its {0}/{1} are filled by the
 * caller), so FORMAT_MESSAGE_IGNORE_INSERTS changes nothing. Languages: the table has one. */
uint32_t FormatMessage(uint32_t dwFlags, const void *lpSource, int32_t dwMessageId,
		       uint32_t dwLanguageId, char **lpBuffer, uint32_t nSize, void *Arguments)
{
	const char *text = NULL;
	char *out;
	size_t len, i;

	(void)dwLanguageId;
	(void)Arguments;
	if (lpBuffer == NULL) {
		errno = ERROR_INVALID_PARAMETER;
		return 0;
	}
	if (dwFlags & FORMAT_MESSAGE_ALLOCATE_BUFFER)
		*lpBuffer = NULL;
	if (dwFlags & FORMAT_MESSAGE_FROM_STRING) {
		text = lpSource;
	} else if ((dwFlags & FORMAT_MESSAGE_FROM_HMODULE) && lpSource != NULL) {
		const struct table *t = lpSource;
		for (i = 0; i < t->count && text == NULL; i++)
			if (t->entries[i].id == (uint32_t)dwMessageId)
				text = t->entries[i].text;
	}
	if (text == NULL) {
		errno = !(dwFlags & FORMAT_MESSAGE_FROM_STRING)
			&& (dwFlags & (FORMAT_MESSAGE_FROM_HMODULE | FORMAT_MESSAGE_FROM_SYSTEM))
			? ERROR_MR_MID_NOT_FOUND : ERROR_INVALID_PARAMETER;
		return 0;
	}
	len = strlen(text);
	if (dwFlags & FORMAT_MESSAGE_ALLOCATE_BUFFER) {
		if ((out = malloc(len + 1 > nSize ? len + 1 : nSize)) == NULL) {
			errno = ERROR_NOT_ENOUGH_MEMORY;
			return 0;
		}
		*lpBuffer = out;
	} else {
		if (len + 1 > nSize) {
			errno = ERROR_INSUFFICIENT_BUFFER;
			return 0;
		}
		out = (char *)lpBuffer;
	}
	memcpy(out, text, len + 1);
	return (uint32_t)len;
}
