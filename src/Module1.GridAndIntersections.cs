/*
 * Implements low-level helpers that work on raw memory through fixed byte offsets and pointers
 * stored as 32-bit words: a spatial grid of cells, each a singly linked list of atom pointers,
 * plus intersection-point queries, OpenGL drawing, float-vector move and rotate routines,
 * int-keyed tree node accessors and a GC handle wrapper. A grid must go through InitGrid before
 * GetCell hands out cells for AddAtom and the list walks (FindAtom, CountAtoms, DrawCell), and
 * DestroyGrid releases the cells afterwards. The gcroot helpers share one handle word and must run
 * in the order CreateGcRoot, any number of AssignGcRoot calls, then DestroyGcRoot once. Tree
 * helpers pass nodes as raw pointers and rely on a node layout with the left, parent and right
 * links first and the stored pair at byte 12.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Diagnostics;

internal partial class Module1
{

    internal static unsafe void Destruct(boost.bad_function_call* a)
    {
        // Runs DestroyException on the same object viewed as a std.exception; the std.exception
        // overload below does no work of its own.
        DestroyException((std.exception*)a);
        return;
    }

    internal static unsafe void Destruct(std.exception* a)
    {
        return;
    }

    /// <summary>
    /// Counts bytes up to the first zero byte by advancing a second pointer and subtracting. An
    /// empty string returns 0 without entering the loop, and "abc" stops at the fourth byte, giving
    /// 3. The walk only ends at a zero byte, so the input must contain one.
    /// </summary>
    internal static unsafe uint CStringLength(sbyte* s)
    {
        sbyte* a = s;
        if (*s != 0)
        {
            do
            {
                a = (sbyte*)((nint)a + 1);
            }
            while (*a != 0);
        }
        return (uint)(int)((nint)a - (nint)s);
    }

    /// <summary>
    /// A function object counts as empty when its first 32-bit word is zero; InitFunction writes
    /// that zero, so a freshly initialised object reports empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(boost.function_base* a)
    {
        return *((int*)a) == 0;
    }

    /// <summary>
    /// Returns whether the lowest bit of the first 32-bit word is set; for a word of 6 that bit is
    /// clear and the result is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fje(boost.function_base* a)
    {
        return (byte)(*((int*)a) & 1) != 0;
    }

    internal static unsafe boost.function_base* InitFunction(boost.function_base* a)
    {
        *((int*)a) = 0;
        return a;
    }

    internal static unsafe std.string_iterator* InitIterator(std.string_iterator* a)
    {
        *((int*)a) = 0;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fjj(sbyte* a)
    {
        return true;
    }

    /// <summary>
    /// Copies the locale's first 32-bit word into a and passes the same value to FacetIncref before
    /// returning a.
    /// </summary>
    internal static unsafe boost.algorithm.is_iequal* InitIsIequal(boost.algorithm.is_iequal* a, std.locale* Loc)
    {
        int b = *((int*)Loc);
        *((int*)a) = b;
        FacetIncref(b);
        return a;
    }

    internal static unsafe void Destruct(std.lz* a)
    {
        DestroyTree((std.map_string_int*)a);
        return;
    }

    internal static unsafe void Destruct(std.ly* a)
    {
        DestroyTree((std.map_string_floats*)a);
        return;
    }

    internal static unsafe std.allocator_pair_string_floats* CopyAllocator(std.allocator_pair_string_floats* a)
    {
        return a;
    }

    internal static unsafe std.allocator_pair_string_int* CopyAllocator(std.allocator_pair_string_int* a)
    {
        return a;
    }

    internal static unsafe std.pair_string_floats* InitPair(std.pair_string_floats* a, std.@string* _Val1, std.vector_float* _Val2)
    {
        InitPairMoved((std.pair_string_floats_value*)a, _Val1, _Val2);
        return a;
    }

    /// <summary>
    /// Move constructor: a starts empty so MoveAssignVector has nothing of its own to free.
    /// </summary>
    internal static unsafe std.vector_float* MoveConstructVector(std.vector_float* a, std.vector_float* _Right)
    {
        *((int*)a) = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        // Must come after zeroing a: MoveAssignVector deletes whatever buffer a already points at,
        // so leftover values there would be handed to delete.
        MoveAssignVector(a, _Right);
        return a;
    }

    internal static unsafe void MoveAssignVector(std.vector_float* a, std.vector_float* _Right)
    {
        // Guards against self-assignment; without it a's buffer would be freed and the zeroed
        // fields copied back onto themselves, losing every element.
        if (a != _Right)
        {
            if (*((int*)a) != 0)
            {
                OrphanIterators((std._Container_base0*)a);
                delete((void*)*((int*)a));
            }
            *((int*)a) = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
            // After SwapIterators, a takes over _Right's three pointer words and _Right is zeroed,
            // so only one of the two owns the buffer and _Right is left empty, just as
            // MoveConstructVector leaves a before its call.
            SwapIterators((std._Container_base0*)a, (std._Container_base0*)_Right);
            *((int*)a) = *((int*)_Right);
            *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
            *((int*)_Right) = 0;
            *(int*)((nint)_Right + 4) = 0;
            *(int*)((nint)_Right + 8) = 0;
        }
        return;
    }

    internal static unsafe std.allocator_float* GetAllocator(std.vector_float* a, std.allocator_float* b)
    {
        return b;
    }

    /// <summary>
    /// The iterator's first word is the address of the current float.
    /// </summary>
    internal static unsafe float* Dereference(std.vector_float_const_iterator* a)
    {
        return (float*)*((int*)a);
    }

    /// <summary>
    /// Steps the iterator by 4 bytes, which is one float.
    /// </summary>
    internal static unsafe std.vector_float_const_iterator* Increment(std.vector_float_const_iterator* a)
    {
        *((int*)a) = *((int*)a) + 4;
        return a;
    }

    internal static unsafe std.vector_float* InitVector(std.vector_float* a, float* _First, float* _Last)
    {
        *((int*)a) = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        std.input_iterator_tag b;
        // The three words are zeroed first so the vector is empty before ConstructRange receives
        // [_First, _Last).
        ConstructRange(a, _First, _Last, b);
        return a;
    }

    internal static unsafe std.map_string_floats_iterator* Insert(std.map_string_floats* a, std.map_string_floats_iterator* b, std.map_string_floats_const_iterator _Where, std.pair_string_floats* _Val)
    {
        // BuyNode builds the node from _Val before InsertNode links it at the _Where hint; b is
        // passed through to InsertNode and returned.
        InsertNode(a, b, _Where, BuyNode((std.map_string_floats_val*)a, _Val));
        return b;
    }

    internal static unsafe std.map_string_int_iterator* Insert(std.map_string_int* a, std.map_string_int_iterator* b, std.map_string_int_const_iterator _Where, std.pair_string_int* _Val)
    {
        InsertNode(a, b, _Where, BuyNode((std.map_string_int_val*)a, _Val));
        return b;
    }

    internal static unsafe std.vector_float* Forward(std.vector_float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe float* UncheckedArgument(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.vector_float* MoveValue(std.vector_float* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorNotEquals(std.allocator_float* _Left, std.allocator_float* _Right)
    {
        return false;
    }

    internal static unsafe std.map_string_floats_const_iterator* Decrement(std.map_string_floats_const_iterator* a)
    {
        Decrement((std.map_string_floats_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe std.map_string_int_const_iterator* InitIterator(std.map_string_int_const_iterator* a)
    {
        *((int*)a) = 0;
        return a;
    }

    internal static unsafe std.map_string_int_const_iterator* Decrement(std.map_string_int_const_iterator* a)
    {
        Decrement((std.map_string_int_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe uint MaxSize(std.map_string_floats* a)
    {
        return 97612893u;
    }

    internal static unsafe uint MaxSize(std.map_string_int* a)
    {
        return 134217727u;
    }

    internal static unsafe std.map_string_floats_iterator* Decrement(std.map_string_floats_iterator* a)
    {
        Decrement((std.map_string_floats_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe std.map_string_int_iterator* Decrement(std.map_string_int_iterator* a)
    {
        Decrement((std.map_string_int_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe std.map_string_int_unchecked_iterator* InitIterator(std.map_string_int_unchecked_iterator* a)
    {
        *((int*)a) = 0;
        return a;
    }

    internal static unsafe uint MaxSize(std.allocator_pair_string_floats* a)
    {
        return 97612893u;
    }

    internal static unsafe uint MaxSize(std.allocator_pair_string_int* a)
    {
        return 134217727u;
    }

    internal static unsafe std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* a, float** b)
    {
        return a;
    }

    internal static unsafe std.pair_string_floats* Forward(std.pair_string_floats* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.pair_string_int* Forward(std.pair_string_int* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocatorEquals(std.allocator_float* a, std.allocator_float* b)
    {
        return true;
    }

    internal static unsafe std.map_string_floats_iterator* ForwardArgument(std.map_string_floats_iterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.map_string_int_iterator* ForwardArgument(std.map_string_int_iterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void InsertRange(std.vector_float* a, std.vector_float_iterator _Where, float* _First, float* _Last)
    {
        std.forward_iterator_tag b = default(std.forward_iterator_tag);
        InsertRange(a, _Where, _First, _Last, b);
        return;
    }

    internal static unsafe void ConstructElementCopy(std.allocator_pair_string_floats* _Alval, std.pair_string_floats* _Pdest, std.pair_string_floats* _Src)
    {
        std.pair_string_floats* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                // The pair's string is read from its start and its float vector from byte 28, and
                // both go to InitPair separately.
                InitPair((std.pair_string_floats_value*)_Pdest, (std.@string*)_Src, (std.vector_float*)((nint)_Src + 28));
            }
            // A null destination skips construction but still counts as success, so nothing is
            // deleted.
            constructed = true;
        }
        finally
        {
            // Reached with constructed still false only when InitPair throws; the slot is then
            // released and the exception keeps propagating.
            if (!constructed)
            {
                delete(target, _Pdest);
            }
        }
        return;
    }

    internal static unsafe void ConstructElementCopy(std.allocator_pair_string_int* _Alval, std.pair_string_int* _Pdest, std.pair_string_int* _Src)
    {
        ConstructPairMoved(_Alval, _Pdest, _Src);
        return;
    }

    internal static unsafe std.map_string_floats_iterator* MoveValue(std.map_string_floats_iterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.map_string_int_iterator* MoveValue(std.map_string_int_iterator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded construction as ConstructElementCopy: the slot at _Ptr is released only when the copy throws.
    /// </summary>
    internal static unsafe void ConstructAtCopy(std.allocator_pair_string_floats* a, std.pair_string_floats* _Ptr, std.pair_string_floats* _Val)
    {
        std.pair_string_floats* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                InitPair((std.pair_string_floats_value*)_Ptr, (std.@string*)_Val, (std.vector_float*)((nint)_Val + 28));
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, _Ptr);
            }
        }
        return;
    }

    internal static unsafe std.pair_string_floats* CopyPair(std.pair_string_floats* a, std.pair_string_floats* _Right)
    {
        InitPair((std.pair_string_floats_value*)a, (std.@string*)_Right, (std.vector_float*)((nint)_Right + 28));
        return a;
    }

    /// <summary>
    /// Adds an element count, not a byte count: the byte difference is shifted right by 2, so
    /// pointers 12 bytes apart add 3 to *_Off.
    /// </summary>
    internal static unsafe void Distance(float* _First, float* _Last, uint* _Off)
    {
        *((int*)_Off) = (int)(*((int*)_Off) + ((nint)_Last - (nint)_First >> 2));
        return;
    }

    /// <summary>
    /// Returns where the old first element ends up. With six floats and _Mid two past _First, the
    /// last four move to the front and the result is _First + 4. When either half is empty nothing
    /// moves and _First comes back unchanged.
    /// </summary>
    internal static unsafe float* Rotate(float* _First, float* _Mid, float* _Last)
    {
        if (_First != _Mid && _Mid != _Last)
        {
            Rotate(_First, _Mid, _Last, null, null);
            _First = (float*)(((nint)_Last - (nint)_Mid >> 2) * 4 + (nint)_First);
        }
        return _First;
    }

    internal static unsafe void Distance(float* _First, float* _Last, uint* _Off, std.random_access_iterator_tag __unnamed003)
    {
        *((int*)_Off) = (int)(*((int*)_Off) + ((nint)_Last - (nint)_First >> 2));
        return;
    }

    internal static unsafe float* Unfancy(float* _Src)
    {
        return _Src;
    }

    internal static unsafe void Rotate(float* _First, float* _Mid, float* _Last, std.random_access_iterator_tag __unnamed003)
    {
        // Unlike the three-argument overload this passes empty halves straight through; the
        // five-argument Rotate does nothing for them, because its gcd then equals the full length.
        Rotate(_First, _Mid, _Last, null, null);
        return;
    }

    internal static unsafe int Distance(float* _First, float* _Last)
    {
        return (int)((nint)_Last - (nint)_First >> 2);
    }

    /// <summary>
    /// Moves the pointer by _Off floats of 4 bytes each; a negative _Off moves it back.
    /// </summary>
    internal static unsafe void Advance(float** _Where, int _Off)
    {
        *((int*)_Where) = *((int*)_Where) + (_Off << 2);
        return;
    }

    internal static unsafe int* DistanceType(float* a)
    {
        return null;
    }

    /// <summary>
    /// Rotates [_First, _Last) left in place by the length of [_First, _Mid) using cycles: there
    /// are gcd(length, shift) of them, and each visits positions one shift apart, wrapping at
    /// _Last.
    /// </summary>
    internal static unsafe void Rotate(float* _First, float* _Mid, float* _Last, int* __unnamed003, float* __unnamed004)
    {
        int a;
        float* b;
        int c = (int)((nint)_Mid - (nint)_First >> 2);
        float* d, e, f;
        int g, h;
        float* i;
        int l;
        int m = (int)((nint)_Last - (nint)_First >> 2);

        a = m;
        g = c;
        // Euclid's algorithm leaves gcd(m, c) in a. For m = 6 and c = 2 one step gives 6 % 2 = 0
        // and a = 2. With c = 0 the loop is skipped and a stays m.
        if (c != 0)
        {
            do
            {
                l = a % g;
                a = g;
                g = l;
            }
            while (l != 0);
        }
        // a == m means the shift is 0 or the whole range, and a == 0 means the range is empty;
        // both leave the data as it is.
        if (a < m && 0 < a)
        {
            // Cycles start at _First + gcd and then one position lower each time, down to _First +
            // 1; _First needs no cycle of its own because it shares one with _First + gcd.
            d = _First + a;
            do
            {
                f = d;
                i = d + c;
                float* p;
                if (i == _Last)
                {
                    p = _First;
                }
                else
                {
                    p = i;
                }
                b = p;
                // Swapping the start with each next position in turn carries values along the
                // cycle. For 1..6 with shift 2, the first cycle swaps indexes 2 and 4, then 4 and
                // 0, giving 3,2,5,4,1,6. The second, from index 1, swaps 1 with 3 and 3 with 5,
                // giving 3,4,5,6,1,2.
                do
                {
                    float n = *((float*)f);
                    *((float*)f) = *((float*)b);
                    *((float*)b) = n;
                    f = b;
                    // h counts floats from b to _Last. A full shift that stays inside the range
                    // steps forward; otherwise b wraps to _First plus the rest of the shift. At
                    // index 4 with shift 2 and length 6, h = 2 is not greater than 2, so e wraps
                    // to index 0.
                    h = (int)((nint)_Last - (nint)b >> 2);
                    if (c < h)
                    {
                        e = b + c;
                    }
                    else
                    {
                        e = _First + (c - h);
                    }
                    b = e;
                }
                while (e != d);
                a = a - 1;
                d = d - 1;
            }
            while (a > 0);
        }
        return;
    }

    internal static unsafe void Distance(float* _First, float* _Last, int* _Off, std.random_access_iterator_tag __unnamed003)
    {
        *((int*)_Off) = (int)(*((int*)_Off) + ((nint)_Last - (nint)_First >> 2));
        return;
    }

    internal static unsafe void Advance(float** _Where, int _Off, std.random_access_iterator_tag __unnamed002)
    {
        *((int*)_Where) = *((int*)_Where) + (_Off << 2);
        return;
    }

    /// <summary>
    /// Plain three-step swap through a temporary, the same as IterSwap below.
    /// </summary>
    internal static unsafe void Swap(float* _Left, float* _Right)
    {
        float a = *((float*)_Left);
        *((float*)_Left) = *((float*)_Right);
        *((float*)_Right) = a;
        return;
    }

    internal static unsafe void IterSwap(float* _Left, float* _Right)
    {
        float a = *((float*)_Left);
        *((float*)_Left) = *((float*)_Right);
        *((float*)_Right) = a;
        return;
    }

    internal static unsafe float* AddressOf(float* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// An empty cell has its list head at byte 0 and its stored count at byte 4 both zero.
    /// </summary>
    internal static unsafe Cell* InitCell(Cell* a)
    {
        *((int*)a) = 0;
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Frees the cell's list nodes; the atoms they point at belong to others.
    /// </summary>
    internal static unsafe void DestroyCell(Cell* a)
    {
        Cell.Node* b = (Cell.Node*)*((int*)a);
        while (b != null)
        {
            // The next pointer at byte 4 is read before the node is freed, because the node cannot
            // be read after delete.
            Cell.Node* c = (Cell.Node*)*(int*)((nint)b + 4);
            delete(b);
            b = c;
        }
        return;
    }

    internal static unsafe void AddAtom(Cell* a, Atom* newItem)
    {
        // Each node is 8 bytes, with the atom pointer at byte 0 and the next pointer at byte 4.
        // New nodes go at the head, so the list runs newest first, and the stored count rises by
        // one on every call, even for an atom that is already present.
        Cell.Node* b = (Cell.Node*)@new(8u);
        *((int*)b) = (int)newItem;
        *(int*)((nint)b + 4) = *((int*)a);
        *((int*)a) = (int)b;
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 1;
        return;
    }

    /// <summary>
    /// Returns the first atom in the cell for which ContainsPoint holds, or null when the cell is empty or no
    /// atom matches.
    /// </summary>
    internal static unsafe Atom* FindAtom(Cell* a, Vector3d toBeTested)
    {
        // Because AddAtom inserts at the head, the most recently added match is the one returned
        // when several atoms contain the point.
        uint c = (uint)*((int*)a);
        if (c != 0u)
        {
            Cell.Node* b = (Cell.Node*)c;
            do
            {
                if (ContainsPoint((Atom*)*((int*)b), toBeTested))
                {
                    return (Atom*)*((int*)b);
                }
                b = (Cell.Node*)*(int*)((nint)b + 4);
            }
            while (b != null);
        }
        return null;
    }

    /// <summary>
    /// Walks the list to count nodes; the result is not kept by the caller CountAtoms, so the stored count
    /// at offset 4 is left alone.
    /// </summary>
    internal static unsafe int CountAtoms(Cell* a)
    {
        int c;
        // Returns 0 for an empty list and otherwise the node count, which equals GetAtomCount as
        // long as nodes are added only through AddAtom.
        uint d = (uint)*((int*)a);
        if (d != 0u)
        {
            c = 0;
            Cell.Node* b = (Cell.Node*)d;
            do
            {
                c = c + 1;
                b = (Cell.Node*)*(int*)((nint)b + 4);
            }
            while (b != null);
            return c;
        }
        return 0;
    }

    internal static unsafe int DrawCell(Cell* a)
    {
        // Passes each stored pointer to DrawIntersectionPoints as a SuperAtom, and always returns
        // 0.
        uint c = (uint)*((int*)a);
        if (c != 0u)
        {
            Cell.Node* b = (Cell.Node*)c;
            do
            {
                DrawIntersectionPoints((SuperAtom*)*((int*)b));
                b = (Cell.Node*)*(int*)((nint)b + 4);
            }
            while (b != null);
        }
        return 0;
    }

    /// <summary>
    /// Stored count, kept by AddAtom; no list walk.
    /// </summary>
    internal static unsafe int GetAtomCount(Cell* a)
    {
        return *(int*)((nint)a + 4);
    }

    internal static unsafe Grid* InitGrid(Grid* a)
    {
        *((int*)a) = 1000;
        *(int*)((nint)a + 4) = 10;
        Vector3dInit((Vector3d*)((nint)a + 8));
        Vector3dInit((Vector3d*)((nint)a + 20));
        int d = 0;
        if (0 < *((int*)a))
        {
            // Cell pointers sit in 4-byte slots starting at byte 44, and c steps through them 4
            // bytes at a time.
            Grid* c = (Grid*)((nint)a + 44);
            do
            {
                // Each cell is an 8-byte block holding the list head and the stored count.
                Cell* b = (Cell*)@new(8u);
                bool f = false;
                Cell* e;
                try
                {
                    if (b != null)
                    {
                        e = InitCell(b);
                    }
                    else
                    {
                        // A failed allocation is stored as a null cell pointer.
                        e = null;
                    }
                    f = true;
                }
                finally
                {
                    // Frees the block only when InitCell did not complete.
                    if (!f)
                    {
                        delete(b);
                    }
                }
                *((int*)c) = (int)e;
                d = d + 1;
                c = (Grid*)((nint)c + 4);
            }
            while (d < *((int*)a));
        }
        return a;
    }

    /// <summary>
    /// Frees each of the cells that InitGrid made, with their list nodes.
    /// </summary>
    internal static unsafe void DestroyGrid(Grid* a)
    {
        // Reads the count at byte 0 on every pass and the i-th cell pointer from byte 44 + 4 * i.
        // Each cell's nodes go through DestroyCell before the cell block itself is deleted; the
        // grid block is not freed here.
        for (int d = 0; d < *((int*)a); d++)
        {
            Cell* b = (Cell*)*(int*)((nint)a + 44 + d * 4);
            DestroyCell(b);
            delete(b);
        }
        return;
    }

    internal static unsafe Cell* GetCell(Grid* a, int x, int y, int z)
    {
        // Returns null when any coordinate is below 0 or not below the side length stored at byte
        // 4. With side 10, (2, 3, 4) gives (10 * 2 + 3) * 10 + 4 = 234, read from byte 44 + 234 *
        // 4 = 980.
        if (x >= 0)
        {
            int b = *(int*)((nint)a + 4);
            if (x < b)
            {
                if (y >= 0 && y < b)
                {
                    if (z >= 0 && z < b)
                    {
                        int c = *(int*)((nint)a + 4);
                        return (Cell*)*(int*)(((c * x + y) * c + z) * 4 + (nint)a + 44);
                    }
                    return null;
                }
                return null;
            }
        }
        return null;
    }

    internal static unsafe void CountAtoms(Grid* a)
    {
        int b = 0;
        if (0 < *((int*)a))
        {
            Grid* c = (Grid*)((nint)a + 44);
            do
            {
                CountAtoms((Cell*)*((int*)c));
                b = b + 1;
                c = (Grid*)((nint)c + 4);
            }
            while (b < *((int*)a));
        }
        return;
    }

    internal static unsafe void DrawCells(Grid* a)
    {
        // Calls DrawCell on every cell, in slot order.
        int b = 0;
        if (0 < *((int*)a))
        {
            Grid* c = (Grid*)((nint)a + 44);
            do
            {
                DrawCell((Cell*)*((int*)c));
                b = b + 1;
                c = (Grid*)((nint)c + 4);
            }
            while (b < *((int*)a));
        }
        return;
    }

    internal static unsafe void DrawGridLines(Grid* a)
    {
        // The translations are wrapped in glPushMatrix and glPopMatrix so the current matrix is
        // restored on return; the first translation uses the three floats at bytes 8, 12 and 16.
        glPushMatrix();
        glTranslatef(*((float*)a + 2), *(float*)((nint)a + 12), *(float*)((nint)a + 16));
        int b = 0;
        if (0 < *(int*)((nint)a + 4))
        {
            Grid* c = (Grid*)((nint)a + 32);
            do
            {
                glTranslatef(*((float*)c), 0f, 0f);
                b = b + 1;
            }
            while (b < *(int*)((nint)a + 4));
        }
        glPopMatrix();
        return;
    }

    internal static void displayStereoRight(int tx, int tw, int ty, int th)
    {
        // Selects a draw buffer and matrix mode, resets the matrix to identity and places the eye
        // half of IOD to the right of the origin, looking toward (0, 0, 100) with +y up;
        // displayStereoLeft puts the eye at minus half of IOD, so the two eyes are IOD apart.
        glDrawBuffer(1027);
        glMatrixMode(5888);
        glLoadIdentity();
        gluLookAt(IOD * 0.5, 0.0, 0.0, 0.0, 0.0, 100.0, 0.0, 1.0, 0.0);
    }

    internal static void displayStereoLeft(int tx, int tw, int ty, int th)
    {
        glDrawBuffer(1026);
        glMatrixMode(5888);
        glLoadIdentity();
        gluLookAt(-IOD * 0.5, 0.0, 0.0, 0.0, 0.0, 100.0, 0.0, 1.0, 0.0);
    }

    internal static unsafe void Normalise(XYZ* p)
    {
        // Reads x, y and z as doubles at bytes 0, 8 and 16 and divides each by the Euclidean
        // length, so (3, 0, 4), whose length is 5, becomes (0.6, 0, 0.8).
        double y = *(double*)((nint)p + 8);
        double x = *((double*)p);
        double z = *(double*)((nint)p + 16);
        double length = Math.Sqrt(x * x + y * y + z * z);
        // A zero-length vector is set to (0, 0, 0) rather than divided by zero.
        if (length != 0.0)
        {
            *((double*)p) = *(double*)p / length;
            *(double*)((nint)p + 8) = *(double*)((nint)p + 8) / length;
            *(double*)((nint)p + 16) = *(double*)((nint)p + 16) / length;
        }
        else
        {
            *((double*)p) = 0.0;
            *(double*)((nint)p + 8) = 0.0;
            *(double*)((nint)p + 16) = 0.0;
        }
        return;
    }

    /// <summary>
    /// A string counts as empty when the 32-bit word at byte 16 is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEmpty(std.@string* a)
    {
        return *((int*)a + 4) == 0;
    }

    /// <summary>
    /// Stores the three arguments at bytes 8, 12 and 16 and then sets the byte at 4 to 1.
    /// </summary>
    internal static unsafe void SetGeometryParameters(GLSL.GLShader* a, int GLGeometryInputType, int GLGeometryOutputType, int nOutputVerts)
    {
        *(int*)((nint)a + 8) = GLGeometryInputType;
        *(int*)((nint)a + 12) = GLGeometryOutputType;
        *(int*)((nint)a + 16) = nOutputVerts;
        *(sbyte*)((nint)a + 4) = 1;
        return;
    }

    internal static unsafe void fpg(GLSL.ShaderObject* a)
    {
        return;
    }


    /// <summary>
    /// The handle starts with no target; AssignGcRoot points it at a GLChecks object later, and DestroyGcRoot frees
    /// it.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe gcroot_GLChecks* CreateGcRoot(gcroot_GLChecks* a)
    {
        // Allocates a handle with no target and keeps its value as the first 32-bit word of a.
        System.IntPtr value = (nint)GCHandle.Alloc(null);
        *((int*)a) = (int)value.ToPointer();
        return a;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void DestroyGcRoot(gcroot_GLChecks* a)
    {
        // Rebuilds the GCHandle from the stored word, frees it and zeroes the word; converting a
        // zero word back to a GCHandle throws InvalidOperationException, so a second call or a
        // later AssignGcRoot fails.
        System.IntPtr value = new System.IntPtr(*((int*)a));
        GCHandle gchandle = (GCHandle)value;
        gchandle.Free();
        *((int*)a) = 0;
        return;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe gcroot_GLChecks* AssignGcRoot(gcroot_GLChecks* a, GLChecks t)
    {
        System.IntPtr value = new System.IntPtr(*((int*)a));
        GCHandle gchandle = (GCHandle)value;
        // Changes only the target; the handle is still the one CreateGcRoot allocated, so it can
        // be reassigned any number of times before DestroyGcRoot.
        gchandle.Target = t;
        return a;
    }

    internal static unsafe long ToOffset(std.fpos* a)
    {
        // Adds the low 32 bits of the second 64-bit field, sign-extended, to the first; after
        // InitPosition the second field is 0, so the result is the offset that was passed in.
        return (int)(*((long*)a + 1)) + *((long*)a);
    }

    internal static unsafe std.fpos* InitPosition(std.fpos* a, long _Off)
    {
        *((long*)a) = _Off;
        *((long*)a + 1) = 0L;
        *(int*)((nint)a + 16) = 0;
        return a;
    }

    internal static unsafe void DestroyCirclePlane(CirclePlane* a)
    {
        return;
    }

    internal static unsafe Cone* InitCone(Cone* a)
    {
        Vector3dInit((Vector3d*)((nint)a + 8));
        Vector3dInit((Vector3d*)((nint)a + 20));
        Vector3dInit((Vector3d*)((nint)a + 40));
        Vector3dInit((Vector3d*)((nint)a + 52));
        Vector3dInit((Vector3d*)((nint)a + 64));
        Vector3dInit((Vector3d*)((nint)a + 76));
        return a;
    }

    internal static unsafe void DestroyCone(Cone* a)
    {
        return;
    }

    internal static unsafe void DrawCone(Cone* a)
    {
        glPushMatrix();
        glTranslatef(*(float*)((nint)a + 76), *(float*)((nint)a + 80), *(float*)((nint)a + 84));
        glColor3f(1.0f, 0.0f, 0.0f);
        glPopMatrix();
        return;
    }

    internal static unsafe void Destruct(std.wc* a)
    {
        DestroyTree((std.map_int*)a);
        return;
    }

    internal static unsafe void* DeleteCirclePlane(CirclePlane* a, uint b)
    {
        // Runs DestroyCirclePlane and frees the memory only when bit 0 of b is set; the pointer is
        // returned either way.
        DestroyCirclePlane(a);
        if ((b & 1u) != 0u)
        {
            delete((void*)a);
        }
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SharesIndices(IntersectionPoint* a, IntersectionPoint* toTest)
    {
        IntersectionPoint* b;
        int c, d, e, f, g;
        // toTest's three indices are at bytes 88, 92 and 96. The result is true when HasIndices
        // holds for a itself or for any point whose pointer is stored in a.
        int h = *(int*)((nint)toTest + 88);
        g = *(int*)((nint)toTest + 92);
        f = *(int*)((nint)toTest + 96);
        if (HasIndices(a, h, g, f))
        {
            return true;
        }
        // The count of stored point pointers is at byte 648 and the pointers start at byte 248, 4
        // bytes apart; a count of 0 or less skips the loop.
        e = *(int*)((nint)a + 648);
        if (e > 0)
        {
            c = 0;
            d = e;
            if (0 < d)
            {
                b = (IntersectionPoint*)((nint)a + 248);
                do
                {
                    if (HasIndices((IntersectionPoint*)*(int*)b, h, g, f))
                    {
                        return true;
                    }
                    c = c + 1;
                    b = (IntersectionPoint*)((nint)b + 4);
                }
                while (c < d);
            }
        }
        return false;
    }

    /// <summary>
    /// Copies out the same three words that HasIndices and SharesIndices compare.
    /// </summary>
    internal static unsafe void GetIndices(IntersectionPoint* a, int* firstIndex, int* secondIndex, int* thirdIndex)
    {
        *((int*)firstIndex) = *(int*)((nint)a + 88);
        *((int*)secondIndex) = *(int*)((nint)a + 92);
        *((int*)thirdIndex) = *(int*)((nint)a + 96);
        return;
    }

    internal static unsafe int frm(IntersectionPoint* a)
    {
        // Returns the 32-bit word at byte 32.
        return *((int*)a + 8);
    }

    /// <summary>
    /// Checks that each of a's three indices equals one of first, second and third, in any order,
    /// so (3, 1, 2) matches (1, 2, 3). Repeats are not counted, so (1, 1, 2) also matches (1, 2,
    /// 3).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasIndices(IntersectionPoint* a, int first, int second, int third)
    {
        int b, c;
        int d = *(int*)((nint)a + 88);
        if (d != first && d != second && d != third)
        {
            return false;
        }
        c = *(int*)((nint)a + 92);
        if (c != first && c != second && c != third)
        {
            return false;
        }
        b = *(int*)((nint)a + 96);
        if (b != first && b != second && b != third)
        {
            return false;
        }
        return true;
    }

    internal static unsafe void DrawIntersectionPoint(IntersectionPoint* a)
    {
        // Draws nothing when the int at byte 648 is negative. Otherwise it draws the sphere list
        // at the point's position, scaled by the product of the floats at bytes 36 and 28, then
        // three segments from the point to the point plus each offset vector at bytes 212, 224 and
        // 236, black at the point and red at the far end.
        if (*(int*)((nint)a + 648) >= 0)
        {
            glPushMatrix();
            glTranslatef(*(float*)a, *(float*)((nint)a + 4), *(float*)((nint)a + 8));
            float b = (float)((double)*(float*)((nint)a + 36) * (double)*(float*)((nint)a + 28));
            glScalef(b, b, b);
            glCallList(sphereList18);
            // Popping here keeps the scale and translation away from the segments, whose vertices
            // are given in untransformed coordinates.
            glPopMatrix();
            glBegin(1u);
            glColor3f(0.0f, 0.0f, 0.0f);
            glVertex3f(*(float*)a, *(float*)((nint)a + 4), *(float*)((nint)a + 8));
            glColor3f(1.0f, 0.0f, 0.0f);
            glVertex3f((float)((double)*(float*)((nint)a + 212) + (double)*(float*)a), (float)((double)*(float*)((nint)a + 216) + (double)*(float*)((nint)a + 4)), (float)((double)*(float*)((nint)a + 220) + (double)*(float*)((nint)a + 8)));
            glColor3f(0.0f, 0.0f, 0.0f);
            glVertex3f(*(float*)a, *(float*)((nint)a + 4), *(float*)((nint)a + 8));
            glColor3f(1.0f, 0.0f, 0.0f);
            glVertex3f((float)((double)*(float*)((nint)a + 224) + (double)*(float*)a), (float)((double)*(float*)((nint)a + 228) + (double)*(float*)((nint)a + 4)), (float)((double)*(float*)((nint)a + 232) + (double)*(float*)((nint)a + 8)));
            glColor3f(0.0f, 0.0f, 0.0f);
            glVertex3f(*(float*)a, *(float*)((nint)a + 4), *(float*)((nint)a + 8));
            glColor3f(1.0f, 0.0f, 0.0f);
            glVertex3f((float)((double)*(float*)((nint)a + 236) + (double)*(float*)a), (float)((double)*(float*)((nint)a + 240) + (double)*(float*)((nint)a + 4)), (float)((double)*(float*)((nint)a + 244) + (double)*(float*)((nint)a + 8)));
            glEnd();
        }
        return;
    }

    internal static unsafe std.map_int_iterator* End(std.map_int* a, std.map_int_iterator* b)
    {
        *((int*)b) = *((int*)a + 1);
        return b;
    }

    internal static unsafe std.map_int_iterator* Find(std.map_int* a, std.map_int_iterator* b, int* _Keyval)
    {
        *((int*)b) = (int)LowerBound(a, _Keyval);
        return b;
    }

    internal static unsafe void FreeHead(std.map_int_val* a)
    {
        delete((void*)*((int*)a + 1));
        return;
    }

    /// <summary>
    /// A node holds its left link at byte 0, parent at 4, right at 8, the key and value pair at 12,
    /// a color byte at 28 and a nil byte at 29.
    /// </summary>
    internal static unsafe int* NodeKey(std.map_int_node._Node* _Pnode)
    {
        return (int*)((nint)_Pnode + 12);
    }

    internal static unsafe std.allocator_pair_int* InitAllocator(std.allocator_pair_int* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Less(std.less_int* a, int* _Left, int* _Right)
    {
        // Plain integer less-than, the ordering the tree's keys follow.
        return *((int*)_Left) < *((int*)_Right);
    }

    internal static unsafe std.pair_int* Dereference(std.map_int_iterator* a)
    {
        return (std.pair_int*)(*((int*)a) + 12);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.map_int_const_iterator* a, std.map_int_const_iterator* _Right)
    {
        return *((int*)a) == *((int*)_Right);
    }

    internal static unsafe std.map_int_node._Node* IteratorNode(std.map_int_unchecked_iterator* a)
    {
        return (std.map_int_node._Node*)*((int*)a);
    }

    internal static unsafe std.pair_int* NodeValue(std.map_int_node._Node* _Pnode)
    {
        return (std.pair_int*)((nint)_Pnode + 12);
    }

    [SpecialName]
    internal static unsafe std.allocator_pair_int* InitAllocator(std.allocator_pair_int* a, std.allocator_pair_int* b)
    {
        return a;
    }

    internal static unsafe void Deallocate(std.allocator_map_int_node* a, std.map_int_node._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
        return;
    }

    internal static unsafe std.map_int_iterator* InitIterator(std.map_int_iterator* a, std.map_int_node._Node* _Pnode, std.map_int_val* _Plist)
    {
        *((int*)a) = (int)_Pnode;
        return a;
    }

    internal static unsafe std.pair_int* Dereference(std.map_int_const_iterator* a)
    {
        return (std.pair_int*)(*((int*)a) + 12);
    }

    /// <summary>
    /// TreeLeftmost, TreeRoot and TreeRightmost return the addresses of the head node's left,
    /// parent and right fields, so the head stores the leftmost node, the root and the rightmost
    /// node in those slots.
    /// </summary>
    internal static unsafe std.map_int_node._Node** TreeLeftmost(std.map_int* a)
    {
        return (std.map_int_node._Node**)*((int*)a + 1);
    }

    internal static unsafe std.map_int_node._Node** TreeRoot(std.map_int* a)
    {
        return (std.map_int_node._Node**)(*((int*)a + 1) + 4);
    }

    internal static unsafe sbyte* NodeColor(std.map_int_node._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 28);
    }

    internal static unsafe sbyte* NodeIsNil(std.map_int_node._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 29);
    }

    internal static unsafe std.map_int_node._Node** NodeLeft(std.map_int_node._Node* _Pnode)
    {
        return (std.map_int_node._Node**)_Pnode;
    }

    internal static unsafe std.map_int_node._Node** NodeParent(std.map_int_node._Node* _Pnode)
    {
        return (std.map_int_node._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.map_int_node._Node** NodeRight(std.map_int_node._Node* _Pnode)
    {
        return (std.map_int_node._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.map_int_node* InitTreeValue(std.map_int_node* a, std.less_int* _Parg, std.allocator_pair_int* _Al)
    {
        std.less_int b = *((std.less_int*)_Parg);
        return a;
    }

    internal static unsafe std.map_int_node._Node* Allocate(std.allocator_map_int_node* a, uint _Count)
    {
        return AllocateIntNodes(_Count, 0);
    }

    internal static unsafe std.map_int_const_iterator* InitIterator(std.map_int_const_iterator* a, std.map_int_node._Node* _Pnode, std.map_int_val* _Plist)
    {
        *((int*)a) = (int)_Pnode;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.map_int_const_iterator* a, std.map_int_const_iterator* _Right)
    {
        return *((int*)a) != *((int*)_Right);
    }

    /// <summary>
    /// Frees a subtree by recursing into each right child and looping down the left children,
    /// stopping at any node whose nil byte at 29 is set, so the head is never freed here. The left
    /// child is read before its parent is deleted.
    /// </summary>
    internal static unsafe void EraseTree(std.map_int* a, std.map_int_node._Node* _Rootnode)
    {
        std.map_int_node._Node* b = _Rootnode;
        if (*((sbyte*)_Rootnode + 29) == 0)
        {
            do
            {
                EraseTree(a, (std.map_int_node._Node*)*(int*)((nint)b + 8));
                b = (std.map_int_node._Node*)*((int*)b);
                delete(_Rootnode);
                _Rootnode = b;
            }
            while (*((sbyte*)b + 29) == 0);
        }
        return;
    }

    internal static unsafe std.map_int_node._Node** TreeRightmost(std.map_int* a)
    {
        return (std.map_int_node._Node**)(*((int*)a + 1) + 8);
    }

    internal static unsafe std.wo* InitAllocator(std.wo* a, std.less_int _Parg)
    {
        return a;
    }

    internal static unsafe std.map_int_const_iterator* Increment(std.map_int_const_iterator* a)
    {
        Increment((std.map_int_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe std.map_int_unchecked_iterator* InitIterator(std.map_int_unchecked_iterator* a, std.map_int_node._Node* _Pnode, std.map_int_val* _Plist)
    {
        *((int*)a) = (int)_Pnode;
        return a;
    }

    internal static unsafe std.map_int_iterator* Insert(std.map_int* a, std.map_int_iterator* b, std.map_int_const_iterator _Where, std.pair_int* _Val)
    {
        InsertNode(a, b, _Where, BuyNode((std.map_int_val*)a, _Val));
        return b;
    }

    internal static unsafe int* PairFirst(std.pair_int* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe std.pair_int* ForwardArgument(std.pair_int* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyElement(std.allocator_pair_int* _Alval, std.pair_int* _Pdest)
    {
        return;
    }

    internal static unsafe std.allocator_map_int_node* CopyAllocator(std.allocator_map_int_node* a, std.allocator_pair_int* b)
    {
        return a;
    }

    internal static unsafe void DestroyAt(std.allocator_pair_int* a, std.pair_int* _Ptr)
    {
        return;
    }

    /// <summary>
    /// The element count is kept at byte 8 of the map.
    /// </summary>
    internal static unsafe uint Size(std.map_int* a)
    {
        return (uint)*((int*)a + 2);
    }

    internal static unsafe std.map_int_const_iterator* InitIterator(std.map_int_const_iterator* a)
    {
        *((int*)a) = 0;
        return a;
    }

    internal static unsafe std.map_int_const_iterator* Decrement(std.map_int_const_iterator* a)
    {
        Decrement((std.map_int_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe uint MaxSize(std.map_int* a)
    {
        return 268435455u;
    }

    internal static unsafe std.map_int_iterator* Decrement(std.map_int_iterator* a)
    {
        Decrement((std.map_int_unchecked_iterator*)a);
        return a;
    }

    internal static unsafe std.map_int_unchecked_iterator* InitIterator(std.map_int_unchecked_iterator* a)
    {
        *((int*)a) = 0;
        return a;
    }

    internal static unsafe uint MaxSize(std.allocator_pair_int* a)
    {
        return 268435455u;
    }

    internal static unsafe std.pair_int* MoveValue(std.pair_int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void Destroy(std.pair_int* _Ptr)
    {
        return;
    }

    internal static unsafe std.map_int_iterator* ForwardArgument(std.map_int_iterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.map_int_iterator* MoveValue(std.map_int_iterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* UncheckedArgument(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* AddressOf(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Length of the vector at byte 124 divided by currentScale and then by maxForce: length 20,
    /// scale 2 and maxForce 5 store 2. The division is in double, so a zero divisor gives infinity
    /// or NaN rather than an exception.
    /// </summary>
    internal static unsafe void UpdateForceShown(SuperAtom* a, float currentScale, float maxForce)
    {
        *(float*)((nint)a + 8512) = (float)((double)Vector3dLength((Vector3d*)((nint)a + 124)) / (double)currentScale / (double)maxForce);
        return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fuv(SuperAtom* a)
    {
        // Returns false only when all three floats at bytes 136, 140 and 144 compare equal to
        // zero; -0.0 compares equal too.
        if (*(float*)((nint)a + 136) == 0.0f && *(float*)((nint)a + 136 + 4) == 0.0f && *(float*)((nint)a + 136 + 8) == 0.0f)
        {
            return false;
        }
        return true;
    }

    internal static unsafe void fuw(SuperAtom* a, int newState)
    {
        *(int*)((nint)a + 36) = newState;
        return;
    }

    internal static unsafe void SetValueCount(SuperAtom* a, int value)
    {
        *(int*)((nint)a + 40) = value;
        return;
    }
}
