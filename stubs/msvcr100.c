/*
 * Stand-in for the Microsoft C runtime DLL (msvcr100.dll) on Linux, mapped in DORNEMEX.exe.config.
 *
 * The program keeps the addresses of its native objects in 32-bit words, as a 32-bit process
 * could, so operator new and delete, malloc and free hand out memory from a region mapped below
 * 2 GB (a word read back as a signed int must give the same address). Blocks come in power-of-two
 * sizes from 16 bytes, are zeroed, and go back to a free list of their size. The rest of the
 * runtime's functions that the program calls (memmove, memcpy, memchr, ...) are found in the C
 * library this file links with.
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>

#define REGION_SIZE ((size_t)1 << 29)
#define CLASSES 31

struct header { size_t size_class; size_t unused; };

static char *region;
static size_t used;
static void *free_lists[CLASSES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int reserve_region(void)
{
    for (uintptr_t hint = 0x10000000; hint + REGION_SIZE <= 0x80000000; hint += 0x08000000) {
        void *p = mmap((void *)hint, REGION_SIZE, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == MAP_FAILED)
            continue;
        if ((uintptr_t)p + REGION_SIZE <= 0x80000000) {
            region = p;
            return 1;
        }
        munmap(p, REGION_SIZE);
    }
    return 0;
}

static void *low_alloc(size_t size)
{
    size_t size_class = 4;
    while (((size_t)1 << size_class) < size + sizeof(struct header))
        size_class++;
    if (size_class >= CLASSES)
        return NULL;
    size_t block = (size_t)1 << size_class;
    struct header *h = NULL;
    pthread_mutex_lock(&lock);
    if (free_lists[size_class]) {
        h = free_lists[size_class];
        free_lists[size_class] = *(void **)(h + 1);
    } else if ((region || reserve_region()) && used + block <= REGION_SIZE) {
        h = (struct header *)(region + used);
        used += block;
    }
    pthread_mutex_unlock(&lock);
    if (!h)
        return NULL;
    memset(h, 0, block);
    h->size_class = size_class;
    return h + 1;
}

static void low_free(void *p)
{
    if (!p)
        return;
    struct header *h = (struct header *)p - 1;
    pthread_mutex_lock(&lock);
    *(void **)(h + 1) = free_lists[h->size_class];
    free_lists[h->size_class] = h;
    pthread_mutex_unlock(&lock);
}

/* DORNEMEX.exe.config maps operator new and delete (??2@YAPAXI@Z, ??3@YAXPAX@Z), malloc and free
   of the DLL to these. */
void *operator_new(unsigned int size) { return low_alloc(size ? size : 1); }

void operator_delete(void *p) { low_free(p); }

void *runtime_malloc(unsigned int size) { return low_alloc(size); }

void runtime_free(void *p) { low_free(p); }
