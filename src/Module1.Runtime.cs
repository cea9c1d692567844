internal partial class Module1 {
    /// <summary>
    /// HRESULT compared against in ThrowComError to route out-of-memory failures to the memory
    /// exception instead of the OLE exception.
    /// </summary>
    private const int E_OUTOFMEMORY = -2147024882;
    /// <summary>
    /// Variant type tag written into a destination before VariantCopy, so VariantCopy sees a valid
    /// empty variant rather than uninitialized bytes that it would first try to clear.
    /// </summary>
    private const short VT_EMPTY = 0;
    /// <summary>
    /// Variant type tag written on a failed copy, with the failing HRESULT stored as the variant's
    /// error code at offset 8.
    /// </summary>
    private const short VT_ERROR = 10;

    internal static unsafe sbyte* strchr(sbyte* _Str, int _Ch) {
        return cgf(_Str, _Ch);
    }
    internal static unsafe sbyte* strrchr(sbyte* _Str, int _Ch) {
        return cgg(_Str, _Ch);
    }
    internal static unsafe uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments) {
        return FormatMessageA(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
    }
    internal static unsafe uint GetPrivateProfileString(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName) {
        return GetPrivateProfileStringA(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
    }
    internal static unsafe int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType) {
        return MessageBoxA(hWnd, lpText, lpCaption, uType);
    }
    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) {
        return SendMessageA(hWnd, Msg, wParam, lParam);
    }
    internal static unsafe std._Exception_ptr* AssignExceptionPtr(std._Exception_ptr* self, std._Exception_ptr* _Rhs) {
        __ExceptionPtrCopy((void*)self, (void*)_Rhs);
        return self;
    }
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N) {
        // Shifts the count left by one to turn a wide-char count into a byte count (5 chars become
        // 10 bytes); memmove tolerates overlapping ranges, and counts of 2^31 or more wrap to a
        // smaller byte count.
        return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    }
    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, uint _Count) {
        return (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
    }
    internal static unsafe void AssignWideChar(char* _Left, char* _Right) {
        *_Left = *_Right;
    }
    /// <summary>
    /// Zeroes both pointer words first, so self starts detached from any container before ayy is
    /// called with _Right.
    /// </summary>
    internal static unsafe std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* self, std._Iterator_base12* _Right) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        ayy(self, _Right);
        return self;
    }
    internal static unsafe void DestroyIteratorBase(std._Iterator_base12* self) {
    }
    internal static unsafe std.cw* AssignTraits(std.cw* self, std.cw* other) {
        return self;
    }
    internal static unsafe void DestroyRuntimeError(std.runtime_error* self) {
        bts((std.exception*)self);
    }
    internal static unsafe std.locale* CopyLocale(std.locale* self, std.locale* _Right) {
        // The first word of a locale is its implementation value; both locales end up holding the
        // same value, which is then passed to btl.
        int implementation = *(int*)_Right;
        *(int*)self = implementation;
        btl(implementation);
        return self;
    }
    internal static unsafe void DestroySystemError(std.system_error* self) {
        bts((std.exception*)self);
    }
    internal static unsafe void DestroyIosFailure(std.ios_base.failure* self) {
        bts((std.exception*)self);
    }
    internal static unsafe void sendMessageTo3DRF(ExchangeResponseStruct* pExchangeResponse, int statusUpdate) {
        sendMessageTo3DRFEx(pExchangeResponse, statusUpdate, 0);
    }
    /// <summary>
    /// Puts self into the empty inline state (capacity 7, size 0, terminator at offset 0) before
    /// azp runs, with offset 0 and the largest possible count.
    /// </summary>
    internal static unsafe std.di* CopyWideString(std.di* self, std.di* _Right) {
        *(int*)((nint)self + 20) = 7;
        *(int*)((nint)self + 16) = 0;
        *(short*)self = 0;
        azp(self, _Right, 0u, uint.MaxValue);
        return self;
    }
    /// <summary>
    /// A capacity of 8 or more means offset 0 holds a heap pointer; below that the characters sit
    /// inline, so there is nothing to free.
    /// </summary>
    internal static unsafe void TidyWideString(std.di* self) {
        if (8u <= (uint)(*(int*)((nint)self + 20))) {
            delete(*(void**)self);
        }
        *(int*)((nint)self + 20) = 7;
        *(int*)((nint)self + 16) = 0;
        *(short*)self = 0;
    }
    internal static unsafe std.ee* ConstructCharAllocator(std.ee* self, std.ee* other) {
        return self;
    }
    internal static unsafe uint WideStringSize(std.di* self) {
        return (uint)(*(int*)((nint)self + 16));
    }
    internal static unsafe std.em* ConstructWideStringVal(std.em* self, std.eg* _Al) {
        return self;
    }
    internal static unsafe void DestroyWideStringVal(std.em* self) {
    }
    internal static unsafe std.eg* AssignWideCharAllocator(std.eg* self, std.eg* other) {
        return self;
    }
    /// <summary>
    /// Stores the new size at offset 16, then writes a terminator at that index in whichever buffer
    /// is active; _Newsize must not exceed the capacity at offset 20.
    /// </summary>
    internal static unsafe void SetWideStringEnd(std.di* self, uint _Newsize) {
        *(int*)((nint)self + 16) = (int)_Newsize;
        char* text;
        if (8u <= (uint)(*(int*)((nint)self + 20))) {
            text = *(char**)self;
        } else {
            text = (char*)self;
        }
        // With _Newsize 3 in the inline buffer, this writes the zero char at byte offset 6 of
        // self.
        text[_Newsize] = '\0';
    }
    internal static unsafe void DeallocateWideChars(std.eg* self, char* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe uint WideStringMaxSize(std.di* self) {
        // One less than the allocator's limit in WideCharAllocatorMaxSize.
        return 2147483646u;
    }
    internal static unsafe char* AllocateWideChars(std.eg* self, uint _Count) {
        return bag(_Count, null);
    }
    internal static unsafe uint WideCharAllocatorMaxSize(std.eg* self) {
        return 2147483647u;
    }
    internal static void setIsDemo(int isDemo) {
    }
    /// <summary>
    /// Thin wrapper over _localtime64.
    /// </summary>
    internal static unsafe tm* LocalTime(long* _Time) {
        return _localtime64(_Time);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool validAppID(int appID) {
        // Casting to uint makes negative IDs wrap to huge values, so only 0 through 9 pass: -1
        // becomes 4294967295 and fails, 9 passes, 10 fails.
        return (uint)appID <= 9u;
    }
    internal static unsafe void freeProgVarMemory() {
        _free_locale(gUSANumeric);
    }
    internal static void cleanupLaunch() {
    }
    /// <summary>
    /// For E_OUTOFMEMORY, MFC's AfxThrowMemoryException throws, so that code never reaches the OLE
    /// exception; every other HRESULT is raised through AfxThrowOleException.
    /// </summary>
    internal static void ThrowComError(int hr) {
        if (hr == E_OUTOFMEMORY) {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }
    /// <summary>
    /// Copies the BSTR by its byte length, so embedded zero characters and odd byte counts survive
    /// the copy.
    /// </summary>
    internal static unsafe ATL.CComBSTR* CopyBstr(ATL.CComBSTR* self, ATL.CComBSTR* src) {
        char* source = *(char**)src;
        char* copy;
        if (source == null) {
            copy = null;
        } else {
            copy = SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
        }
        *(char**)self = copy;
        // A null source yields a null copy without error; only a non-null source whose copy came
        // back null counts as failure.
        if (source != null && copy == null) {
            ThrowComError(E_OUTOFMEMORY);
        }
        return self;
    }
    /// <summary>
    /// Returns a fresh BSTR owned by the caller, or null when self holds none; no exception is
    /// thrown if allocation fails.
    /// </summary>
    internal static unsafe char* CopyBstrValue(ATL.CComBSTR* self) {
        char* source = *(char**)self;
        if (source == null) {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBstrNull(ATL.CComBSTR* self) {
        return *(char**)self == null;
    }
    /// <summary>
    /// Throws on failure, after self has been marked VT_ERROR and given the failing HRESULT at
    /// offset 8.
    /// </summary>
    internal static unsafe ATL.CComVariant* CopyVariant(ATL.CComVariant* self, ATL.CComVariant* varSrc) {
        *(short*)self = VT_EMPTY;
        int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        if (hr < 0) {
            *(short*)self = VT_ERROR;
            *(int*)((nint)self + 8) = hr;
            ThrowComError(hr);
        }
        return self;
    }
    /// <summary>
    /// Unlike CopyVariant, this neither resets self first nor throws: self must already be a valid
    /// variant, and the HRESULT goes back to the caller.
    /// </summary>
    internal static unsafe int CopyVariantFrom(ATL.CComVariant* self, tagVARIANT* pSrc) {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }
    /// <summary>
    /// Like CopyVariantFrom but throws through ThrowComError; on failure self is first marked
    /// VT_ERROR with the HRESULT at offset 8.
    /// </summary>
    internal static unsafe void CopyVariantOrThrow(ATL.CComVariant* self, tagVARIANT* pSrc) {
        int hr = VariantCopy((tagVARIANT*)self, pSrc);
        if (hr < 0) {
            *(short*)self = VT_ERROR;
            *(int*)((nint)self + 8) = hr;
            ThrowComError(hr);
        }
    }
    internal static unsafe ATL.CFileTimeSpan* CopyFileTimeSpan(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span) {
        *(long*)self = *(long*)span;
        return self;
    }
    internal static int _AfxInitManaged() {
        return 0;
    }
    internal static unsafe CObject* ConstructObject(CObject* self) {
        return self;
    }
    internal static unsafe void DestroyObject(CObject* self) {
    }
    internal static unsafe void SerializeObject(CObject* self, CArchive* ar) {
    }
    internal static unsafe void AssertValidObject(CObject* self) {
    }
    internal static unsafe void DumpObject(CObject* self, CDumpContext* dc) {
    }
    internal static unsafe CArchive* CopyArchive(CArchive* self, CArchive* arSrc) {
        // Only the member at offset 20 is touched, through btv; nothing is copied from arSrc.
        btv((ATL.il*)((nint)self + 20));
        return self;
    }
    internal static unsafe CDumpContext* CopyDumpContext(CDumpContext* self, CDumpContext* dcSrc) {
        return self;
    }
    internal static unsafe void* GetInternetHandle(CInternetSession* self) {
        return *(void**)((nint)self + 8);
    }
    internal static unsafe uint GetUpdateInfoValue(ProgUpdateInfo* self) {
        // Offsets 184 and 196 lie inside the 200-byte block that checkForUpdate allocates for
        // ProgUpdateInfo.
        return (uint)(*(int*)((nint)self + 184));
    }
    internal static unsafe int GetUpdateInfoFlag(ProgUpdateInfo* self) {
        return *(int*)((nint)self + 196);
    }
    /// <summary>
    /// Allocates a 200-byte ProgUpdateInfo, constructs it with bcl, publishes it in pProgUpdate,
    /// runs bco and bcp on it, then destroys it with bct and frees it within the same call.
    /// </summary>
    internal static unsafe void checkForUpdate(int programId, VersionInfo versionInfo, uint keyId, int installType) {
        ProgUpdateInfo* updateInfo = null;
        ProgUpdateInfo* memory = (ProgUpdateInfo*)@new(200u);
        // The flag stays false only if bcl throws; the finally block then frees the raw memory, so
        // a failed construction does not leak it.
        bool constructed = false;
        try {
            // If the allocation returned null, updateInfo stays null, pProgUpdate is set to null,
            // and the update steps are skipped.
            if (memory != null) {
                updateInfo = bcl(memory);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)memory);
            }
        }
        pProgUpdate = updateInfo;
        if (updateInfo != null) {
            bco(updateInfo, programId, versionInfo, keyId, installType);
            bcp(pProgUpdate);
        }
        // pProgUpdate is read again here rather than reusing updateInfo, so teardown applies to
        // whatever that field holds after bco and bcp.
        ProgUpdateInfo* current = pProgUpdate;
        if (current != null) {
            bct(current);
            delete((void*)current);
        }
    }
    /// <summary>
    /// Bit 0 of flags selects between destroy-only and destroy-and-free; with flags 0 the memory
    /// stays allocated, with flags 1 it is freed after bct.
    /// </summary>
    internal static unsafe void* DeleteUpdateInfo(ProgUpdateInfo* self, uint flags) {
        bct(self);
        if ((flags & 1u) != 0u) {
            delete((void*)self);
        }
        return (void*)self;
    }
    /// <summary>
    /// The version, key ID and install type are gathered before checkForUpdate runs; the result is
    /// always 1, whatever happens during the check.
    /// </summary>
    internal static int doCheckForUpdate() {
        int appId = getApplicationId();
        int installType;
        uint keyId;
        VersionInfo versionInfo = getProgramVersionInfo();
        keyId = SPL_getKeyId(appId);
        installType = getInstallType();
        checkForUpdate(appId, versionInfo, keyId, installType);
        return 1;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringNotEquals(ATL.il* str1, sbyte* psz2) {
        // True when buf returns any nonzero value.
        return buf(str1, psz2) != 0;
    }
    internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count) {
        return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
    }
    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }
    /// <summary>
    /// Starts self as an empty inline string (capacity 15, size 0, zero byte) before bdn copies
    /// _Right with offset 0 and the largest count.
    /// </summary>
    internal static unsafe std.basic_string* ConstructString(std.basic_string* self, std.basic_string* _Right) {
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = 0;
        *(sbyte*)self = 0;
        bdn(self, _Right, 0u, uint.MaxValue);
        return self;
    }
    internal static unsafe void TidyString(std.basic_string* self) {
        // Capacity 16 or more means offset 0 holds a heap pointer to free; 15 or less means the
        // chars are inline in the first 16 bytes.
        if (16u <= (uint)(*(int*)((nint)self + 20))) {
            delete(*(void**)self);
        }
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = 0;
        *(sbyte*)self = 0;
    }
    internal static unsafe uint StringSize(std.basic_string* self) {
        return (uint)(*(int*)((nint)self + 16));
    }
    internal static unsafe msclr.interop.details.np* ConstructCharBuffer(msclr.interop.details.np* self, uint _size) {
        *(sbyte**)self = buo(_size);
        return self;
    }
    internal static unsafe void DestroyCharBuffer(msclr.interop.details.np* self) {
        btm(*(sbyte**)self);
    }
    internal static unsafe sbyte* GetCharBuffer(msclr.interop.details.np* self) {
        return *(sbyte**)self;
    }
    /// <summary>
    /// Hands the buffer to the caller and nulls the field, so DestroyCharBuffer later passes null
    /// to btm instead of this buffer.
    /// </summary>
    internal static unsafe sbyte* ReleaseCharBuffer(msclr.interop.details.np* self) {
        sbyte* buffer = *(sbyte**)self;
        *(sbyte**)self = null;
        return buffer;
    }
    internal static unsafe std.ej* ConstructStringVal(std.ej* self, std.ee* _Al) {
        return self;
    }
    internal static unsafe void DestroyStringVal(std.ej* self) {
    }
    internal static unsafe void DeallocateChars(std.ee* self, sbyte* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe uint StringMaxSize(std.basic_string* self) {
        // One less than CharAllocatorMaxSize's uint.MaxValue.
        return 4294967294u;
    }
    internal static unsafe uint CharAllocatorMaxSize(std.ee* self) {
        return uint.MaxValue;
    }
    /// <summary>
    /// Stores n plus 16 at offset 4 and returns it; with n = 100 both hold 116. Values of n above
    /// uint.MaxValue - 16 wrap around to a small total.
    /// </summary>
    internal static unsafe uint SetCopyDataSize(InterProcess.CopyData* self, uint n) {
        uint totalSize = n + 16u;
        *(int*)((nint)self + 4) = (int)totalSize;
        return totalSize;
    }
    internal static unsafe std.op* AssignOpAllocator(std.op* self, std.op* other) {
        return self;
    }
    internal static unsafe AppProject* GetCurrentProject(AppMain* self) {
        // An index of -1 means no current project and yields null; any other value is looked up
        // through buq.
        int index = *(int*)((nint)self + 36);
        if (index == -1) {
            return null;
        }
        return buq(self, index);
    }
    /// <summary>
    /// Compares as unsigned bytes, so 0xE9 sorts after 'a' (0x61) and gives 1 there; a zero count
    /// returns 0 without reading either buffer.
    /// </summary>
    internal static unsafe int CompareChars(sbyte* _First1, sbyte* _First2, uint _Count) {
        byte* left = (byte*)_First1;
        byte* right = (byte*)_First2;
        for (uint i = 0u; i < _Count; i++) {
            if (left[i] < right[i]) {
                return -1;
            }
            if (left[i] > right[i]) {
                return 1;
            }
        }
        return 0;
    }
    internal static unsafe int GetControllerCount(AppConnControllerGroupBase* self) {
        // Offset 44 holds a begin pointer and offset 48 an end pointer; in C# subtraction binds
        // tighter than >>, so this is (end - begin) / 4. Begin 1000 and end 1012 give 3.
        return *(int*)((nint)self + 44 + 4) - *(int*)((nint)self + 44) >> 2;
    }
    internal static unsafe int GetSortedItemValue(MelneRel.Data.SortedItem* self) {
        return *(int*)((nint)self + 28);
    }
    /// <summary>
    /// Bit 0 of flags selects freeing self after its string is emptied; without it, self is only
    /// cleaned up.
    /// </summary>
    internal static unsafe void* DeleteSortedItem(MelneRel.Data.SortedItem* self, uint flags) {
        int* capacity = (int*)((nint)self + 20);
        if (16u <= (uint)(*capacity)) {
            delete(*(void**)self);
        }
        *capacity = 15;
        *(int*)((nint)self + 16) = 0;
        *(sbyte*)self = 0;
        if ((flags & 1u) != 0u) {
            delete((void*)self);
        }
        return (void*)self;
    }
    internal static unsafe void DestroySortedItem(MelneRel.Data.SortedItem* self) {
        int* capacity = (int*)((nint)self + 20);
        if (16u <= (uint)(*capacity)) {
            delete(*(void**)self);
        }
        *capacity = 15;
        *(int*)((nint)self + 16) = 0;
        *(sbyte*)self = 0;
    }
    /// <summary>
    /// Empty inline state: capacity 15, size 0, zero first byte; every string constructor here sets
    /// these three fields before any content is added.
    /// </summary>
    internal static unsafe std.basic_string* ConstructString(std.basic_string* self) {
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = 0;
        *(sbyte*)self = 0;
        return self;
    }
    internal static unsafe std.basic_string* AssignString(std.basic_string* self, std.basic_string* _Right) {
        return bdn(self, _Right, 0u, uint.MaxValue);
    }
    /// <summary>
    /// Takes _Right's chars from the heap pointer or the inline buffer depending on capacity, then
    /// lets beu compare all of self against them; the sign of the result orders self relative to
    /// _Right.
    /// </summary>
    internal static unsafe int CompareString(std.basic_string* self, std.basic_string* _Right) {
        sbyte* text;
        uint length = (uint)(*(int*)((nint)_Right + 16));
        if (16u <= (uint)(*(int*)((nint)_Right + 20))) {
            text = *(sbyte**)_Right;
        } else {
            text = (sbyte*)_Right;
        }
        return beu(self, 0u, (uint)(*(int*)((nint)self + 16)), text, length);
    }
    internal static unsafe uint ControllerVectorSize(std.od* self) {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }
    /// <summary>
    /// Returns the address of slot _Pos without a bounds check; callers must keep _Pos below
    /// ControllerVectorSize.
    /// </summary>
    internal static unsafe AppConnController** ControllerAt(std.od* self, uint _Pos) {
        return *(AppConnController***)self + _Pos;
    }
    internal static unsafe std.basic_string* AssignWholeString(std.basic_string* self, std.basic_string* _Right) {
        return bdn(self, _Right, 0u, uint.MaxValue);
    }
    internal static unsafe std.ee* ConstructCharAllocator(std.ee* self) {
        return self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsGreater(std.basic_string* _Left, std.basic_string* _Right) {
        sbyte* text;
        uint length = (uint)(*(int*)((nint)_Left + 16));
        if (16u <= (uint)(*(int*)((nint)_Left + 20))) {
            text = *(sbyte**)_Left;
        } else {
            text = (sbyte*)_Left;
        }
        return beu(_Right, 0u, (uint)(*(int*)((nint)_Right + 16)), text, length) < 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLess(std.basic_string* _Left, std.basic_string* _Right) {
        sbyte* text;
        uint length = (uint)(*(int*)((nint)_Right + 16));
        if (16u <= (uint)(*(int*)((nint)_Right + 20))) {
            text = *(sbyte**)_Right;
        } else {
            text = (sbyte*)_Right;
        }
        return beu(_Left, 0u, (uint)(*(int*)((nint)_Left + 16)), text, length) < 0;
    }
    /// <summary>
    /// Placement form: no memory is allocated, and _Where comes back unchanged; the matching delete
    /// does nothing.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where) {
        return _Where;
    }
    internal static unsafe void delete(void* pointer, void* place) {
    }
    /// <summary>
    /// Counts bytes up to the first zero; an empty string returns 0 without advancing, and _First
    /// must not be null because it is read at once.
    /// </summary>
    internal static unsafe uint CharLength(sbyte* _First) {
        sbyte* end = _First;
        if (*_First != 0) {
            do {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
        }
        return (uint)(int)((nint)end - (nint)_First);
    }
    internal static unsafe void AdoptIterator(std._Iterator_base0* self, void* container) {
    }
    internal static unsafe void DestroyLogicError(std.logic_error* self) {
        bts((std.exception*)self);
    }
    internal static unsafe void DestroyOutOfRange(std.out_of_range* self) {
        bts((std.exception*)self);
    }
    internal static unsafe int GetErrorCount(RSErrorObject* self) {
        // A pointer vector whose begin is at offset 4 and end at offset 8; the byte difference
        // divided by 4 is the element count.
        return *(int*)((nint)self + 4 + 4) - *(int*)((nint)self + 4) >> 2;
    }
    internal static unsafe void DestroyCalcParams(StruProjectCalcParams* self) {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ResultStatusIsTwo(CalcConnResult* self) {
        return *(int*)((nint)self + 12) == 2;
    }
    /// <summary>
    /// Offsets 4 and 184 are where the app-info and preferences blocks sit inside AppParams; the
    /// getters return addresses into self, not copies.
    /// </summary>
    internal static unsafe StruAppInfo* GetAppInfo(AppParams* self) {
        return (StruAppInfo*)((nint)self + 4);
    }
    internal static unsafe void SetAppInfo(AppParams* self, StruAppInfo* a_AppInfo) {
        AssignAppInfo((StruAppInfo*)((nint)self + 4), a_AppInfo);
    }
    internal static unsafe StruAppPreferences* GetAppPreferences(AppParams* self) {
        return (StruAppPreferences*)((nint)self + 184);
    }
    internal static unsafe void SetAppPreferences(AppParams* self, StruAppPreferences* a_Stru) {
        AssignAppPreferences((StruAppPreferences*)((nint)self + 184), a_Stru);
    }
    /// <summary>
    /// Copies member by member: strings at offsets 0, 28, 68, 96, 124 and 152 go through
    /// AssignWholeString, while the ints at 56 and 60 and the byte at 64 are copied directly.
    /// </summary>
    internal static unsafe StruAppInfo* AssignAppInfo(StruAppInfo* self, StruAppInfo* source) {
        byte* to = (byte*)self;
        byte* from = (byte*)source;
        AssignWholeString((std.basic_string*)to, (std.basic_string*)from);
        AssignWholeString((std.basic_string*)(to + 28), (std.basic_string*)(from + 28));
        *(int*)(to + 56) = *(int*)(from + 56);
        *(int*)(to + 60) = *(int*)(from + 60);
        to[64] = from[64];
        AssignWholeString((std.basic_string*)(to + 68), (std.basic_string*)(from + 68));
        AssignWholeString((std.basic_string*)(to + 96), (std.basic_string*)(from + 96));
        AssignWholeString((std.basic_string*)(to + 124), (std.basic_string*)(from + 124));
        AssignWholeString((std.basic_string*)(to + 152), (std.basic_string*)(from + 152));
        return self;
    }
    /// <summary>
    /// Strings at 0 and 28 are assigned whole; bytes 56 to 60, ints at 64, 68, 72 and 80, bytes 76
    /// to 78, 84 and 85, and the int at 88 are copied raw, so any bytes between them keep their old
    /// values.
    /// </summary>
    internal static unsafe StruAppPreferences* AssignAppPreferences(StruAppPreferences* self, StruAppPreferences* source) {
        byte* to = (byte*)self;
        byte* from = (byte*)source;
        AssignWholeString((std.basic_string*)to, (std.basic_string*)from);
        AssignWholeString((std.basic_string*)(to + 28), (std.basic_string*)(from + 28));
        for (int offset = 56; offset <= 60; offset++) {
            to[offset] = from[offset];
        }
        for (int offset = 64; offset <= 72; offset += 4) {
            *(int*)(to + offset) = *(int*)(from + offset);
        }
        for (int offset = 76; offset <= 78; offset++) {
            to[offset] = from[offset];
        }
        *(int*)(to + 80) = *(int*)(from + 80);
        to[84] = from[84];
        to[85] = from[85];
        *(int*)(to + 88) = *(int*)(from + 88);
        return self;
    }
    internal static unsafe AppConnControllerGroupBase* GetSelectedGroup(AppSelectedConn* self) {
        return *(AppConnControllerGroupBase**)((nint)self + 24);
    }
    internal static unsafe int GetConnInfoValue(AppConnInfo* self) {
        return *(int*)((nint)self + 8);
    }
    internal static unsafe AppConnControllerGroupBase* GetGroup(AppConnController* self) {
        return *(AppConnControllerGroupBase**)((nint)self + 12);
    }
    internal static unsafe AppConnInfo* GetConnInfo(AppConnController* self) {
        return *(AppConnInfo**)((nint)self + 8);
    }
    internal static unsafe AppConnControllerGroupBase* GetOwnerGroup(AppConnController* self) {
        return *(AppConnControllerGroupBase**)((nint)self + 12);
    }
    internal static unsafe int GetControllerNumber(AppConnController* self) {
        return *(int*)((nint)self + 16);
    }
    internal static unsafe void SetControllerOption(AppConnController* self, int value) {
        *(int*)((nint)self + 60) = value;
    }
    internal static unsafe StruProjectTypeData* GetProjectTypeData(AppProject* self) {
        return (StruProjectTypeData*)((nint)self + 96);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetProjectFlag(AppProject* self) {
        return *(byte*)((nint)self + 65) != 0;
    }
    internal static unsafe AppControllerViewReport* GetReportView(AppControllerViewMultiView* self) {
        return *(AppControllerViewReport**)((nint)self + 76);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsConnectionSelected(AppControllerViewAccessibleAction* self) {
        return bwp((AppControllerViewBase*)self) == T_TypeSelectedInExplorer.Connection;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsGroupSelected(AppControllerViewAccessibleAction* self) {
        return bwp((AppControllerViewBase*)self) == T_TypeSelectedInExplorer.Group;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasSelectedItem(AppControllerViewAccessibleAction* self) {
        return (nint)bwn((AppControllerViewBase*)self) != 0;
    }
    /// <summary>
    /// Only the string at offset 8 is set up; the two ints at offsets 0 and 4 are left as they
    /// were.
    /// </summary>
    internal static unsafe StruState_UI* ConstructStateUI(StruState_UI* self) {
        std.basic_string* text = (std.basic_string*)((nint)self + 8);
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
        return self;
    }
    internal static unsafe void DestroyStateUI(StruState_UI* self) {
        std.basic_string* text = (std.basic_string*)((nint)self + 8);
        if (16u <= (uint)(*(int*)((nint)text + 20))) {
            delete(*(void**)text);
        }
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
    }
    /// <summary>
    /// Copies the two leading ints, gives the string at offset 8 the empty inline state, then has
    /// bdn copy the source string into it.
    /// </summary>
    internal static unsafe StruState_UI* ConstructStateUI(StruState_UI* self, StruState_UI* source) {
        *(int*)self = *(int*)source;
        *(int*)((nint)self + 4) = *(int*)((nint)source + 4);
        std.basic_string* text = (std.basic_string*)((nint)self + 8);
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
        bdn(text, (std.basic_string*)((nint)source + 8), 0u, uint.MaxValue);
        return self;
    }
    /// <summary>
    /// The StruState_UI embedded at offset 4 has its string at offset 8 within it, i.e. 12 bytes
    /// into self; only that string owns memory and needs freeing.
    /// </summary>
    internal static unsafe void DestroyUndoRedoResult(StruUndoRedoResult* self) {
        std.basic_string* text;
        StruState_UI* state = (StruState_UI*)((nint)self + 4);
        text = (std.basic_string*)((nint)state + 8);
        if (16u <= (uint)(*(int*)((nint)text + 20))) {
            delete(*(void**)text);
        }
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
    }
    internal static unsafe int GetDbObjectCount(BazaDbObject* self) {
        // Pointer vector at offset 328 (begin) and 332 (end); the count is their byte distance
        // divided by 4.
        return *(int*)((nint)self + 328 + 4) - *(int*)((nint)self + 328) >> 2;
    }
    internal static unsafe void* DeleteErrorInfo(ErrorInfo* self, uint flags) {
        std.basic_string* text = (std.basic_string*)((nint)self + 8);
        if (16u <= (uint)(*(int*)((nint)text + 20))) {
            delete(*(void**)text);
        }
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
        if ((flags & 1u) != 0u) {
            delete((void*)self);
        }
        return (void*)self;
    }
    internal static unsafe void DestroyErrorInfo(ErrorInfo* self) {
        std.basic_string* text = (std.basic_string*)((nint)self + 8);
        if (16u <= (uint)(*(int*)((nint)text + 20))) {
            delete(*(void**)text);
        }
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
    }
    /// <summary>
    /// Scans _Ptr up to its terminator to get the length; "" gives 0, and bdn receives the pointer
    /// and that length. _Ptr must not be null.
    /// </summary>
    internal static unsafe std.basic_string* ConstructString(std.basic_string* self, sbyte* _Ptr) {
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = 0;
        *(sbyte*)self = 0;
        sbyte* end = _Ptr;
        if (*_Ptr != 0) {
            do {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
        }
        int length = (int)((nint)end - (nint)_Ptr);
        bdn(self, _Ptr, (uint)length);
        return self;
    }
    /// <summary>
    /// self must be set to the empty inline state before cgl runs, since cgl receives self as an
    /// already-valid string.
    /// </summary>
    internal static unsafe std.basic_string* MoveConstructString(std.basic_string* self, std.basic_string* _Right) {
        *(int*)((nint)self + 20) = 15;
        *(int*)((nint)self + 16) = 0;
        *(sbyte*)self = 0;
        cgl(self, _Right);
        return self;
    }
    internal static unsafe std.basic_string* MoveAssignString(std.basic_string* self, std.basic_string* _Right) {
        return cgl(self, _Right);
    }
    /// <summary>
    /// Same length scan as the pointer constructor, but self keeps its current state and bdn
    /// replaces its contents.
    /// </summary>
    internal static unsafe std.basic_string* AssignString(std.basic_string* self, sbyte* _Ptr) {
        sbyte* end = _Ptr;
        if (*_Ptr != 0) {
            do {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
        }
        int length = (int)((nint)end - (nint)_Ptr);
        return bdn(self, _Ptr, (uint)length);
    }
    internal static unsafe std.basic_string* AppendString(std.basic_string* self, std.basic_string* _Right) {
        return bht(self, _Right, 0u, uint.MaxValue);
    }
    /// <summary>
    /// Appends exactly the bytes before _Ptr's terminator; an empty _Ptr gives a length of 0.
    /// </summary>
    internal static unsafe std.basic_string* AppendString(std.basic_string* self, sbyte* _Ptr) {
        sbyte* end = _Ptr;
        if (*_Ptr != 0) {
            do {
                end = (sbyte*)((nint)end + 1);
            } while (*end != 0);
        }
        int length = (int)((nint)end - (nint)_Ptr);
        return bht(self, _Ptr, (uint)length);
    }
    internal static unsafe uint StringLength(std.basic_string* self) {
        return (uint)(*(int*)((nint)self + 16));
    }
    /// <summary>
    /// Offsets 0, 4 and 8 hold the begin, end and capacity-end pointers; all zero means an empty
    /// vector with nothing allocated.
    /// </summary>
    internal static unsafe std.ob* ConstructErrorList(std.ob* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }
    /// <summary>
    /// Frees only when a buffer exists (begin nonzero), calling buv before the delete; zeroing all
    /// three pointers afterwards makes a second call do nothing.
    /// </summary>
    internal static unsafe void TidyErrorList(std.ob* self) {
        if (*(int*)self != 0) {
            buv((std._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    internal static unsafe uint ErrorListSize(std.ob* self) {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }
    /// <summary>
    /// Returns the address of slot _Pos with no range check; keep _Pos below ErrorListSize.
    /// </summary>
    internal static unsafe ErrorInfo** ErrorAt(std.ob* self, uint _Pos) {
        return *(ErrorInfo***)self + _Pos;
    }
}
