/* Stand-in for schematicImport.dll, the native library that reads the objects of a schematic
 * file for the importer (Importer.cs). It reads a plain text file of its own: one object a line,
 * its fields LibraryType, Symbol, Name and Value separated by tabs; empty lines and lines
 * starting with '#' are skipped. Built as a shared library named schematicImport.dll and loaded
 * through the kernel32 stand-in. Returned strings are malloc'd: the caller's marshaller frees
 * them. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char **objects = NULL;
static int objectCount = 0;
static int current = -1;

static char *copy(const char *text)
{
    char *result = malloc(strlen(text) + 1);
    if (result != NULL) strcpy(result, text);
    return result;
}

const char *GetVersion(void)
{
    return copy("1.0");
}

void ZamknijPlik(void)
{
    int i;
    for (i = 0; i < objectCount; i++) free(objects[i]);
    free(objects);
    objects = NULL;
    objectCount = 0;
    current = -1;
}

/* Reads all the objects of the file; 0 when it can't be read. */
int ImportujZPliku(const char *path)
{
    FILE *file;
    char line[4096];

    ZamknijPlik();
    if (path == NULL || (file = fopen(path, "r")) == NULL) return 0;

    while (fgets(line, sizeof line, file) != NULL)
    {
        size_t length = strcspn(line, "\r\n");
        char *c;
        char **grown;

        line[length] = '\0';
        if (length == 0 || line[0] == '#') continue;
        /* Fields go to the caller separated by U+0001. */
        for (c = line; *c; c++)
            if (*c == '\t') *c = '\001';

        grown = realloc(objects, (objectCount + 1) * sizeof *objects);
        if (grown == NULL) break;
        objects = grown;
        objects[objectCount++] = copy(line);
    }
    fclose(file);
    current = -1;
    return 1;
}

int GetObjectCount(void)
{
    return objectCount;
}

/* Moves to the next object; 0 after the last one. */
int ReadNext(void)
{
    if (current + 1 >= objectCount) return 0;
    current++;
    return 1;
}

/* The current object's fields, separated by U+0001; empty before the first ReadNext. */
const char *ReadInfo(void)
{
    if (current < 0 || current >= objectCount) return copy("");
    return copy(objects[current]);
}
