/*
 * Low-level helpers that work on raw memory laid out like 32-bit standard-library containers. They
 * cover small-buffer strings, float, int and BackboneData vectors, and a red-black tree map from
 * string to Vector3d, plus float math wrappers and OpenGL display-list setup for backbones. A
 * string keeps up to 15 characters inside the object itself and switches to a heap pointer once
 * its capacity is larger, and the string helpers check this rule before touching the data. A
 * vector is three pointers (first, last, end), which the tidy and destroy routines free and then
 * null, leaving an empty vector with zero capacity. BackboneData elements and tree nodes own a
 * string that is released one element or node at a time before the enclosing block or node is
 * deleted.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies the pointer range [_First, _Last) into _Dest with memmove, so overlapping ranges are
    /// handled, and returns one past the last slot written. The byte count uses 4 bytes per
    /// pointer: 3 pointers give 12 bytes and a return value of _Dest + 3. The allocator, unused and
    /// tag parameters are never read.
    /// </summary>
    internal unsafe static Atom** CopyAtomPointers(Atom** _First, Atom** _Last, Atom** _Dest, std.allocator_atom_ptr* allocator, Atom** unused, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (Atom**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    /// <summary>
    /// Returns null whatever the argument is.
    /// </summary>
    internal unsafe static SpringDirect** NoSpringDirect(SpringDirect** pointer)
    {
        return null;
    }

    /// <summary>
    /// Same memmove copy as CopyAtomPointers, for SpringDirect pointers. An empty range copies 0
    /// bytes and returns _Dest unchanged.
    /// </summary>
    internal unsafe static SpringDirect** CopySpringDirectPointers(SpringDirect** _First, SpringDirect** _Last, SpringDirect** _Dest, std.allocator_spring_direct_ptr* allocator, SpringDirect** unused, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (SpringDirect**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal unsafe static DistanceInfo* NoDistanceInfo(DistanceInfo* pointer)
    {
        return null;
    }

    /// <summary>
    /// No teardown is done for a DistanceInfo element, and the pointer is not touched.
    /// </summary>
    internal unsafe static void DestroyDistanceInfo(std.allocator_distance_info* _Alval, DistanceInfo* _Pdest)
    {
    }

    internal unsafe static Mass** NoMass(Mass** pointer)
    {
        return null;
    }

    /// <summary>
    /// Same memmove copy as CopyAtomPointers, for Mass pointers, at 4 bytes per pointer.
    /// </summary>
    internal unsafe static Mass** CopyMassPointers(Mass** _First, Mass** _Last, Mass** _Dest, std.allocator_mass_ptr* allocator, Mass** unused, std._Scalar_ptr_iterator_tag tag)
    {
        uint byteCount = (uint)((_Last - _First) * 4);
        return (Mass**)((byte*)memmove(_Dest, _First, byteCount) + byteCount);
    }

    internal unsafe static void AllocatorDestroyDistanceInfo(std.allocator_distance_info* allocator, DistanceInfo* _Ptr)
    {
    }

    /// <summary>
    /// A string whose capacity (_Myres) is 15 or less keeps its characters inline at the start of
    /// the string object, so that address is the data. A larger capacity means _Bx._Ptr holds a
    /// heap buffer. The iterator receives the first character's address and is returned so the call
    /// can be chained.
    /// </summary>
    internal unsafe static std.string_const_iterator* BeginIterator(std.string_const_iterator* iterator, std.@string* text)
    {
        sbyte* value;
        if (15u >= (uint)text->_Get_data()._Myres)
        {
            value = (sbyte*)text;
        }
        else
        {
            value = text->_Get_data()._Bx._Ptr;
        }

        iterator->_Ptr = value;
        return iterator;
    }

    /// <summary>
    /// Finds the data pointer with the same 15-capacity rule and then adds _Mysize. For "abc" the
    /// end lies three chars past the start, on the terminator. An empty string gives end equal to
    /// begin.
    /// </summary>
    internal unsafe static std.string_const_iterator* EndIterator(std.string_const_iterator* iterator, std.@string* text)
    {
        sbyte* value;
        if (15u >= (uint)text->_Get_data()._Myres)
        {
            value = (sbyte*)text;
        }
        else
        {
            value = text->_Get_data()._Bx._Ptr;
        }

        iterator->_Ptr = value + text->_Get_data()._Mysize;
        return iterator;
    }

    internal unsafe static void DestroyDistanceInfo(DistanceInfo* _Ptr)
    {
    }

    /// <summary>
    /// Advances by one char with no bound check, so callers must compare against an end iterator
    /// before dereferencing.
    /// </summary>
    internal unsafe static std.string_const_iterator* IncrementIterator(std.string_const_iterator* iterator)
    {
        iterator->_Ptr = iterator->_Ptr + 1;
        return iterator;
    }

    /// <summary>
    /// Gives the same result as BeginIterator for the same string.
    /// </summary>
    internal unsafe static std.string_const_iterator* BeginConstIterator(std.string_const_iterator* iterator, std.@string* text)
    {
        sbyte* value;
        if (15u >= (uint)text->_Get_data()._Myres)
        {
            value = (sbyte*)text;
        }
        else
        {
            value = text->_Get_data()._Bx._Ptr;
        }

        iterator->_Ptr = value;
        return iterator;
    }

    /// <summary>
    /// Gives the same result as EndIterator: the data pointer plus _Mysize.
    /// </summary>
    internal unsafe static std.string_const_iterator* EndConstIterator(std.string_const_iterator* iterator, std.@string* text)
    {
        sbyte* value;
        if (15u >= (uint)text->_Get_data()._Myres)
        {
            value = (sbyte*)text;
        }
        else
        {
            value = text->_Get_data()._Bx._Ptr;
        }

        iterator->_Ptr = value + text->_Get_data()._Mysize;
        return iterator;
    }

    /// <summary>
    /// The classifier keeps its character-class mask in f0 and a locale at byte offset 4. The ctype
    /// facet of that locale decides whether Ch belongs to the mask. The result is marshalled as a
    /// one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsClassified(boost.algorithm.detail.is_classifiedF* classifier, sbyte Ch)
    {
        return CtypeIsClass(UseCtype((std.locale*)((byte*)classifier + 4)), classifier->f0, Ch);
    }

    /// <summary>
    /// Identity pass-through that returns its argument unchanged.
    /// </summary>
    internal unsafe static DistanceInfo* ForwardDistanceInfo(DistanceInfo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Steps back one char. Stepping back from begin leaves the iterator before the buffer, so
    /// callers must check first.
    /// </summary>
    internal unsafe static std.string_const_iterator* DecrementIterator(std.string_const_iterator* iterator)
    {
        iterator->_Ptr = iterator->_Ptr - 1;
        return iterator;
    }

    internal unsafe static std.string_iterator* DecrementIterator(std.string_iterator* iterator)
    {
        iterator->_Ptr = iterator->_Ptr - 1;
        return iterator;
    }

    /// <summary>
    /// Same end computation as EndIterator, with the string and result parameters in the opposite
    /// order.
    /// </summary>
    internal unsafe static std.string_const_iterator* StringEnd(std.@string* text, std.string_const_iterator* result)
    {
        sbyte* value;
        if (15u >= (uint)text->_Get_data()._Myres)
        {
            value = (sbyte*)text;
        }
        else
        {
            value = text->_Get_data()._Bx._Ptr;
        }

        result->_Ptr = value + text->_Get_data()._Mysize;
        return result;
    }

    internal unsafe static std.string_iterator* IncrementIterator(std.string_iterator* iterator)
    {
        iterator->_Ptr = iterator->_Ptr + 1;
        return iterator;
    }

    /// <summary>
    /// Two iterators are equal only when they hold the same address. Nothing checks that both come
    /// from the same string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std.string_iterator* iterator, std.string_iterator* _Right)
    {
        return iterator->_Ptr == _Right->_Ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEquals(std.string_iterator* iterator, std.string_iterator* _Right)
    {
        return iterator->_Ptr != _Right->_Ptr;
    }

    /// <summary>
    /// Does no check, so any two iterators are accepted.
    /// </summary>
    internal unsafe static void CompatibleIterators(std.string_iterator* iterator, std.string_iterator* other)
    {
    }

    /// <summary>
    /// Distance in chars, left minus right: begin+5 minus begin gives 5, and swapping the operands
    /// gives -5.
    /// </summary>
    internal unsafe static int IteratorDifference(std.string_iterator* iterator, std.string_iterator* _Right)
    {
        return (int)(iterator->_Ptr - _Right->_Ptr);
    }

    internal unsafe static int* NoInt(int* pointer)
    {
        return null;
    }

    /// <summary>
    /// Stores the class mask, copies Loc's facet pointer into the locale slot at offset 4, and
    /// raises that facet's reference count, so the classifier holds its own reference apart from
    /// Loc.
    /// </summary>
    internal unsafe static boost.algorithm.detail.is_classifiedF* InitIsClassified(boost.algorithm.detail.is_classifiedF* _Seq, short Type, std.locale* Loc)
    {
        _Seq->f0 = Type;
        std.locale* loc = (std.locale*)((byte*)_Seq + 4);
        int facet = Loc->_Ptr;
        loc->_Ptr = facet;
        FacetIncref(facet);
        return _Seq;
    }

    /// <summary>
    /// Stores only the element pointer; the container argument is ignored.
    /// </summary>
    internal unsafe static std.vector_float_iterator* InitIterator(std.vector_float_iterator* iterator, float* _Parg, std._Container_base0* _Pvector)
    {
        iterator->_Ptr = _Parg;
        return iterator;
    }

    internal unsafe static void CompatibleIterators(std.vector_float_iterator* iterator, std.vector_float_iterator* other)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std.vector_float_iterator* iterator, std.vector_float_iterator* _Right)
    {
        return iterator->_Ptr == _Right->_Ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEquals(std.vector_float_iterator* iterator, std.vector_float_iterator* _Right)
    {
        return iterator->_Ptr != _Right->_Ptr;
    }

    internal unsafe static std.string_iterator* InitIterator(std.string_iterator* iterator, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        iterator->_Ptr = _Parg;
        return iterator;
    }

    internal unsafe static std.string_const_iterator* InitIterator(std.string_const_iterator* iterator, sbyte* _Parg, std._Container_base0* _Pstring)
    {
        iterator->_Ptr = _Parg;
        return iterator;
    }

    internal unsafe static std.string_const_iterator* StringBegin(std.@string* text, std.string_const_iterator* _Result)
    {
        sbyte* value;
        if (15u >= (uint)text->_Get_data()._Myres)
        {
            value = (sbyte*)text;
        }
        else
        {
            value = text->_Get_data()._Bx._Ptr;
        }

        _Result->_Ptr = value;
        return _Result;
    }

    internal unsafe static sbyte* IteratorPointer(std.string_iterator* iterator)
    {
        return iterator->_Ptr;
    }

    internal unsafe static sbyte* IteratorPointer(std.string_const_iterator* iterator)
    {
        return iterator->_Ptr;
    }

    /// <summary>
    /// Leaves an empty vector with no storage: three null pointers mean size 0 and capacity 0.
    /// </summary>
    internal unsafe static std.vector_float_val* InitVectorValue(std.vector_float_val* vector, std.allocator_float* _Al)
    {
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
        return vector;
    }

    internal unsafe static std.allocator_int* InitAllocator(std.allocator_int* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Takes the facet pointer from LocaleInitialize and raises the reference count of the facet
    /// that GlobalLocale returns.
    /// </summary>
    internal unsafe static std.locale* InitLocale(std.locale* loc)
    {
        loc->_Ptr = LocaleInitialize();
        FacetIncref((std.locale.facet*)GlobalLocale());
        return loc;
    }

    /// <summary>
    /// Computed in double precision by Math.Sin and then narrowed to float. Math.Cos works the same
    /// way in cosf below.
    /// </summary>
    internal static float sinf(float _X)
    {
        double result = Math.Sin(_X);
        return (float)result;
    }

    internal static float cosf(float _X)
    {
        double result = Math.Cos(_X);
        return (float)result;
    }

    /// <summary>
    /// Compares _Count bytes as unsigned values, and the first differing byte decides. Bytes 0x41
    /// and 0xC1 give -1, even though 0xC1 is negative as an sbyte. A count of 0 returns 0.
    /// </summary>
    internal unsafe static int CompareBytes(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        for (uint index = 0u; index < _Count; index++)
        {
            byte left = ((byte*)_First1)[index];
            byte right = ((byte*)_First2)[index];
            if (left < right)
            {
                return -1;
            }

            if (left > right)
            {
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Measures the null-terminated _Ptr, then returns Compare's result for all of text against
    /// that many bytes. The loop is skipped when the first byte is zero, so "" gives length 0;
    /// "abc" gives 3.
    /// </summary>
    internal unsafe static int FindString(std.@string* text, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }

        int length = (int)(end - _Ptr);
        return Compare(text, 0u, text->_Get_data()._Mysize, _Ptr, (uint)length);
    }

    internal unsafe static void ReleaseFacet(std.locale.facet* facet)
    {
        FacetRelease(facet);
    }

    /// <summary>
    /// Shares _Right's facet and raises its reference count, so both locales hold a reference.
    /// </summary>
    internal unsafe static std.locale* InitLocale(std.locale* loc, std.locale* _Right)
    {
        int facet = _Right->_Ptr;
        loc->_Ptr = facet;
        FacetIncref(facet);
        return loc;
    }

    /// <summary>
    /// Delegates with offset 0 and count uint.MaxValue, which selects the whole of _Right.
    /// </summary>
    internal unsafe static std.@string* AssignString(std.@string* text, std.@string* _Right)
    {
        return AssignString(text, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Same delegation as AssignString: offset 0 and count uint.MaxValue.
    /// </summary>
    internal unsafe static std.@string* SetString(std.@string* text, std.@string* _Right)
    {
        return AssignString(text, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Counts bytes before the first zero: "" gives 0 and "hello" gives 5. The pointer difference
    /// is narrowed through int before becoming uint.
    /// </summary>
    internal unsafe static uint StringLength(sbyte* _First)
    {
        sbyte* end = _First;
        if (*_First != 0)
        {
            do
            {
                end++;
            }
            while (*end != 0);
        }

        return (uint)(int)(end - _First);
    }

    internal unsafe static void BoolStructMember(std._Bool_struct* value)
    {
    }

    /// <summary>
    /// Compares the pointed-to values, not the addresses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IntEquals(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Always returns -1.
    /// </summary>
    internal static int NoPosition()
    {
        return -1;
    }

    /// <summary>
    /// Each of these exception types is torn down through its std.exception part.
    /// </summary>
    internal unsafe static void DestroyException(std.ios_base.failure* _Object)
    {
        DestroyException((std.exception*)_Object);
    }

    internal unsafe static void DestroyException(std.system_error* _Object)
    {
        DestroyException((std.exception*)_Object);
    }

    internal unsafe static void DestroyException(std.runtime_error* _Object)
    {
        DestroyException((std.exception*)_Object);
    }

    /// <summary>
    /// Computed in double and narrowed. Math.Sqrt of a negative input gives NaN, which stays NaN as
    /// a float.
    /// </summary>
    internal static float sqrtf(float _X)
    {
        return (float)Math.Sqrt(_X);
    }

    internal static float sqrt(float _X)
    {
        return (float)Math.Sqrt(_X);
    }

    /// <summary>
    /// Math.Acos gives NaN for inputs outside [-1, 1], so a rounding overshoot such as 1.0000001f
    /// produces NaN instead of 0.
    /// </summary>
    internal static float acosf(float _X)
    {
        return (float)Math.Acos(_X);
    }

    internal static float acos(float _X)
    {
        return (float)Math.Acos(_X);
    }

    /// <summary>
    /// Reads the three floats at the start of the Vector3d and requires exact zeros. -0f counts as
    /// zero, while 1e-30f and NaN do not.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsZero(Vector3d* vector)
    {
        float* components = (float*)vector;
        return components[0] == 0f && components[1] == 0f && components[2] == 0f;
    }

    internal unsafe static void FreeVectorValue(std.vector_float_val* _U_block)
    {
    }

    /// <summary>
    /// Float elements get no per-element teardown; the range is left as it is.
    /// </summary>
    internal unsafe static void DestroyFloats(float* _First, float* _Last, std.allocator_float* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal unsafe static std._Scalar_ptr_iterator_tag FloatIteratorCategory(float* first, float* last)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    internal unsafe static void DestroyFloats(float* _First, float* _Last, std.allocator_float* _Al)
    {
    }

    internal unsafe static void DestroyFloatRange(std.vector_float* vector, float* _First, float* _Last)
    {
    }

    /// <summary>
    /// Releases the whole block with delete; the count is not used.
    /// </summary>
    internal unsafe static void DeallocateFloats(std.allocator_float* allocator, float* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees storage only when a block exists, then nulls all three pointers. The vector is then
    /// empty with zero capacity, and a second call frees nothing.
    /// </summary>
    internal unsafe static void TidyFloatVector(std.vector_float* vector)
    {
        if (vector->_Myfirst != null)
        {
            OrphanIterators((std._Container_base0*)vector);
            delete(vector->_Myfirst);
        }

        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }

    /// <summary>
    /// Same steps as TidyFloatVector.
    /// </summary>
    internal unsafe static void DestroyFloatVector(std.vector_float* vector)
    {
        if (vector->_Myfirst != null)
        {
            OrphanIterators((std._Container_base0*)vector);
            delete(vector->_Myfirst);
        }

        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }

    /// <summary>
    /// Same steps as TidyFloatVector, for an int vector.
    /// </summary>
    internal unsafe static void TidyVector(std.vector_int* vector)
    {
        if (vector->_Myfirst != null)
        {
            OrphanIterators((std._Container_base0*)vector);
            delete(vector->_Myfirst);
        }

        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }

    /// <summary>
    /// Frees the heap buffer only when capacity exceeds 15, because inline storage is part of the
    /// object. It then resets to the empty inline state that InitString sets, so a later call frees
    /// nothing.
    /// </summary>
    internal unsafe static void TidyString(std.@string* _Myptr)
    {
        if (15u < _Myptr->_Get_data()._Myres)
        {
            delete(_Myptr->_Get_data()._Bx._Ptr);
        }

        _Myptr->_Get_data()._Myres = 15u;
        _Myptr->_Get_data()._Mysize = 0u;
        _Myptr->_Get_data()._Bx._Buf[0] = 0;
    }

    internal unsafe static std.allocator_char* InitAllocator(std.allocator_char* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Marks an empty inline string: capacity 15, size 0, and a zero first byte as the terminator.
    /// </summary>
    internal unsafe static std.@string* InitString(std.@string* _Myptr)
    {
        _Myptr->_Get_data()._Myres = 15u;
        _Myptr->_Get_data()._Mysize = 0u;
        _Myptr->_Get_data()._Bx._Buf[0] = 0;
        return _Myptr;
    }

    /// <summary>
    /// The backbone's BackboneData vector sits at byte offset 16, and only that vector is set up
    /// here.
    /// </summary>
    internal unsafe static Backbone* InitBackbone(Backbone* backbone)
    {
        std.vector_backbone_data* data = (std.vector_backbone_data*)((byte*)backbone + 16);
        data->_Myfirst = null;
        data->_Mylast = null;
        data->_Myend = null;
        return backbone;
    }

    /// <summary>
    /// Each element's name string is released by DestroyBackboneRange before the block is deleted,
    /// because delete alone would not free their heap buffers. The vector's allocator is at byte
    /// offset 12 of the vector.
    /// </summary>
    internal unsafe static void DestroyBackbone(Backbone* backbone)
    {
        std.vector_backbone_data* data = (std.vector_backbone_data*)((byte*)backbone + 16);
        if (data->_Myfirst != null)
        {
            OrphanIterators((std._Container_base0*)data);
            DestroyBackboneRange(data->_Myfirst, data->_Mylast, (std.allocator_backbone_data*)((byte*)data + 12), new std._Nonscalar_ptr_iterator_tag());
            delete(data->_Myfirst);
        }

        data->_Myfirst = null;
        data->_Mylast = null;
        data->_Myend = null;
    }

    /// <summary>
    /// Needs a current OpenGL context. It builds two display lists: a cylinder of radius 2 and
    /// length 1, and a sphere of radius 2.2, larger than the cylinder's radius. Both use 20 slices
    /// and 20 stacks. The list ids and quadric objects are stored on the backbone for later
    /// drawing.
    /// </summary>
    internal unsafe static void CreateDisplayLists(Backbone* backbone)
    {
        backbone->cylinder = glGenLists(1);
        glNewList(backbone->cylinder, 4864u);
        GLUquadric* quadrObj = gluNewQuadric();
        backbone->quadrObj = quadrObj;
        gluQuadricDrawStyle(quadrObj, 100012u);
        gluCylinder(backbone->quadrObj, 2.0, 2.0, 1.0, 20, 20);
        glEndList();
        backbone->sphere = glGenLists(1);
        glNewList(backbone->sphere, 4864u);
        GLUquadric* quadrObj2 = gluNewQuadric();
        backbone->quadrObj2 = quadrObj2;
        gluQuadricDrawStyle(quadrObj2, 100012u);
        gluSphere(backbone->quadrObj2, 2.2, 20, 20);
        glEndList();
    }

    /// <summary>
    /// Constructs the Vector3d at offset 0, then puts the name string at byte offset 12 into the
    /// empty inline state.
    /// </summary>
    internal unsafe static BackboneData* InitBackboneData(BackboneData* data)
    {
        Vector3dInit((Vector3d*)data);
        std.@string* name = (std.@string*)((byte*)data + 12);
        name->_Get_data()._Myres = 15u;
        name->_Get_data()._Mysize = 0u;
        name->_Get_data()._Bx._Buf[0] = 0;
        return data;
    }

    /// <summary>
    /// Frees the name's heap buffer when its capacity exceeds 15 and resets the name to empty. The
    /// Vector3d part is left untouched.
    /// </summary>
    internal unsafe static void DestroyBackboneData(BackboneData* data)
    {
        std.@string* name = (std.@string*)((byte*)data + 12);
        if (15u < name->_Get_data()._Myres)
        {
            delete(name->_Get_data()._Bx._Ptr);
        }

        name->_Get_data()._Myres = 15u;
        name->_Get_data()._Mysize = 0u;
        name->_Get_data()._Bx._Buf[0] = 0;
    }

    /// <summary>
    /// Treats the fg map as a map_string_vector3d and destroys its tree.
    /// </summary>
    internal unsafe static void DestroyMap(std.fg* map)
    {
        DestroyTree((std.map_string_vector3d*)map);
    }

    internal unsafe static std.vector_backbone_data* InitBackboneVector(std.vector_backbone_data* vector)
    {
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
        return vector;
    }

    internal unsafe static void DestroyBackboneVector(std.vector_backbone_data* vector)
    {
        if (vector->_Myfirst != null)
        {
            OrphanIterators((std._Container_base0*)vector);
            DestroyBackboneRange(vector->_Myfirst, vector->_Mylast, (std.allocator_backbone_data*)((byte*)vector + 12), new std._Nonscalar_ptr_iterator_tag());
            delete(vector->_Myfirst);
        }

        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }

    /// <summary>
    /// The pointer difference already counts whole elements, so no division by element size is
    /// needed.
    /// </summary>
    internal unsafe static uint BackboneCount(std.vector_backbone_data* vector)
    {
        return (uint)(vector->_Mylast - vector->_Myfirst);
    }

    /// <summary>
    /// Has no bounds check, so _Pos must be below BackboneCount.
    /// </summary>
    internal unsafe static BackboneData* BackboneAt(std.vector_backbone_data* vector, uint _Pos)
    {
        return vector->_Myfirst + _Pos;
    }

    /// <summary>
    /// If _Val points into this vector's own elements, its index is saved first, in case Reserve
    /// moves the storage and leaves _Val pointing at freed memory. The copy is then made from
    /// _Myfirst + index. Otherwise _Val is copied in directly. In both paths _Mylast advances by
    /// one after construction.
    /// </summary>
    internal unsafe static void PushBackBackbone(std.vector_backbone_data* vector, BackboneData* _Val)
    {
        BackboneData* mylast = vector->_Mylast;
        if (_Val < mylast && vector->_Myfirst <= _Val)
        {
            uint index = (uint)(_Val - vector->_Myfirst);
            if (mylast == vector->_Myend)
            {
                Reserve(vector, 1u);
            }

            ConstructElement((std.allocator_backbone_data*)((byte*)vector + 12), vector->_Mylast, vector->_Myfirst + index);
            vector->_Mylast++;
        }
        else
        {
            if (mylast == vector->_Myend)
            {
                Reserve(vector, 1u);
            }

            CopyBackboneData(vector->_Mylast, _Val);
            vector->_Mylast++;
        }
    }

    /// <summary>
    /// Half-open test, so _Mylast itself is outside. For an empty vector both pointers are null and
    /// nothing is contained.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ContainsBackbone(std.vector_backbone_data* vector, BackboneData* _Ptr)
    {
        return _Ptr < vector->_Mylast && vector->_Myfirst <= _Ptr;
    }

    /// <summary>
    /// Same steps as DestroyBackboneVector: release names, delete the block, null the pointers.
    /// </summary>
    internal unsafe static void TidyBackboneVector(std.vector_backbone_data* vector)
    {
        if (vector->_Myfirst != null)
        {
            OrphanIterators((std._Container_base0*)vector);
            DestroyBackboneRange(vector->_Myfirst, vector->_Mylast, (std.allocator_backbone_data*)((byte*)vector + 12), new std._Nonscalar_ptr_iterator_tag());
            delete(vector->_Myfirst);
        }

        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
    }

    /// <summary>
    /// Does no tracking, so any range is accepted.
    /// </summary>
    internal unsafe static void OrphanRange(std.vector_backbone_data* vector, BackboneData* first, BackboneData* last)
    {
    }

    internal unsafe static std.vector_backbone_data_val* InitBackboneVectorValue(std.vector_backbone_data_val* vector, std.allocator_backbone_data* _Al)
    {
        vector->_Myfirst = null;
        vector->_Mylast = null;
        vector->_Myend = null;
        return vector;
    }

    internal unsafe static void FreeBackboneVectorValue(std.vector_backbone_data_val* _U_block)
    {
    }

    internal unsafe static std.allocator_backbone_data* InitAllocator(std.allocator_backbone_data* allocator)
    {
        return allocator;
    }

    internal unsafe static std.allocator_backbone_data* AssignAllocator(std.allocator_backbone_data* allocator, std.allocator_backbone_data* _Al)
    {
        return allocator;
    }

    /// <summary>
    /// Frees only the head sentinel, so the data nodes must already be erased, for example by
    /// EraseTree.
    /// </summary>
    internal unsafe static void FreeHead(std.map_string_vector3d_val* list)
    {
        delete(list->_Myhead);
    }

    internal unsafe static uint BackboneCapacity(std.vector_backbone_data* vector)
    {
        return (uint)(vector->_Myend - vector->_Myfirst);
    }

    /// <summary>
    /// A fixed maximum element count, whatever state the vector is in.
    /// </summary>
    internal unsafe static uint MaxBackboneCount(std.vector_backbone_data* vector)
    {
        return 97612893u;
    }

    internal unsafe static void DestroyBackbones(std.vector_backbone_data* vector, BackboneData* _First, BackboneData* _Last)
    {
        DestroyBackboneRange(_First, _Last, (std.allocator_backbone_data*)((byte*)vector + 12), new std._Nonscalar_ptr_iterator_tag());
    }

    /// <summary>
    /// Grows capacity by half: capacity 10 gives 15, and if _Count is 20 the result is 20. An empty
    /// vector gives 0, so _Count is returned. If adding half would pass the fixed maximum, grown
    /// becomes 0 and the requested _Count is used.
    /// </summary>
    internal unsafe static uint GrowBackboneCapacity(std.vector_backbone_data* vector, uint _Count)
    {
        uint capacity = (uint)(vector->_Myend - vector->_Myfirst);
        uint half = capacity >> 1;
        uint grown = ((97612893u - half < capacity) ? 0u : (half + capacity));
        uint result = grown;
        if (grown < _Count)
        {
            result = _Count;
        }

        return result;
    }

    /// <summary>
    /// Releases the whole block with delete; the count is not used.
    /// </summary>
    internal unsafe static void DeallocateBackbones(std.allocator_backbone_data* allocator, BackboneData* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The head sentinel serves as the end position of the tree.
    /// </summary>
    internal unsafe static std.map_string_vector3d_iterator* TreeEnd(std.map_string_vector3d* tree, std.map_string_vector3d_iterator* _Result)
    {
        _Result->_Ptr = tree->_Myhead;
        return _Result;
    }

    internal unsafe static void DeallocateNode(std.allocator_map_string_vector3d_node* allocator, std.map_string_vector3d_node._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The allocator is not used; AllocateBackboneData receives the count and null.
    /// </summary>
    internal unsafe static BackboneData* AllocateBackbones(std.allocator_backbone_data* allocator, uint _Count)
    {
        return AllocateBackboneData(_Count, null);
    }

    internal unsafe static uint MaxBackboneCount(std.allocator_backbone_data* allocator)
    {
        return 97612893u;
    }

    /// <summary>
    /// Reinterprets the head pointer, so dereferencing the result reads the head's link slot at
    /// offset 0.
    /// </summary>
    internal unsafe static std.map_string_vector3d_node._Node** TreeHead(std.map_string_vector3d* tree)
    {
        return (std.map_string_vector3d_node._Node**)tree->_Myhead;
    }

    internal unsafe static std.map_string_vector3d_iterator* InitIterator(std.map_string_vector3d_iterator* iterator, std.map_string_vector3d_node._Node* _Pnode, std.map_string_vector3d_val* _Plist)
    {
        iterator->_Ptr = _Pnode;
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std.map_string_vector3d_const_iterator* iterator, std.map_string_vector3d_const_iterator* _Right)
    {
        return iterator->_Ptr == _Right->_Ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEquals(std.map_string_vector3d_const_iterator* iterator, std.map_string_vector3d_const_iterator* _Right)
    {
        return iterator->_Ptr != _Right->_Ptr;
    }

    /// <summary>
    /// Frees a subtree without rebalancing. It recurses into the right child, then walks down the
    /// left, releasing each node's key string and then the node. Recursion depth follows
    /// right-subtree height only. The left child is read before the node is deleted, because the
    /// node's memory cannot be read after. The loop ends at a nil node, whose flag byte at offset
    /// 53 is nonzero.
    /// </summary>
    internal unsafe static void EraseTree(std.map_string_vector3d* tree, std.map_string_vector3d_node._Node* _Rootnode)
    {
        std.map_string_vector3d_node._Node* node = _Rootnode;
        while (*NodeIsNil(node) == 0)
        {
            EraseTree(tree, *NodeRight(node));
            std.map_string_vector3d_node._Node* left = *NodeLeft(node);
            std.@string* key = (std.@string*)NodeValue(node);
            if (15u < key->_Get_data()._Myres)
            {
                delete(key->_Get_data()._Bx._Ptr);
            }

            key->_Get_data()._Myres = 15u;
            key->_Get_data()._Mysize = 0u;
            key->_Get_data()._Bx._Buf[0] = 0;
            delete(node);
            node = left;
        }
    }

    /// <summary>
    /// TreeRoot and TreeParent point into link slots of the head sentinel at byte offsets 8 and 4,
    /// not into a data node.
    /// </summary>
    internal unsafe static std.map_string_vector3d_node._Node** TreeRoot(std.map_string_vector3d* tree)
    {
        return (std.map_string_vector3d_node._Node**)((byte*)tree->_Myhead + 8);
    }

    internal unsafe static std.map_string_vector3d_node._Node** TreeParent(std.map_string_vector3d* tree)
    {
        return (std.map_string_vector3d_node._Node**)((byte*)tree->_Myhead + 4);
    }

    /// <summary>
    /// The node accessors read this layout: left link at 0, parent at 4, right at 8, key/value pair
    /// at 12, color byte at 52, nil flag byte at 53.
    /// </summary>
    internal unsafe static sbyte* NodeColor(std.map_string_vector3d_node._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 52;
    }

    internal unsafe static sbyte* NodeIsNil(std.map_string_vector3d_node._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 53;
    }

    internal unsafe static std.map_string_vector3d_node._Node** NodeLeft(std.map_string_vector3d_node._Node* _Pnode)
    {
        return (std.map_string_vector3d_node._Node**)_Pnode;
    }

    internal unsafe static std.map_string_vector3d_node._Node** NodeParent(std.map_string_vector3d_node._Node* _Pnode)
    {
        return (std.map_string_vector3d_node._Node**)((byte*)_Pnode + 4);
    }

    internal unsafe static std.map_string_vector3d_node._Node** NodeRight(std.map_string_vector3d_node._Node* _Pnode)
    {
        return (std.map_string_vector3d_node._Node**)((byte*)_Pnode + 8);
    }

    internal unsafe static std.pair_string_vector3d* NodeValue(std.map_string_vector3d_node._Node* _Pnode)
    {
        return (std.pair_string_vector3d*)((byte*)_Pnode + 12);
    }

    internal unsafe static std.map_string_vector3d_const_iterator* InitIterator(std.map_string_vector3d_const_iterator* iterator, std.map_string_vector3d_node._Node* _Pnode, std.map_string_vector3d_val* _Plist)
    {
        iterator->_Ptr = _Pnode;
        return iterator;
    }

    /// <summary>
    /// The tree step is delegated to Increment on an unchecked view of the same node pointer.
    /// </summary>
    internal unsafe static std.map_string_vector3d_const_iterator* IncrementIterator(std.map_string_vector3d_const_iterator* iterator)
    {
        Increment((std.map_string_vector3d_unchecked_iterator*)iterator);
        return iterator;
    }

    internal unsafe static std.map_string_vector3d_node._Node* IteratorNode(std.map_string_vector3d_unchecked_iterator* iterator)
    {
        return iterator->_Ptr;
    }

    internal unsafe static std.map_string_vector3d_unchecked_iterator* InitIterator(std.map_string_vector3d_unchecked_iterator* iterator, std.map_string_vector3d_node._Node* _Pnode, std.map_string_vector3d_val* _Plist)
    {
        iterator->_Ptr = _Pnode;
        return iterator;
    }

    internal unsafe static BackboneData* ForwardBackbone(BackboneData* _Val)
    {
        return _Val;
    }

    internal unsafe static void ConstructBackbone(std.allocator_backbone_data* _Alval, BackboneData* _Pdest, BackboneData* _Src)
    {
        ConstructElement(_Alval, _Pdest, _Src);
    }

    internal unsafe static void CopyConstructBackbone(std.allocator_backbone_data* _Alval, BackboneData* _Pdest, BackboneData* _Src)
    {
        CopyBackboneData(_Pdest, _Src);
    }

    /// <summary>
    /// Moves [_First, _Last) into raw storage at _Ptr, using the vector's allocator at byte offset
    /// 12, and returns UninitializedMove's result.
    /// </summary>
    internal unsafe static BackboneData* MoveBackbones(std.vector_backbone_data* vector, BackboneData* _First, BackboneData* _Last, BackboneData* _Ptr)
    {
        return UninitializedMove(_First, _Last, _Ptr, (std.allocator_backbone_data*)((byte*)vector + 12), null, new std._Nonscalar_ptr_iterator_tag());
    }

    internal unsafe static void DestroyBackboneRange(BackboneData* _First, BackboneData* _Last, std.allocator_backbone_data* _Al)
    {
        DestroyBackboneRange(_First, _Last, _Al, new std._Nonscalar_ptr_iterator_tag());
    }

    internal unsafe static std.pair_string_vector3d* ForwardPair(std.pair_string_vector3d* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The pair's key string sits at offset 0, and only that key is released and reset. The
    /// Vector3d value is left untouched.
    /// </summary>
    internal unsafe static void DestroyPair(std.allocator_pair_string_vector3d* _Alval, std.pair_string_vector3d* _Pdest)
    {
        std.@string* key = (std.@string*)_Pdest;
        if (15u < key->_Get_data()._Myres)
        {
            delete(key->_Get_data()._Bx._Ptr);
        }

        key->_Get_data()._Myres = 15u;
        key->_Get_data()._Mysize = 0u;
        key->_Get_data()._Bx._Buf[0] = 0;
    }

    internal unsafe static void AllocatorConstructBackbone(std.allocator_backbone_data* allocator, BackboneData* _Ptr, BackboneData* _Val)
    {
        CopyBackboneData(_Ptr, _Val);
    }

    internal unsafe static void AllocatorDestroyPair(std.allocator_pair_string_vector3d* allocator, std.pair_string_vector3d* _Ptr)
    {
        std.@string* key = (std.@string*)_Ptr;
        if (15u < key->_Get_data()._Myres)
        {
            delete(key->_Get_data()._Bx._Ptr);
        }

        key->_Get_data()._Myres = 15u;
        key->_Get_data()._Mysize = 0u;
        key->_Get_data()._Bx._Buf[0] = 0;
    }

    internal unsafe static BackboneData* BackboneAddress(BackboneData* _Arg)
    {
        return _Arg;
    }

    internal unsafe static BackboneData* MoveBackbone(BackboneData* _Arg)
    {
        return _Arg;
    }

    internal unsafe static BackboneData* UninitializedMoveBackbones(BackboneData* _First, BackboneData* _Last, BackboneData* _Dest, std.allocator_backbone_data* _Al)
    {
        return UninitializedMove(_First, _Last, _Dest, _Al, null, new std._Nonscalar_ptr_iterator_tag());
    }

    internal unsafe static std._Nonscalar_ptr_iterator_tag BackboneIteratorCategory(BackboneData* first, BackboneData* last)
    {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// An empty range returns early, because the do-while would otherwise run once past _Last. For
    /// each element, the name at byte 12 is freed if it is on the heap and then reset to empty. The
    /// elements' own memory is not freed here.
    /// </summary>
    internal unsafe static void DestroyBackboneRange(BackboneData* _First, BackboneData* _Last, std.allocator_backbone_data* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if (_First == _Last)
        {
            return;
        }

        do
        {
            std.@string* name = (std.@string*)((byte*)_First + 12);
            if (15u < name->_Get_data()._Myres)
            {
                delete(name->_Get_data()._Bx._Ptr);
            }

            name->_Get_data()._Myres = 15u;
            name->_Get_data()._Mysize = 0u;
            name->_Get_data()._Bx._Buf[0] = 0;
            _First++;
        }
        while (_First != _Last);
    }

    internal unsafe static void DestroyPair(std.pair_string_vector3d* _Ptr)
    {
        std.@string* key = (std.@string*)_Ptr;
        if (15u < key->_Get_data()._Myres)
        {
            delete(key->_Get_data()._Bx._Ptr);
        }

        key->_Get_data()._Myres = 15u;
        key->_Get_data()._Mysize = 0u;
        key->_Get_data()._Bx._Buf[0] = 0;
    }

    /// <summary>
    /// Always releases the key. Bit 1 of _Flags also frees the pair itself, yet the same pointer is
    /// returned, so it must not be dereferenced when that bit was set.
    /// </summary>
    internal unsafe static void* DeletePair(std.pair_string_vector3d* pair, uint _Flags)
    {
        std.@string* key = (std.@string*)pair;
        if (15u < key->_Get_data()._Myres)
        {
            delete(key->_Get_data()._Bx._Ptr);
        }

        key->_Get_data()._Myres = 15u;
        key->_Get_data()._Mysize = 0u;
        key->_Get_data()._Bx._Buf[0] = 0;
        if ((_Flags & 1u) != 0u)
        {
            delete(pair);
        }

        return pair;
    }

    internal unsafe static void DestroyPairValue(std.pair_string_vector3d* _Ptr)
    {
        std.@string* key = (std.@string*)_Ptr;
        if (15u < key->_Get_data()._Myres)
        {
            delete(key->_Get_data()._Bx._Ptr);
        }

        key->_Get_data()._Myres = 15u;
        key->_Get_data()._Mysize = 0u;
        key->_Get_data()._Bx._Buf[0] = 0;
    }

    /// <summary>
    /// The fv entry is treated as starting with a string, which is released and reset.
    /// </summary>
    internal unsafe static void DestroyEntry(std.fv* entry)
    {
        std.@string* key = (std.@string*)entry;
        if (15u < key->_Get_data()._Myres)
        {
            delete(key->_Get_data()._Bx._Ptr);
        }

        key->_Get_data()._Myres = 15u;
        key->_Get_data()._Mysize = 0u;
        key->_Get_data()._Bx._Buf[0] = 0;
    }

    internal unsafe static BackboneData* NoBackbone(BackboneData* pointer)
    {
        return null;
    }

    internal unsafe static void DestroyBackbone(std.allocator_backbone_data* _Alval, BackboneData* _Pdest)
    {
        std.@string* name = (std.@string*)((byte*)_Pdest + 12);
        if (15u < name->_Get_data()._Myres)
        {
            delete(name->_Get_data()._Bx._Ptr);
        }

        name->_Get_data()._Myres = 15u;
        name->_Get_data()._Mysize = 0u;
        name->_Get_data()._Bx._Buf[0] = 0;
    }

    internal unsafe static void AllocatorDestroyBackbone(std.allocator_backbone_data* allocator, BackboneData* _Ptr)
    {
        std.@string* name = (std.@string*)((byte*)_Ptr + 12);
        if (15u < name->_Get_data()._Myres)
        {
            delete(name->_Get_data()._Bx._Ptr);
        }

        name->_Get_data()._Myres = 15u;
        name->_Get_data()._Mysize = 0u;
        name->_Get_data()._Bx._Buf[0] = 0;
    }

    /// <summary>
    /// Delegates the move construction of _Src into _Pdest to ConstructElementMoved.
    /// </summary>
    internal unsafe static void MoveConstructBackbone(std.allocator_backbone_data* _Alval, BackboneData* _Pdest, BackboneData* _Src)
    {
        ConstructElementMoved(_Alval, _Pdest, _Src);
    }

    internal unsafe static void DestroyBackbone(BackboneData* _Ptr)
    {
        std.@string* name = (std.@string*)((byte*)_Ptr + 12);
        if (15u < name->_Get_data()._Myres)
        {
            delete(name->_Get_data()._Bx._Ptr);
        }

        name->_Get_data()._Myres = 15u;
        name->_Get_data()._Mysize = 0u;
        name->_Get_data()._Bx._Buf[0] = 0;
    }

    /// <summary>
    /// Same steps as DeletePair, with the name at byte offset 12. Bit 1 of _Flags also deletes the
    /// BackboneData block itself.
    /// </summary>
    internal unsafe static void* DeleteBackboneData(BackboneData* data, uint _Flags)
    {
        std.@string* name = (std.@string*)((byte*)data + 12);
        if (15u < name->_Get_data()._Myres)
        {
            delete(name->_Get_data()._Bx._Ptr);
        }

        name->_Get_data()._Myres = 15u;
        name->_Get_data()._Mysize = 0u;
        name->_Get_data()._Bx._Buf[0] = 0;
        if ((_Flags & 1u) != 0u)
        {
            delete(data);
        }

        return data;
    }

    internal unsafe static BackboneData* UnfancyBackbone(BackboneData* _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte* ForwardChar(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps the two bytes through a temporary; passing the same pointer twice leaves the byte
    /// unchanged.
    /// </summary>
    internal unsafe static void SwapChars(sbyte* _Left, sbyte* _Right)
    {
        sbyte temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    /// <summary>
    /// Takes _Right's data pointer by the 15-capacity rule and its size as the count, so an empty
    /// _Right passes count 0. It returns Compare's result for all of text against those bytes.
    /// </summary>
    internal unsafe static int FindString(std.@string* text, std.@string* _Right)
    {
        uint count = _Right->_Get_data()._Mysize;
        sbyte* data;
        if (15u < (uint)_Right->_Get_data()._Myres)
        {
            data = _Right->_Get_data()._Bx._Ptr;
        }
        else
        {
            data = (sbyte*)_Right;
        }

        return Compare(text, 0u, text->_Get_data()._Mysize, data, count);
    }
}
