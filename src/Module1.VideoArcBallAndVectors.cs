/*
 * Low-level helpers that work on raw object memory: construct and destroy routines for
 * string-keyed pairs and float vectors, a tokenizer's token count, string search wrappers, an
 * AVI-to-OpenGL video player, and math for quaternions, degree trigonometry, rounding, eigenvalue
 * sorting, an arc-ball and 2D/3D vectors. Objects are reached through pointers and fixed byte
 * offsets, so the layouts must agree across methods. A string keeps its length at byte 16 and its
 * capacity at byte 20. While the capacity is below 16 it uses an inline buffer at byte 0;
 * otherwise byte 0 holds a heap pointer. The video player is set up by InitVidPlayer and then
 * driven each frame by AdvanceVideo, which picks the frame, and DrawVideo, which grabs and draws
 * it; DestroyVidPlayer or CloseAvi releases it. Vector operations take the receiver first, write
 * into a caller-supplied result and return that result pointer.
 */
#pragma warning disable 1418
using System;

internal partial class Module1
{
    /// <summary>
    /// Releases the pair's string according to the string layout and then resets it to the empty
    /// inline state: capacity 15, length 0 at byte 16 and a zero first byte. The int half of the
    /// pair is untouched, and the pair's own block is not freed.
    /// </summary>
    internal static unsafe void DestroyElement(std.allocator_pair_string_int* _Alval, std.pair_string_int* _Pdest) {
        // Tidy closed string
        uint* _St = (uint*) ((byte*) _Pdest + 20);
        // A capacity of 16 or more means byte 0 holds a heap pointer to free; below that the
        // characters are inline and nothing is freed.
        if (16u <= *_St) {
            delete((void*) *(int*) _Pdest);
        }

        *_St = 15;
        *(int*) ((byte*) _Pdest + 16) = 0;

        // store a terminating null
        *(sbyte*) _Pdest = 0;
    }

    /// <summary>
    /// Returns the first allocator pointer unchanged; nothing is written through either argument.
    /// </summary>
    internal static unsafe std.allocator_map_string_int_node* CopyAllocator(std.allocator_map_string_int_node* a, std.allocator_pair_string_int* b) {
        return a;
    }

    /// <summary>
    /// Delegates to DestroyPair, viewing the pair as its value type.
    /// </summary>
    internal static unsafe void DestroyAt(std.allocator_pair_string_floats* _Alval, std.pair_string_floats* _Ptr) {
        DestroyPair((std.pair_string_floats_value*) _Ptr);
    }

    /// <summary>
    /// Same string release and reset as DestroyElement for string-int pairs.
    /// </summary>
    internal static unsafe void DestroyAt(std.allocator_pair_string_int* _Alval, std.pair_string_int* _Ptr) {
        uint* _St = (uint*) ((byte*) _Ptr + 20);
        if (16u <= *_St) {
            delete((void*) *(int*) _Ptr);
        }

        *_St = 15;
        *(int*) ((byte*) _Ptr + 16) = 0;
        *(sbyte*) _Ptr = 0;
    }

    /// <summary>
    /// Identity: returns the pointer it was given, so a move passes the same storage on.
    /// </summary>
    internal static unsafe std.pair_string_floats* MoveValue(std.pair_string_floats* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs the pair at _Pdest from _Src through ConstructPair. A null destination
    /// constructs nothing but still counts as success.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_pair_string_floats* _Alval, std.pair_string_floats* _Pdest, std.pair_string_floats* _Src) {
        std.pair_string_floats* _Idest = _Pdest;
        bool _Success = false;
        try
        {
            if (_Pdest != null)
            {
                ConstructPair(_Pdest, _Src);
            }

            _Success = true;
        }
        finally
        {
            // _Success stays false only when ConstructPair threw, so the two-pointer delete runs
            // only on that path, and the exception still propagates after finally.
            if (!_Success)
            {
                delete((void*) _Idest, (void*) _Pdest);
            }
        }
    }

    internal static unsafe std.pair_string_int* MoveValue(std.pair_string_int* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Forwards to the three-argument ConstructPair overload, which also receives the allocator.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_pair_string_int* _Alval, std.pair_string_int* _Pdest, std.pair_string_int* _Src) {
        ConstructPair(_Alval, _Pdest, _Src);
    }

    internal static unsafe void Destroy(std.pair_string_floats* _Ptr) {
        DestroyPair((std.pair_string_floats_value*) _Ptr);
    }

    /// <summary>
    /// Same string release and reset as DestroyElement.
    /// </summary>
    internal static unsafe void Destroy(std.pair_string_int* _Ptr) {
        uint* _St = (uint*) ((byte*) _Ptr + 20);
        if (16u <= *_St) {
            delete((void*) *(int*) _Ptr);
        }

        *_St = 15;
        *(int*) ((byte*) _Ptr + 16) = 0;
        *(sbyte*) _Ptr = 0;
    }

    /// <summary>
    /// Destroys the pair's contents first, then frees its block only when bit 0 of _Size is set.
    /// For example, _Size 1 destroys and frees, and _Size 0 destroys only. The pointer is returned
    /// either way.
    /// </summary>
    internal static unsafe void* Delete(std.pair_string_floats* _Ptr, uint _Size) {
        DestroyPair((std.pair_string_floats_value*) _Ptr);
        if ((_Size & 1u) != 0u) {
            delete((void*) _Ptr);
        }

        return ((void*) _Ptr);
    }

    /// <summary>
    /// Same string reset as DestroyElement. Bit 0 of _Size decides whether the object's own memory is also
    /// released.
    /// </summary>
    internal static unsafe void* Delete(std.pair_string_int* _Ptr, uint _Size) {
        uint* _St = (uint*) ((byte*) _Ptr + 20);
        if (16u <= *_St) {
            delete((void*) *(int*) _Ptr);
        }

        *_St = 15;
        *(int*) ((byte*) _Ptr + 16) = 0;
        *(sbyte*) _Ptr = 0;
        if ((_Size & 1u) != 0u) {
            delete((void*) _Ptr);
        }

        return ((void*) _Ptr);
    }

    internal static unsafe void Destruct(std.pair_string_floats* _Ptr) {
        DestroyPair((std.pair_string_floats_value*) _Ptr);
    }

    /// <summary>
    /// Same string release and reset as DestroyElement.
    /// </summary>
    internal static unsafe void Destruct(std.pair_string_int* _Ptr) {
        uint* _St = (uint*) ((byte*) _Ptr + 20);
        if (16u <= *_St) {
            delete((void*) *(int*) _Ptr);
        }

        *_St = 15;
        *(int*) ((byte*) _Ptr + 16) = 0;
        *(sbyte*) _Ptr = 0;
    }

    /// <summary>
    /// Treats std.ok with the same string layout: the heap buffer is freed at capacity 16 or more,
    /// then the object is reset to empty inline.
    /// </summary>
    internal static unsafe void Destruct(std.ok* _Ptr) {
        uint* _St = (uint*) ((byte*) _Ptr + 20);
        if (16u <= *_St) {
            delete((void*) *(int*) _Ptr);
        }

        *_St = 15;
        *(int*) ((byte*) _Ptr + 16) = 0;
        *(sbyte*) _Ptr = 0;
    }

    /// <summary>
    /// Same guarded construction as ConstructElement for string-float pairs: a null _Ptr skips
    /// construction, and the two-pointer delete runs only if ConstructPair throws.
    /// </summary>
    internal static unsafe void ConstructAt(std.allocator_pair_string_floats* _Alval, std.pair_string_floats* _Ptr, std.pair_string_floats* _Val) {
        std.pair_string_floats* _Iptr = _Ptr;
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                ConstructPair(_Ptr, _Val);
            }

            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete((void*) _Iptr, (void*) _Ptr);
            }
        }
    }

    /// <summary>
    /// A float vector's first int is the pointer to its first element, so the iterator is that
    /// pointer copied into _Result.
    /// </summary>
    internal static unsafe std.vector_float_iterator* Begin(std.vector_float* _This, std.vector_float_iterator* _Result) {
        *(int*) _Result = *(int*) _This;
        return (_Result);
    }

    /// <summary>
    /// The int at byte 4 is the one-past-last element pointer, so End equals Begin when the vector
    /// is empty.
    /// </summary>
    internal static unsafe std.vector_float_iterator* End(std.vector_float* _This, std.vector_float_iterator* _Result) {
        *(int*) _Result = *(int*) ((byte*) _This + 4);
        return (_Result);
    }

    /// <summary>
    /// Subtraction binds tighter than the shift, so the byte distance is divided by 4, the size of
    /// a float. Example: begin 1000 and end 1016 give 16 &gt;&gt; 2 = 4 elements.
    /// </summary>
    internal static unsafe uint Size(std.vector_float* _This) {
        // return length of sequence
        return ((uint) (*(int*) ((byte*) _This + 4) - *(int*) _This >> 2));
    }

    /// <summary>
    /// 1073741823 is 2^30 − 1, the largest count whose byte size still fits in 32 bits: 1073741823
    /// × 4 = 4294967292.
    /// </summary>
    internal static unsafe uint MaxSize(std.vector_float* _This) {
        return (1073741823u);
    }

    /// <summary>
    /// Passes a zero second argument to AllocateFloats; the allocator pointer itself is not read.
    /// </summary>
    internal static unsafe float* Allocate(std.allocator_float* _Al, uint _Count) {
        return (AllocateFloats(_Count, 0));
    }

    /// <summary>
    /// Same limit as the vector's MaxSize, so allocator and container agree on the largest request.
    /// </summary>
    internal static unsafe uint MaxSize(std.allocator_float* _Al) {
        return (1073741823u);
    }

    /// <summary>
    /// Identity conversion: the string pointer is already a plain pointer.
    /// </summary>
    internal static unsafe std.@string* Unfancy(std.@string* _Arg) {
        return _Arg;
    }

    internal static unsafe std.vector_float* ForwardArgument(std.vector_float* _Arg) {
        return _Arg;
    }

    internal static unsafe float* ForwardArgument(float* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// The vector's allocator sits at byte 12. It is handed to the allocator-taking overload
    /// together with the nonscalar tag.
    /// </summary>
    internal static unsafe float* UninitializedCopy(std.vector_float* _This, std.vector_float_iterator _First, std.vector_float_iterator _Last, float* _Ptr) {
        // copy [_First, _Last) to [_Ptr, ...), arbitrary iterators
        return (UninitializedCopy(_First, _Last, _Ptr, (std.allocator_float*) ((byte*) _This + 12), default(std._Nonscalar_ptr_iterator_tag)));
    }

    /// <summary>
    /// Supplies the nonscalar tag, the same one PointerCategory reports for float vector iterators.
    /// </summary>
    internal static unsafe float* UninitializedCopy(std.vector_float_iterator _First, std.vector_float_iterator _Last, float* _Dest, std.allocator_float* _Al) {
        // copy [_First, _Last) to [_Dest, ...) with allocator
        return (UninitializedCopy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag)));
    }

    /// <summary>
    /// Reports the nonscalar tag whatever the arguments are.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag PointerCategory(std.vector_float_iterator* _It, float** _Result) {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// The iterator holds a raw float pointer, so dereferencing returns it directly.
    /// </summary>
    internal static unsafe float* Dereference(std.vector_float_iterator* _This) {
        return (*(float**) _This);
    }

    /// <summary>
    /// Adds 4 bytes, one float, to the stored address and returns the same iterator for chaining.
    /// </summary>
    internal static unsafe std.vector_float_iterator* Increment(std.vector_float_iterator* _This) {
        *(int*) _This = *(int*) _This + 4;
        return (_This);
    }

    /// <summary>
    /// Copies one float into _Pdest with the same guard as the pair version: a null destination
    /// skips the copy, and the two-pointer delete runs only if the copy did not finish.
    /// </summary>
    internal static unsafe void ConstructElement(std.allocator_float* _Alval, float* _Pdest, float* _Src) {
        float* _Idest = _Pdest;
        bool _Success = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
            }

            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete((void*) _Idest, (void*) _Pdest);
            }
        }
    }

    /// <summary>
    /// Floats need no cleanup, so destroying one does nothing.
    /// </summary>
    internal static unsafe void DestroyElement(std.allocator_float* _Alval, float* _Pdest) {
    }

    /// <summary>
    /// Same guarded single-float copy as ConstructElement for floats.
    /// </summary>
    internal static unsafe void ConstructAt(std.allocator_float* _Alval, float* _Ptr, float* _Val) {
        float* _Iptr = _Ptr;
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }

            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete((void*) _Iptr, (void*) _Ptr);
            }
        }
    }

    internal static unsafe void DestroyAt(std.allocator_float* _Alval, float* _Ptr) {
    }

    internal static unsafe float* MoveValue(float* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Same guarded single-float copy, without an allocator argument.
    /// </summary>
    internal static unsafe void Construct(float* _Ptr, float* _Val) {
        float* _Iptr = _Ptr;
        bool _Success = false;
        try
        {
            if (_Ptr != null)
            {
                *_Ptr = *_Val;
            }

            _Success = true;
        }
        finally
        {
            if (!_Success)
            {
                delete((void*) _Iptr, (void*) _Ptr);
            }
        }
    }

    internal static unsafe void Destroy(float* _Ptr) {
    }

    /// <summary>
    /// Counts tokens as delimiter matches plus one. The text is the string at the start of the
    /// tokenizer and the delimiter is the string at byte 28; after each match the search offset
    /// moves forward by the value at byte 44. Example: with text "a,b,c", delimiter "," and 1 at
    /// byte 44, matches at 1 and 3 give 2, plus 1 makes 3. Text with no delimiter gives 1, and
    /// empty text gives 0.
    /// </summary>
    internal static unsafe int CountTokens(StringTokenizer* this_param) {
        // This is the text's length field; a zero length means there are no tokens.
        if (*(uint*) ((byte*) this_param + 16) > 0u) {
            uint off = 0;
            int token_count = 0;
            std.@string* _Dp_store = (std.@string*) ((byte*) this_param + 28);
            while (true) {
                uint delim_size = *(uint*) ((byte*) _Dp_store + 16);
                sbyte* delim_ptr;
                // The delimiter's characters are behind a heap pointer at capacity 16 or more, and
                // inline otherwise.
                if (16u <= *(uint*) ((byte*) _Dp_store + 20)) {
                    delim_ptr = *(sbyte**) _Dp_store;
                }
                else {
                    delim_ptr = (sbyte*) _Dp_store;
                }

                off = Find((std.@string*) this_param, delim_ptr, off, delim_size);

                // uint.MaxValue is the not-found result from Find and ends the scan.
                if (off == uint.MaxValue) {
                    break;
                }

                ++token_count;
                // The search resumes past the match, so the value at byte 44 must be positive for
                // the offset to advance.
                off = *(uint*) ((byte*) this_param + 44) + off;
            }

            // The piece after the last delimiter, or the whole text when nothing matched, is one
            // more token.
            ++token_count;

            return (token_count);
        }
        else {
            return (0);
        }
    }

    /// <summary>
    /// Reads the same text length that CountTokens checks first, so this is true exactly when
    /// CountTokens would return a nonzero count.
    /// </summary>
    internal static unsafe bool HasTokens(StringTokenizer* _This) {
        return (*(int*) ((byte*) _This + 16) != 0);
    }

    /// <summary>
    /// The length lives at byte 16; the capacity at byte 20 is not consulted.
    /// </summary>
    internal static unsafe uint StringLength(std.@string* this_param) {
        return (*(uint*) ((byte*) this_param + 16));
    }

    /// <summary>
    /// Resolves _Right to its character pointer (heap at capacity 16 or more, inline otherwise) and
    /// its length, then searches from _Off with the four-argument Find.
    /// </summary>
    internal static unsafe uint Find(std.@string* _This, std.@string* _Right, uint _Off) {
        sbyte* _Right_ptr;
        uint _Right_size = *(uint*) ((byte*) _Right + 16);
        if (16u <= *(uint*) ((byte*) _Right + 20)) {
            _Right_ptr = *(sbyte**) _Right;
        }
        else {
            _Right_ptr = (sbyte*) _Right;
        }

        return (Find(_This, _Right_ptr, _Off, _Right_size));
    }

    /// <summary>
    /// Resolves _Right the same way as Find does, then delegates to the four-argument ReverseFind.
    /// </summary>
    internal static unsafe uint ReverseFind(std.@string* _This, std.@string* _Right, uint _Off) {
        sbyte* _Right_ptr;
        uint _Right_size = *(uint*) ((byte*) _Right + 16);
        if (16u <= *(uint*) ((byte*) _Right + 20)) {
            _Right_ptr = *(sbyte**) _Right;
        }
        else {
            _Right_ptr = (sbyte*) _Right;
        }

        return (ReverseFind(_This, _Right_ptr, _Off, _Right_size));
    }

    /// <summary>
    /// Marks this string empty with its inline buffer before AssignString copies the substring. Copying into
    /// uninitialized fields could otherwise be read as a heap buffer.
    /// </summary>
    internal static unsafe std.@string* ConstructString(std.@string* _This, std.@string* _Right, uint _Roff, uint _Count, std.allocator_char* _Al) {
        *(int*) ((byte*) _This + 20) = 15;
        *(int*) ((byte*) _This + 16) = 0;
        *(sbyte*) _This = 0;

        AssignString(_This, _Right, _Roff, _Count);
        return (_This);
    }

    /// <summary>
    /// Compares the two single chars by value.
    /// </summary>
    internal static unsafe bool CharEquals(sbyte* _Left, sbyte* _Right) {
        return (*_Left == *_Right);
    }

    /// <summary>
    /// memchr scans exactly _Count bytes for the byte *_Ch and yields null when it is absent;
    /// embedded zero bytes do not stop the scan.
    /// </summary>
    internal static unsafe sbyte* FindChar(sbyte* _First, uint _Count, sbyte* _Ch) {
        return ((sbyte*) memchr((void*) _First, *_Ch, _Count));
    }

    /// <summary>
    /// Forwards to MoveAssignString and returns its result.
    /// </summary>
    internal static unsafe std.@string* AssignMovedString(std.@string* _This, std.@string* _Right) {
        return (MoveAssignString(_This, _Right));
    }

    /// <summary>
    /// Starts at frame 0, sets the flags at bytes 17 and 19 to 1, stores a memory device context
    /// compatible with the screen (null argument) at byte 308, and clears the pointer at byte 312.
    /// DrawVideo checks the byte-19 flag before drawing.
    /// </summary>
    internal static unsafe VidPlayer* InitVidPlayer(VidPlayer* _This, int x, int y) {
        *(int*) ((byte*) _This + 8) = 0;
        *(sbyte*) ((byte*) _This + 17) = 1;
        *(int*) ((byte*) _This + 308) = (int) CreateCompatibleDC((HDC__*) 0);
        *(sbyte*) ((byte*) _This + 19) = 1;
        *(int*) ((byte*) _This + 312) = 0;
        return (_This);
    }

    /// <summary>
    /// Same field setup as the two-coordinate overload.
    /// </summary>
    internal static unsafe VidPlayer* InitVidPlayer(VidPlayer* _This) {
        *(int*) ((byte*) _This + 8) = 0;
        *(sbyte*) ((byte*) _This + 17) = 1;
        *(int*) ((byte*) _This + 308) = (int) CreateCompatibleDC((HDC__*) 0);
        *(sbyte*) ((byte*) _This + 19) = 1;
        *(int*) ((byte*) _This + 312) = 0;
        return (_This);
    }

    /// <summary>
    /// Has an empty body; calling it changes no state.
    /// </summary>
    internal static unsafe void dyx(VidPlayer* _This, void* buffer) {
    }

    /// <summary>
    /// Fetches the decoded frame from the frame object at byte 232, locates its pixel bits, draws
    /// them into the memory context and uploads the buffer at byte 312 to the bound texture.
    /// </summary>
    internal static unsafe void GrabFrame(VidPlayer* _This, int frame) {
        tagBITMAPINFOHEADER* lpbi = (tagBITMAPINFOHEADER*) AVIStreamGetFrame((IGetFrame*) *(int*) ((byte*) _This + 232), frame);
        // BITMAPINFOHEADER keeps biSize at byte 0 and biClrUsed at byte 32, and the pixel bits
        // follow the header and a colour table of 4 bytes per entry. Example: biSize 40 and
        // biClrUsed 0 put the bits 40 bytes past lpbi.
        tagBITMAPINFOHEADER* next_frame = (tagBITMAPINFOHEADER*) ((byte*) lpbi + (*(int*) ((byte*) lpbi + 32) * 4 + *(int*) lpbi));
        *(int*) ((byte*) _This + 288) = (int) next_frame;

        // Stretches the source rectangle, whose width and height are at bytes 280 and 284, from
        // (0,0) onto a 2048×2048 area of the context at byte 308, using the DrawDib handle at byte
        // 300.
        DrawDibDraw((void*) *(int*) ((byte*) _This + 300), (HDC__*) *(int*) ((byte*) _This + 308), 0, 0, 2048, 2048, lpbi, (void*) next_frame, 0, 0, *(int*) ((byte*) _This + 280), *(int*) ((byte*) _This + 284), 0u);
        // Uploads the DIB pixels (pointer at offset 312) into the bound 2D texture as unsigned
        // bytes in the DIB's blue-green-red order. The size must match the 2048x2048 drawn above.
        glTexSubImage2D(3553u, 0, 0, 0, 2048, 2048, 32992u, 5121u, (void*) *(int*) ((byte*) _This + 312));
    }

    /// <summary>
    /// Releases resources in order: the GDI object at byte 304, the DrawDib handle, the frame
    /// getter before the stream it reads from, and finally AVIFileExit.
    /// </summary>
    internal static unsafe void DestroyVidPlayer(VidPlayer* _This) {
        DeleteObject((void*) *(int*) ((byte*) _This + 304));
        DrawDibClose((void*) *(int*) ((byte*) _This + 300));
        AVIStreamGetFrameClose((IGetFrame*) *(int*) ((byte*) _This + 232));
        AVIStreamRelease((IAVIStream*) *(int*) ((byte*) _This + 228));
        AVIFileExit();
    }

    /// <summary>
    /// Same release sequence as DestroyVidPlayer; frames can no longer be grabbed afterwards.
    /// </summary>
    internal static unsafe void CloseAvi(VidPlayer* _This) {
        DeleteObject((void*) *(int*) ((byte*) _This + 304));
        DrawDibClose((void*) *(int*) ((byte*) _This + 300));
        AVIStreamGetFrameClose((IGetFrame*) *(int*) ((byte*) _This + 232));
        AVIStreamRelease((IAVIStream*) *(int*) ((byte*) _This + 228));
        AVIFileExit();
    }

    /// <summary>
    /// Accumulates elapsed milliseconds, adds milliseconds/60 to the float at byte 0, and picks the
    /// frame by dividing by the per-frame duration at byte 292. It wraps to frame 0 at the frame
    /// count in byte 276. Example: with 40 at byte 292, elapsed 1190 plus 20 becomes 1210, giving
    /// frame 30; with 30 frames this wraps, elapsed resets to 0 and the 10 leftover ms are dropped.
    /// </summary>
    internal static unsafe void AdvanceVideo(VidPlayer* _This, uint milliseconds) {
        float* t = (float*) _This;
        int* elapsedtime = (int*) ((byte*) _This + 4);
        int* current_frame = (int*) ((byte*) _This + 8);
        *t = (float) ((float) milliseconds / 60.0 + *t);
        *elapsedtime = *elapsedtime + (int) milliseconds;
        // Integer division, so the frame changes only after a whole duration has passed; a zero at
        // byte 292 throws DivideByZeroException.
        int frame = *elapsedtime / *(int*) ((byte*) _This + 292);
        *current_frame = frame;
        if (frame >= *(int*) ((byte*) _This + 276)) {
            *current_frame = 0;
            *elapsedtime = 0;
        }
    }

    /// <summary>
    /// Grabs the frame chosen by AdvanceVideo, then draws it as a 768×576 textured rectangle
    /// centred on the origin. Capability 2929 is switched off around the draw and back on
    /// afterwards.
    /// </summary>
    internal static unsafe void DrawVideo(VidPlayer* _This) {
        GrabFrame(_This, *(int*) ((byte*) _This + 8));
        glDisable(2929u);

        // The byte-19 flag set by InitVidPlayer gates only the quad; the frame is still grabbed
        // and uploaded when the flag is zero.
        if (*(byte*) ((byte*) _This + 19) != 0) {
            glBegin(7u);
            // The corners run counter-clockwise from the top right, and the texture coordinates
            // cover the whole texture once.
            glTexCoord2f(1.0f, 1.0f); glVertex2f(384.0f, 288.0f);
            glTexCoord2f(0.0f, 1.0f); glVertex2f(-384.0f, 288.0f);
            glTexCoord2f(0.0f, 0.0f); glVertex2f(-384.0f, -288.0f);
            glTexCoord2f(1.0f, 0.0f); glVertex2f(384.0f, -288.0f);
            glEnd();
        }

        glEnable(2929u);
    }

    /// <summary>
    /// Forwards to the wide-character MessageBoxW, so lpText and lpCaption must be UTF-16 strings.
    /// </summary>
    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType) {
        return (MessageBoxW(hWnd, lpText, lpCaption, uType));
    }

    /// <summary>
    /// Computes the sign of the 2D cross product (b − a) × (c − a) in expanded form, so a
    /// non-negative result means c is left of a→b or on that line. Example: a=(0,0), b=(1,0),
    /// c=(0,1) gives 1 (true), and c=(0,−1) gives −1 (false). Collinear points return true.
    /// </summary>
    internal static bool IsCounterClockwise(float ax, float ay, float bx, float by, float cx, float cy) {
        return (((double) bx - cx) * -ay + ((double) by - cy) * ax + ((double) bx * cy - (double) by * cx) >= 0.0);
    }

    /// <summary>
    /// Builds a quaternion in x, y, z, w order in result[0..3] from an axis and an angle in
    /// radians; the axis must be unit length for the quaternion to be unit. Example: angle π about
    /// (0,0,1) gives approximately (0,0,1,0).
    /// </summary>
    internal static unsafe void AxisAngleToQuaternion(float x, float y, float z, float angle, float* result) {
        float half = angle * 0.5f;
        float sa = (float) Math.Sin(half);
        result[3] = (float) Math.Cos(half);
        result[0] = (float) (sa * (double) x);
        result[1] = (float) (sa * (double) y);
        result[2] = (float) (sa * (double) z);
    }

    /// <summary>
    /// Fills a 4×4 rotation matrix in OpenGL column-major order, so pMatrix[1] is row 1 of column
    /// 0; the translation entries are zero and [15] is 1. Example: the identity quaternion
    /// (0,0,0,1) gives the identity matrix. A null pMatrix writes nothing.
    /// </summary>
    internal static unsafe void QuaternionToGLMatrix(float* pMatrix, float m_x, float m_y, float m_z, float m_w) {  // quaternion to matrix, fills a float[16]
        if (pMatrix != null) {
            // The doubled components and their products are precomputed so each matrix entry is a
            // single sum or difference.
            double fTx = m_x * 2.0;

            double fTy = m_y * 2.0;

            double fTz = m_z * 2.0;

            double fTwx = fTx * m_w;

            double fTwy = fTy * m_w;

            double fTwz = fTz * m_w;

            double fTxx = fTx * m_x;

            double fTxy = fTy * m_x;

            double fTxz = fTz * m_x;

            double fTyy = fTy * m_y;

            double fTyz = fTz * m_y;

            double fTzz = fTz * m_z;

            pMatrix[0] = (float) (1.0 - (fTyy + fTzz));

            pMatrix[1] = (float) (fTxy + fTwz);

            pMatrix[2] = (float) (fTxz - fTwy);

            pMatrix[3] = 0.0f;

            pMatrix[4] = (float) (fTxy - fTwz);

            pMatrix[5] = (float) (1.0 - (fTxx + fTzz));

            pMatrix[6] = (float) (fTyz + fTwx);

            pMatrix[7] = 0.0f;

            pMatrix[8] = (float) (fTxz + fTwy);

            pMatrix[9] = (float) (fTyz - fTwx);

            pMatrix[10] = (float) (1.0 - (fTxx + fTyy));

            pMatrix[11] = 0.0f;

            pMatrix[12] = 0.0f;

            pMatrix[13] = 0.0f;

            pMatrix[14] = 0.0f;

            pMatrix[15] = 1.0f;
        }
    }

    /// <summary>
    /// Multiplying by about 57.29578 (180/π) converts radians to degrees. The result is the angle
    /// of the point (x, z) from the +x axis, in (−180, 180].
    /// </summary>
    internal static unsafe float Atan2Degrees(float* z, float* x) {
        return ((float) ((float) Math.Atan2(*z, *x) * 57.295780181884766));
    }

    /// <summary>
    /// The result lies in [0, 180]; inputs outside [−1, 1] give NaN.
    /// </summary>
    internal static unsafe float AcosDegrees(float* _Left) {
        return ((float) ((float) Math.Acos(*_Left) * 57.295780181884766));
    }

    /// <summary>
    /// Dividing by about 57.29578 converts degrees to radians before Math.Cos. Example: 60 gives
    /// about 1.0472 rad, so the cosine is about 0.5.
    /// </summary>
    internal static unsafe float CosDegrees(float* _Arg) {
        return ((float) Math.Cos((float) (*_Arg / 57.295780181884766)));
    }

    /// <summary>
    /// The result lies in [−90, 90]; inputs outside [−1, 1] give NaN.
    /// </summary>
    internal static unsafe float AsinDegrees(float* _Left) {
        return ((float) ((float) Math.Asin(*_Left) * 57.295780181884766));
    }

    /// <summary>
    /// Example: 30 degrees gives about 0.5236 rad, so the sine is about 0.5.
    /// </summary>
    internal static unsafe float SinDegrees(float* _Arg) {
        return ((float) Math.Sin((float) (*_Arg / 57.295780181884766)));
    }

    /// <summary>
    /// The result lies strictly between −90 and 90.
    /// </summary>
    internal static unsafe float AtanDegrees(float* _Left) {
        return ((float) ((float) Math.Atan(*_Left) * 57.295780181884766));
    }

    /// <summary>
    /// Example: 45 gives about 1. At 90 the result is very large but not infinite, because π/2 is
    /// not exactly representable.
    /// </summary>
    internal static unsafe float TanDegrees(float* _Arg) {
        return ((float) Math.Tan((float) (*_Arg / 57.295780181884766)));
    }

    /// <summary>
    /// Picks an integer in the scaled range and scales it back down. Example: min 1.5, max 2.5 and
    /// 1 place give scale 10 and bounds 15..25, so rand() % 11 + 15 lies in 15..25 and the result
    /// in 1.5..2.5.
    /// </summary>
    internal static unsafe float RandomBetween(float* minvalue, float* maxvalue, int* decimalplaces) {
        float scale = (float) Math.Pow(10.0, (float) *decimalplaces);
        // The (int) cast truncates toward zero, so with 1 place a bound of 1.59 becomes 15.
        int intMin = (int) (*minvalue * (double) scale);
        int intMax = (int) (*maxvalue * (double) scale);
        // Requires intMax ≥ intMin. Equal bounds give a modulus of 1 and always return the
        // minimum.
        float range = (float) ((float) (rand() % (intMax - intMin + 1) + intMin) / (double) (float) Math.Pow(10.0, (float) *decimalplaces));
        return (range);
    }

    /// <summary>
    /// Rounds halves away from zero by working on the magnitude of negatives: 2.5 → 3, −2.5 → −3,
    /// −2.4 → −2.
    /// </summary>
    internal static unsafe int Round(float* v) {  // round to nearest integer
        if (*v < 0f) {
            float magnitude = -*v;
            int whole = (int) magnitude;
            if ((double) magnitude - (float) whole >= 0.5) {
                return (-1 - whole);
            }

            return (-whole);
        }

        int a = (int) *v;
        if ((double) *v - (float) a >= 0.5) {
            return (a + 1);
        }

        return (a);
    }

    /// <summary>
    /// Computes in double through Math and narrows the result to float; powf and pow behave
    /// identically.
    /// </summary>
    internal static float powf(float _X, float _Y)
    {
        return (float) Math.Pow(_X, _Y);
    }

    internal static float pow(float _X, float _Y)
    {
        return (float) Math.Pow(_X, _Y);
    }

    /// <summary>
    /// Same double computation and float narrowing as tanf; both names behave identically.
    /// </summary>
    internal static float tanf(float _X)
    {
        return (float) Math.Tan(_X);
    }

    internal static float tan(float _X)
    {
        return (float) Math.Tan(_X);
    }

    /// <summary>
    /// atanf and atan are identical double-precision computations narrowed to float.
    /// </summary>
    internal static float atanf(float _X)
    {
        return (float) Math.Atan(_X);
    }

    internal static float atan(float _X)
    {
        return (float) Math.Atan(_X);
    }

    /// <summary>
    /// atan2f and atan2 both take y first and return radians in (−π, π].
    /// </summary>
    internal static float atan2f(float _Y, float _X)
    {
        return (float) Math.Atan2(_Y, _X);
    }

    internal static float atan2(float _Y, float _X)
    {
        return (float) Math.Atan2(_Y, _X);
    }

    /// <summary>
    /// Uses 1-based indexing, so d[1..n] holds the values (d[0] is ignored) and v is (n+1)×(n+1)
    /// row-major with rows and columns 1..n. Each pass moves the largest remaining value into d[i],
    /// with ties going to the later index. Example: n=3 and d[1..3]={2,5,3} become {5,2,3} and then
    /// {5,3,2}.
    /// </summary>
    internal static unsafe void SortEigenDescending(double* d, double* v, int n) {  // sort values descending and swap the matching columns of v
        for (int i = 1; i < n; ++i) {
            int _Maxval1 = i;
            double _Maxval = d[i];
            for (int j = i + 1; j <= n; ++j) {
                if (d[j] >= _Maxval) {
                    _Maxval1 = j;
                    _Maxval = d[j];
                }
            }

            // interchange max and first
            if (_Maxval1 != i) {
                d[_Maxval1] = d[i];
                d[i] = _Maxval;
                // v + (n+1) + col is row 1 of that column, and each step of n+1 moves down one
                // row, so n steps swap the whole column.
                double* _Mid1 = v + _Maxval1 + n + 1;
                double* _Mid2 = v + i + n + 1;
                for (int _Count = n; _Count > 0; --_Count) {
                    double _Tmp = *_Mid2;
                    *_Mid2 = *_Mid1;
                    *_Mid1 = _Tmp;
                    _Mid2 += n + 1;
                    _Mid1 += n + 1;
                }
            }
        }
    }

    /// <summary>
    /// Clears floats 0–5, then stores 1/((width−1)/2) and 1/((height−1)/2) at floats 6 and 7.
    /// Example: width 640 gives 1/319.5 ≈ 0.00313. A width or height of 1 divides by zero in double
    /// and yields infinity without an exception.
    /// </summary>
    internal static unsafe ArcBall_t* ArcBallInit(ArcBall_t* _This, float NewWidth, float NewHeight) {
        float* p = (float*) _This;
        p[5] = 0.0f;
        p[4] = 0.0f;
        p[3] = 0.0f;
        p[2] = 0.0f;
        p[1] = 0.0f;
        p[0] = 0.0f;
        p[6] = (float) (1.0 / ((NewWidth - 1.0) * 0.5));
        p[7] = (float) (1.0 / ((NewHeight - 1.0) * 0.5));
        return (_This);
    }

    /// <summary>
    /// Passes the object itself, viewed as a three-float tuple over floats 0–2, as the third
    /// argument of ArcBallMapToSphere.
    /// </summary>
    internal static unsafe void ArcBallClick(ArcBall_t* _This, Tuple2f_t* _New_Pt) {
        ArcBallMapToSphere(_This, _New_Pt, (Tuple3f_t*) _This);
    }

    /// <summary>
    /// Dot product over the first three floats, summed in double and narrowed to float.
    /// </summary>
    internal static unsafe float Vector3fDot(Tuple3f_t* _NewObj, Tuple3f_t* _v1) {
        float* a = (float*) _NewObj;
        float* b = (float*) _v1;
        return ((float) ((double) a[1] * b[1] + (double) a[0] * b[0] + (double) a[2] * b[2]));
    }

    /// <summary>
    /// Returns the sum of squares without a square root, which is enough for comparing lengths.
    /// </summary>
    internal static unsafe float Vector3fLengthSquared(Tuple3f_t* _NewObj) {
        float* p = (float*) _NewObj;
        double _Dw = p[1];
        double _Dy = p[0];
        double _Dz = p[2];
        return ((float) (_Dy * _Dy + _Dw * _Dw + _Dz * _Dz));
    }

    /// <summary>
    /// The sum is narrowed to float before the square root, so it matches the float value from
    /// Vector3fLengthSquared.
    /// </summary>
    internal static unsafe float Vector3fLength(Tuple3f_t* _NewObj) {
        float* p = (float*) _NewObj;
        double _Dw = p[1];
        double _Dy = p[0];
        double _Dz = p[2];
        return ((float) Math.Sqrt((float) (_Dy * _Dy + _Dw * _Dw + _Dz * _Dz)));
    }

    /// <summary>
    /// Recomputes the same scale factors as ArcBallInit but leaves floats 0–5 alone, so a resize
    /// keeps the stored vectors.
    /// </summary>
    internal static unsafe void ArcBallSetBounds(ArcBall_t* _This, float NewWidth, float NewHeight) {
        float* p = (float*) _This;
        p[6] = (float) (1.0 / ((NewWidth - 1.0) * 0.5));
        p[7] = (float) (1.0 / ((NewHeight - 1.0) * 0.5));
    }

    internal static unsafe Vector2d* Vector2dInit(Vector2d* _This) {  // constructor
        float* p = (float*) _This;
        p[0] = 0.0f;
        p[1] = 0.0f;
        return (_This);
    }

    /// <summary>
    /// input must point at two readable floats.
    /// </summary>
    internal static unsafe Vector2d* Vector2dInit(Vector2d* _This, float* input) {
        float* p = (float*) _This;
        p[0] = input[0];
        p[1] = input[1];
        return (_This);
    }

    internal static unsafe Vector2d* Vector2dInit(Vector2d* _This, float newX, float newY) {
        float* p = (float*) _This;
        p[0] = newX;
        p[1] = newY;
        return (_This);
    }

    /// <summary>
    /// Writes _This × scale into pvec; pvec may be _This, because each component is read before its
    /// own slot is written.
    /// </summary>
    internal static unsafe Vector2d* Vector2dScale(Vector2d* _This, Vector2d* pvec, float scale) {
        float* p = (float*) _This;
        float* r = (float*) pvec;
        r[0] = (float) ((double) p[0] * scale);
        r[1] = (float) ((double) p[1] * scale);
        return (pvec);
    }

    /// <summary>
    /// Component-wise _This + _Val into pvec.
    /// </summary>
    internal static unsafe Vector2d* Vector2dAdd(Vector2d* _This, Vector2d* pvec, Vector2d* _Val) {
        float* p = (float*) _This;
        float* r = (float*) pvec;
        float* q = (float*) _Val;
        r[0] = (float) ((double) q[0] + p[0]);
        r[1] = (float) ((double) q[1] + p[1]);
        return (pvec);
    }

    /// <summary>
    /// Component-wise _This − _Val into pvec.
    /// </summary>
    internal static unsafe Vector2d* Vector2dSubtract(Vector2d* _This, Vector2d* pvec, Vector2d* _Val) {
        float* p = (float*) _This;
        float* r = (float*) pvec;
        float* q = (float*) _Val;
        r[0] = (float) ((double) p[0] - q[0]);
        r[1] = (float) ((double) p[1] - q[1]);
        return (pvec);
    }

    /// <summary>
    /// A zero-length vector makes the divisor zero and the angle NaN.
    /// </summary>
    internal static unsafe float Vector2dAngle(Vector2d* first, Vector2d* second) {  // returns the angle (in radians, 0 ~ 2PI) from [first] to [second]
        float* f = (float*) first;
        float* s = (float*) second;
        double fy = f[1];
        double fx = f[0];
        float firstLength = (float) Math.Sqrt((float) (fx * fx + fy * fy));
        double sy = s[1];
        double sx = s[0];
        float secondLength = (float) Math.Sqrt((float) (sy * sy + sx * sx));
        float dot = (float) ((double) s[1] * f[1] + (double) f[0] * s[0]);
        // Acos alone yields only 0..π; the orientation test below extends the range to 0..2π.
        float angle = (float) Math.Acos((float) (dot / (double) (float) ((double) secondLength * firstLength)));
        // With a at the origin the test is the sign of f × s, and clockwise turns become 2π −
        // angle. Example: f=(1,0) and s=(0,−1) give π/2 from Acos and a cross product of −1, so
        // the result is 3π/2. Opposite vectors keep π.
        if (IsCounterClockwise(0.0f, 0.0f, f[0], f[1], s[0], s[1]) == false) {
            angle = (float) (6.283185307179586 - angle);
        }

        return (angle);
    }

    /// <summary>
    /// Computes r = d − 2(d·n)n; _This is not read, and the normal must be unit length for a true
    /// reflection. Example: d=(1,−1) and n=(0,1) give a doubled dot of −2, so r=(1,1).
    /// </summary>
    internal static unsafe Vector2d* Vector2dReflect(Vector2d* _This, Vector2d* pvec, Vector2d* V_incident, Vector2d* normal) {  // reflects [V_incident] about [normal]
        float* d = (float*) V_incident;
        float* nrm = (float*) normal;
        float* r = (float*) pvec;
        float dot_res = (float) ((double) d[0] * nrm[0] + (double) d[1] * nrm[1]) * 2f;
        r[0] = (float) (0.0 - (float) ((float) ((double) nrm[0] * dot_res) - (double) d[0]));
        r[1] = (float) (0.0 - (float) ((float) ((double) dot_res * nrm[1]) - (double) d[1]));
        return (pvec);
    }

    internal static unsafe float Vector2dDot(Vector2d* first, Vector2d* second) {  // returns the dot product between the [first] and [second] vectors
        float* f = (float*) first;
        float* s = (float*) second;
        return ((float) ((double) f[1] * s[1] + (double) f[0] * s[0]));
    }

    /// <summary>
    /// The sum is narrowed to float before the square root.
    /// </summary>
    internal static unsafe float Vector2dLength(Vector2d* _This) {
        float* p = (float*) _This;
        double y = p[1];
        double x = p[0];
        return ((float) Math.Sqrt((float) (x * x + y * y)));
    }

    /// <summary>
    /// Normalizes in place; a zero vector becomes NaN in both components (0/0).
    /// </summary>
    internal static unsafe void Vector2dNormalize(Vector2d* _This) {
        float* p = (float*) _This;
        double y = p[1];
        double x = p[0];
        float length = (float) Math.Sqrt((float) (x * x + y * y));
        p[0] = (float) ((double) p[0] / length);
        p[1] = (float) ((double) p[1] / length);
    }

    /// <summary>
    /// Exposes the raw float storage so x and y can be used directly as [0] and [1].
    /// </summary>
    internal static unsafe float* Vector2dValues(Vector2d* _This) {
        return ((float*) _This);
    }

    internal static unsafe Vector3d* Vector3dInit(Vector3d* _This) {  // constructor
        float* p = (float*) _This;
        p[0] = 0.0f;
        p[1] = 0.0f;
        p[2] = 0.0f;
        return (_This);
    }

    internal static unsafe Vector3d* Vector3dInit(Vector3d* _This, float newX, float newY, float newZ) {
        float* p = (float*) _This;
        p[0] = newX;
        p[1] = newY;
        p[2] = newZ;
        return (_This);
    }

    /// <summary>
    /// Delegates to Vector3dFromSpherical.
    /// </summary>
    internal static unsafe Vector3d* Vector3dInit(Vector3d* _This, SphericalCoords sph) {
        Vector3dFromSpherical(_This, sph);
        return (_This);
    }

    /// <summary>
    /// input must point at three readable floats.
    /// </summary>
    internal static unsafe Vector3d* Vector3dInit(Vector3d* _This, float* input) {
        float* p = (float*) _This;
        p[0] = input[0];
        p[1] = input[1];
        p[2] = input[2];
        return (_This);
    }

    /// <summary>
    /// pvec must not be _This or _Val, because r[0] is written before p[0] and q[0] are read again.
    /// Example: (1,0,0) × (0,1,0) = (0,0,1).
    /// </summary>
    internal static unsafe Vector3d* Vector3dMultiply(Vector3d* _This, Vector3d* pvec, Vector3d* _Val) {  // returns the cross product between the receiver vector and [_Val]
        float* p = (float*) _This;
        float* q = (float*) _Val;
        float* r = (float*) pvec;
        r[0] = (float) ((double) q[2] * p[1] - (double) q[1] * p[2]);
        r[1] = (float) ((double) p[2] * q[0] - (double) p[0] * q[2]);
        r[2] = (float) ((double) q[1] * p[0] - (double) q[0] * p[1]);
        return (pvec);
    }

    /// <summary>
    /// Aliasing pvec with _This is fine here, because each component is read just before its slot
    /// is written.
    /// </summary>
    internal static unsafe Vector3d* Vector3dMultiply(Vector3d* _This, Vector3d* pvec, float scale) {
        float* p = (float*) _This;
        float* r = (float*) pvec;
        r[0] = (float) ((double) p[0] * scale);
        r[1] = (float) ((double) p[1] * scale);
        r[2] = (float) ((double) p[2] * scale);
        return (pvec);
    }

    /// <summary>
    /// A scale of zero gives infinities, or NaN for zero components, rather than an exception.
    /// </summary>
    internal static unsafe Vector3d* Vector3dDivide(Vector3d* _This, Vector3d* pvec, float scale) {
        float* p = (float*) _This;
        float* r = (float*) pvec;
        r[0] = (float) ((double) p[0] / scale);
        r[1] = (float) ((double) p[1] / scale);
        r[2] = (float) ((double) p[2] / scale);
        return (pvec);
    }

    /// <summary>
    /// Component-wise _This − _Val into pvec.
    /// </summary>
    internal static unsafe Vector3d* Vector3dSubtract(Vector3d* _This, Vector3d* pvec, Vector3d* _Val) {  // return a vector between this vector and [_Val]
        float* p = (float*) _This;
        float* q = (float*) _Val;
        float* r = (float*) pvec;
        r[0] = (float) ((double) p[0] - q[0]);
        r[1] = (float) ((double) p[1] - q[1]);
        r[2] = (float) ((double) p[2] - q[2]);
        return (pvec);
    }

    internal static unsafe Vector3d* Vector3dAdd(Vector3d* _This, Vector3d* pvec, Vector3d* _Val) {
        float* p = (float*) _This;
        float* q = (float*) _Val;
        float* r = (float*) pvec;
        r[0] = (float) ((double) q[0] + p[0]);
        r[1] = (float) ((double) q[1] + p[1]);
        r[2] = (float) ((double) q[2] + p[2]);
        return (pvec);
    }

    /// <summary>
    /// Exact float comparison: a NaN component makes a vector unequal even to itself, while −0 and
    /// +0 compare equal.
    /// </summary>
    internal static unsafe bool Vector3dNotEquals(Vector3d* _This, Vector3d* _Val) {
        float* p = (float*) _This;
        float* q = (float*) _Val;
        if (p[0] == q[0] && p[1] == q[1] && p[2] == q[2]) {
            return (false);
        }

        return (true);
    }

    /// <summary>
    /// Always the opposite of Vector3dNotEquals for the same pair.
    /// </summary>
    internal static unsafe bool Vector3dIsEqual(Vector3d* _This, Vector3d* _Val) {
        float* p = (float*) _This;
        float* q = (float*) _Val;
        if (p[0] == q[0] && p[1] == q[1] && p[2] == q[2]) {
            return (true);
        }

        return (false);
    }

    /// <summary>
    /// Indices above 2 return 0, so an out-of-range index never reads past the third float.
    /// </summary>
    internal static unsafe float Vector3dComponent(Vector3d* _This, uint n) {
        float* p = (float*) _This;
        switch (n) {
            case 0:
                return (p[0]);
            case 1:
                return (p[1]);
            case 2:
                return (p[2]);
            default:
                // return 0 if bad code number
                return (0f);
        }
    }

    /// <summary>
    /// Writes the negation of _This into pvec; pvec may be _This, because all three components are
    /// saved before any write.
    /// </summary>
    internal static unsafe Vector3d* Vector3dSubtract(Vector3d* _This, Vector3d* pvec) {
        float* p = (float*) _This;
        float* r = (float*) pvec;
        float dx = -p[0];
        float dy = -p[1];
        float dz = -p[2];
        r[0] = dx;
        r[1] = dy;
        r[2] = dz;
        return (pvec);
    }
}
