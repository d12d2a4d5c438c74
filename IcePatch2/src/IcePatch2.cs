/*
 * Defines the IcePatch2 data types, user exceptions and client-side proxies for a file server and
 * an admin object, built on the Ice runtime. FileInfo and the two sequence helpers write values
 * into a BasicStream and read them back, field by field, in a fixed order that the writer and the
 * reader must share. A proxy call loops through __handleException around a delegate made by the
 * proxy's own overrides. The DelM delegate marshals a request and decodes the reply, while the
 * DelD delegate calls a local servant found through IceInternal.Direct. Failures reach the caller
 * as the operation's declared user exception, as UnknownUserException, or as a LocalException,
 * which is wrapped in NonRepeatable once the reply is being decoded.
 */
namespace IcePatch2
{

/// <summary>
/// Value type describing one file: path, checksum bytes and size. Equality and hashing compare the
/// checksum by content rather than by array identity, so two distinct arrays holding the same bytes
/// make equal FileInfo values.
/// </summary>
public struct FileInfo
{
    public string path;
    public byte[] checksum;
    public int size;

    /// <summary>
    /// Folds the fields in the order path, checksum, size, multiplying the running value by 5
    /// before each addition. A null field is skipped rather than counted as zero. Example: with a
    /// path hash of 2, a checksum hash of 3 and a size of 4, the value goes 0 to 2 to 13 to 69.
    /// </summary>
    public override int GetHashCode()
    {
        int __h = 0;
        if(path != null)
        {
            __h = 5 * __h + path.GetHashCode();
        }
        if(checksum != null)
        {
            // The structural comparer hashes array contents, which keeps this hash consistent with
            // the structural comparison in Equals.
            __h = 5 * __h + System.Collections.StructuralComparisons.StructuralEqualityComparer.GetHashCode(checksum);
        }
        __h = 5 * __h + size.GetHashCode();
        return __h;
    }

    public override bool Equals(object __other)
    {
        // this is boxed for the reference test, so this branch only short-circuits the comparison;
        // the field checks below decide the result.
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        if(!(__other is FileInfo))
        {
            return false;
        }
        FileInfo __p = (FileInfo)__other;
        // Two null paths count as equal, and a null path never equals a non-null one. Non-null
        // paths compare with string.Equals, which compares characters exactly.
        if(path == null)
        {
            if(__p.path != null)
               return false;
        }
        else if(!path.Equals(__p.path))
        {
            return false;
        }
        // The checksum follows the same null rule as path. Non-null arrays must have the same
        // length and the same bytes in every position.
        if(checksum == null)
        {
            if(__p.checksum != null)
               return false;
        }
        else if(!System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(checksum, __p.checksum))
        {
            return false;
        }
        if(!size.Equals(__p.size))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// FileInfo is a struct, so its boxed value is never null and this always falls through to the
    /// instance Equals.
    /// </summary>
    public static bool Equals(FileInfo __lhs, FileInfo __rhs)
    {
        return object.ReferenceEquals(__lhs, null) ? object.ReferenceEquals(__rhs, null) : __lhs.Equals(__rhs);
    }

    public static bool operator ==(FileInfo __lhs, FileInfo __rhs)
    {
        return Equals(__lhs, __rhs);
    }

    public static bool operator !=(FileInfo __lhs, FileInfo __rhs)
    {
        return !Equals(__lhs, __rhs);
    }

    /// <summary>
    /// The field order here must match __read exactly, because the stream carries no field names.
    /// </summary>
    public void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(path);
        __os.writeByteSeq(checksum);
        __os.writeInt(size);
    }

    public void __read(IceInternal.BasicStream __is)
    {
        path = __is.readString();
        checksum = __is.readByteSeq();
        size = __is.readInt();
    }
}

/// <summary>
/// Marshals whole FileInfo arrays as a size followed by each element in turn.
/// </summary>
public sealed class FileInfoSeqHelper
{
    public static void write(IceInternal.BasicStream __os, FileInfo[] __v)
    {
        // A null array is written as size 0, so the reader gets back an empty array rather than
        // null.
        if(__v == null)
        {
            __os.writeSize(0);
        }
        else
        {
            __os.writeSize(__v.Length);
            for(int __i = 0; __i < __v.Length; ++__i)
            {
                __v[__i].__write(__os);
            }
        }
    }

    /// <summary>
    /// Reads the element count and then decodes each FileInfo in place into the new array.
    /// </summary>
    public static FileInfo[] read(IceInternal.BasicStream __is)
    {
        FileInfo[] __v;
        int __len0 = __is.readSize();
        __is.startSeq(__len0, 6);
        __v = new FileInfo[__len0];
        for(int __i = 0; __i < __len0; ++__i)
        {
            // Indexing the array yields the element itself rather than a copy, so __read fills the
            // stored struct. Copying it to a local first would leave the array holding default
            // values.
            __v[__i].__read(__is);
            __is.checkSeq();
            __is.endElement();
        }
        __is.endSeq(__len0);
        return __v;
    }
}

/// <summary>
/// User exception with no data members, so the wire form is its type id and an empty slice.
/// </summary>
public class PartitionOutOfRangeException : Ice.UserException
{
    public PartitionOutOfRangeException() : base(_dflt)
    {
    }

    public PartitionOutOfRangeException(string __m) : base(__m)
    {
    }

    public PartitionOutOfRangeException(System.Exception __ex) : base(_dflt, __ex)
    {
    }

    public PartitionOutOfRangeException(string __m, System.Exception __ex) : base(__m, __ex)
    {
    }

    /// <summary>
    /// A constant hash fits Equals, which treats every two instances of this type as equal.
    /// </summary>
    public override int GetHashCode()
    {
        return 0;
    }

    /// <summary>
    /// Any two instances are equal. A non-null argument of another type raises ArgumentException
    /// instead of returning false, which matters in collections that mix exception types.
    /// </summary>
    public override bool Equals(object __other)
    {
        if(__other == null)
        {
            return false;
        }
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        if(!(__other is PartitionOutOfRangeException))
        {
            throw new System.ArgumentException("expected argument of type `PartitionOutOfRangeException'", "__other");
        }
        return true;
    }

    public static bool Equals(PartitionOutOfRangeException __lhs, PartitionOutOfRangeException __rhs)
    {
        return object.ReferenceEquals(__lhs, null) ? object.ReferenceEquals(__rhs, null) : __lhs.Equals(__rhs);
    }

    public static bool operator ==(PartitionOutOfRangeException __lhs, PartitionOutOfRangeException __rhs)
    {
        return Equals(__lhs, __rhs);
    }

    public static bool operator !=(PartitionOutOfRangeException __lhs, PartitionOutOfRangeException __rhs)
    {
        return !Equals(__lhs, __rhs);
    }

    /// <summary>
    /// The type id string goes first so that a reader can tell which exception to build before it
    /// decodes the slice.
    /// </summary>
    public override void __write(IceInternal.BasicStream __os)
    {
        __os.writeString("::IcePatch2::PartitionOutOfRangeException");
        __os.startWriteSlice();
        __os.endWriteSlice();
    }

    /// <summary>
    /// When __rid is true, the type id is still in the stream; it is read and dropped so the slice
    /// starts at the right position.
    /// </summary>
    public override void __read(IceInternal.BasicStream __is, bool __rid)
    {
        if(__rid)
        {
            __is.readString();
        }
        __is.startReadSlice();
        __is.endReadSlice();
    }

    /// <summary>
    /// Writing through the public Ice.OutputStream API is not supported for this type. Every call
    /// throws MarshalException carrying the reason text.
    /// </summary>
    public override void __write(Ice.OutputStream __outS)
    {
        Ice.MarshalException ex = new Ice.MarshalException();
        ex.reason = "exception IcePatch2::PartitionOutOfRangeException was not generated with stream support";
        throw ex;
    }

    public override void __read(Ice.InputStream __inS, bool __rid)
    {
        Ice.MarshalException ex = new Ice.MarshalException();
        ex.reason = "exception IcePatch2::PartitionOutOfRangeException was not generated with stream support";
        throw ex;
    }

    /// <summary>
    /// false, because the exception holds no class instances that would need to be marshaled after
    /// the slice.
    /// </summary>
    public override bool __usesClasses()
    {
        return false;
    }

    private static readonly string _dflt = "PartitionOutOfRangeException";
}

/// <summary>
/// User exception carrying a reason string inside its slice.
/// </summary>
public class FileAccessException : Ice.UserException
{
    public FileAccessException() : base(_dflt)
    {
    }

    public FileAccessException(string __m) : base(__m)
    {
    }

    public FileAccessException(System.Exception __ex) : base(_dflt, __ex)
    {
    }

    public FileAccessException(string __m, System.Exception __ex) : base(__m, __ex)
    {
    }

    public string reason;

    /// <summary>
    /// A null reason hashes to 0. Otherwise the value is the reason's own hash, since the running
    /// value starts at 0.
    /// </summary>
    public override int GetHashCode()
    {
        int __h = 0;
        if(reason != null)
        {
            __h = 5 * __h + reason.GetHashCode();
        }
        return __h;
    }

    /// <summary>
    /// Compares only reason. object.Equals treats two null reasons as equal. A non-null argument of
    /// another type raises ArgumentException.
    /// </summary>
    public override bool Equals(object __other)
    {
        if(__other == null)
        {
            return false;
        }
        if(object.ReferenceEquals(this, __other))
        {
            return true;
        }
        if(!(__other is FileAccessException))
        {
            throw new System.ArgumentException("expected argument of type `FileAccessException'", "__other");
        }
        FileAccessException __p = (FileAccessException)__other;
        if(!object.Equals(reason, __p.reason))
        {
            return false;
        }
        return true;
    }

    public static bool Equals(FileAccessException __lhs, FileAccessException __rhs)
    {
        return object.ReferenceEquals(__lhs, null) ? object.ReferenceEquals(__rhs, null) : __lhs.Equals(__rhs);
    }

    public static bool operator ==(FileAccessException __lhs, FileAccessException __rhs)
    {
        return Equals(__lhs, __rhs);
    }

    public static bool operator !=(FileAccessException __lhs, FileAccessException __rhs)
    {
        return !Equals(__lhs, __rhs);
    }

    /// <summary>
    /// Type id first, then a slice holding only reason. __read below consumes the same layout.
    /// </summary>
    public override void __write(IceInternal.BasicStream __os)
    {
        __os.writeString("::IcePatch2::FileAccessException");
        __os.startWriteSlice();
        __os.writeString(reason);
        __os.endWriteSlice();
    }

    /// <summary>
    /// Reads the slice in the same order as __write, skipping the type id only when __rid says it
    /// is still present.
    /// </summary>
    public override void __read(IceInternal.BasicStream __is, bool __rid)
    {
        if(__rid)
        {
            __is.readString();
        }
        __is.startReadSlice();
        reason = __is.readString();
        __is.endReadSlice();
    }

    public override void __write(Ice.OutputStream __outS)
    {
        Ice.MarshalException ex = new Ice.MarshalException();
        ex.reason = "exception IcePatch2::FileAccessException was not generated with stream support";
        throw ex;
    }

    public override void __read(Ice.InputStream __inS, bool __rid)
    {
        Ice.MarshalException ex = new Ice.MarshalException();
        ex.reason = "exception IcePatch2::FileAccessException was not generated with stream support";
        throw ex;
    }

    public override bool __usesClasses()
    {
        return false;
    }

    private static readonly string _dflt = "FileAccessException";
}

/// <summary>
/// Marshals an array of byte arrays as an outer size followed by each inner array through
/// Ice.ByteSeqHelper.
/// </summary>
public sealed class ByteSeqSeqHelper
{
    public static void write(IceInternal.BasicStream __os, byte[][] __v)
    {
        // As with FileInfoSeqHelper, a null outer array is written as empty and comes back as a
        // zero-length array.
        if(__v == null)
        {
            __os.writeSize(0);
        }
        else
        {
            __os.writeSize(__v.Length);
            for(int __i = 0; __i < __v.Length; ++__i)
            {
                Ice.ByteSeqHelper.write(__os, __v[__i]);
            }
        }
    }

    /// <summary>
    /// Allocates the outer array from the decoded count and fills each slot with a freshly read
    /// inner array.
    /// </summary>
    public static byte[][] read(IceInternal.BasicStream __is)
    {
        byte[][] __v;
        int __len1 = __is.readSize();
        __is.startSeq(__len1, 1);
        __v = new byte[__len1][];
        for(int __i = 0; __i < __len1; ++__i)
        {
            __v[__i] = Ice.ByteSeqHelper.read(__is);
            __is.endElement();
        }
        __is.endSeq(__len1);
        return __v;
    }
}

/// <summary>
/// Client proxy for the file server. Synchronous calls retry through __handleException, and the
/// async calls hand off to a callback object.
/// </summary>
public sealed class FileServerPrxHelper : Ice.ObjectPrxHelperBase, FileServerPrx
{
    public byte[] getChecksum()
    {
        return getChecksum(__defaultContext());
    }

    /// <summary>
    /// The loop repeats the whole call each time __handleException returns, passing the running
    /// count back in. It ends only by returning a result or by letting an exception escape.
    /// </summary>
    public byte[] getChecksum(Ice.Context __context)
    {
        int __cnt = 0;
        while(true)
        {
            try
            {
                // The twoway check, delegate lookup and call all sit inside the try, so a
                // LocalException from any of them reaches __handleException.
                __checkTwowayOnly("getChecksum");
                Ice._ObjectDel __delBase = __getDelegate();
                _FileServerDel __del = (_FileServerDel)__delBase;
                return __del.getChecksum(__context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                // A NonRepeatable carries the LocalException raised after the request went out.
                // get() hands that inner exception to the same handler, with the count kept.
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    public byte[][] getChecksumSeq()
    {
        return getChecksumSeq(__defaultContext());
    }

    public byte[][] getChecksumSeq(Ice.Context __context)
    {
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getChecksumSeq");
                Ice._ObjectDel __delBase = __getDelegate();
                _FileServerDel __del = (_FileServerDel)__delBase;
                return __del.getChecksumSeq(__context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    public byte[] getFileCompressed(string path, int pos, int num)
    {
        return getFileCompressed(path, pos, num, __defaultContext());
    }

    /// <summary>
    /// Same retry pattern as getChecksum. path, pos and num pass to the delegate unchanged, and the
    /// file bytes come back as returned by the server.
    /// </summary>
    public byte[] getFileCompressed(string path, int pos, int num, Ice.Context __context)
    {
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getFileCompressed");
                Ice._ObjectDel __delBase = __getDelegate();
                _FileServerDel __del = (_FileServerDel)__delBase;
                return __del.getFileCompressed(path, pos, num, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    public FileInfo[] getFileInfoSeq(int partition)
    {
        return getFileInfoSeq(partition, __defaultContext());
    }

    /// <summary>
    /// Same retry pattern. A PartitionOutOfRangeException from the delegate is a user exception,
    /// not a LocalException, so it skips both catch blocks and reaches the caller directly.
    /// </summary>
    public FileInfo[] getFileInfoSeq(int partition, Ice.Context __context)
    {
        int __cnt = 0;
        while(true)
        {
            try
            {
                __checkTwowayOnly("getFileInfoSeq");
                Ice._ObjectDel __delBase = __getDelegate();
                _FileServerDel __del = (_FileServerDel)__delBase;
                return __del.getFileInfoSeq(partition, __context);
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }

    public void getFileCompressed_async(AMI_FileServer_getFileCompressed __cb, string path, int pos, int num)
    {
        getFileCompressed_async(__cb, path, pos, num, __defaultContext());
    }

    /// <summary>
    /// No retry loop here. The twoway check runs before __invoke, and the callback object receives
    /// this proxy, itself, the arguments and the context.
    /// </summary>
    public void getFileCompressed_async(AMI_FileServer_getFileCompressed __cb, string path, int pos, int num, Ice.Context __ctx)
    {
        __checkTwowayOnly("getFileCompressed");
        __cb.__invoke(this, __cb, path, pos, num, __ctx);
    }

    public void getFileInfoSeq_async(AMI_FileServer_getFileInfoSeq __cb, int partition)
    {
        getFileInfoSeq_async(__cb, partition, __defaultContext());
    }

    public void getFileInfoSeq_async(AMI_FileServer_getFileInfoSeq __cb, int partition, Ice.Context __ctx)
    {
        __checkTwowayOnly("getFileInfoSeq");
        __cb.__invoke(this, __cb, partition, __ctx);
    }
    
    /// <summary>
    /// Returns null for null input or when the target reports it is not a file server.
    /// Already-typed input is returned as is without asking the target.
    /// </summary>
    public static FileServerPrx checkedCast(Ice.ObjectPrx __obj)
    {
        if(__obj == null)
            return null;
        if(__obj is FileServerPrx)
            return (FileServerPrx)__obj;
        // ice_isA asks the target for the type id. Only a positive answer yields a new helper that
        // copies the proxy's state.
        if(__obj.ice_isA("::IcePatch2::FileServer"))
        {
            FileServerPrxHelper __h = new FileServerPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }
        return null;
    }
    
    /// <summary>
    /// As the context-free overload, but the context goes with the ice_isA request. It is not
    /// consulted when __obj is already a FileServerPrx.
    /// </summary>
    public static FileServerPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
    {
        if(__obj == null)
            return null;
        if(__obj is FileServerPrx)
            return (FileServerPrx)__obj;
        if(__obj.ice_isA("::IcePatch2::FileServer", __ctx))
        {
            FileServerPrxHelper __h = new FileServerPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }
        return null;
    }
    
    /// <summary>
    /// The facet proxy is always checked remotely, even if __obj is already typed. A missing facet
    /// gives null, and any other exception propagates.
    /// </summary>
    public static FileServerPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
    {
        if(__obj == null)
            return null;
        Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
        try
        {
            if(__bb.ice_isA("::IcePatch2::FileServer"))
            {
                FileServerPrxHelper __h = new FileServerPrxHelper();
                __h.__copyFrom(__bb);
                return __h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }
    
    public static FileServerPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
    {
        if(__obj == null)
            return null;
        Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
        try
        {
            if(__bb.ice_isA("::IcePatch2::FileServer", __ctx))
            {
                FileServerPrxHelper __h = new FileServerPrxHelper();
                __h.__copyFrom(__bb);
                return __h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }
    
    /// <summary>
    /// Makes no remote check. It always builds a new helper, even when __obj already is a
    /// FileServerPrx.
    /// </summary>
    public static FileServerPrx uncheckedCast(Ice.ObjectPrx __obj)
    {
        if(__obj == null)
            return null;
        FileServerPrxHelper __h = new FileServerPrxHelper();
        __h.__copyFrom(__obj);
        return __h;
    }
    
    public static FileServerPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
    {
        if(__obj == null)
            return null;
        Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
        FileServerPrxHelper __h = new FileServerPrxHelper();
        __h.__copyFrom(__bb);
        return __h;
    }

    /// <summary>
    /// These two overrides supply the delegates below: _FileServerDelM marshals each call, and
    /// _FileServerDelD dispatches to a local servant.
    /// </summary>
    protected override Ice._ObjectDelM __createDelegateM()
    {
        return new _FileServerDelM();
    }
    
    protected override Ice._ObjectDelD __createDelegateD()
    {
        return new _FileServerDelD();
    }
    
    public static void __write(IceInternal.BasicStream __os, FileServerPrx __v)
    {
        __os.writeProxy(__v);
    }
    
    /// <summary>
    /// A null proxy in the stream decodes to null. Otherwise the raw proxy's state is copied into a
    /// typed helper.
    /// </summary>
    public static FileServerPrx __read(IceInternal.BasicStream __is)
    {
        Ice.ObjectPrx proxy = __is.readProxy();
        if(proxy != null)
        {
            FileServerPrxHelper result = new FileServerPrxHelper();
            result.__copyFrom(proxy);
            return result;
        }
        return null;
    }
}

/// <summary>
/// Client proxy for the admin object, with the same cast and stream helpers as FileServerPrxHelper.
/// </summary>
public sealed class AdminPrxHelper : Ice.ObjectPrxHelperBase, AdminPrx
{
    public void shutdown()
    {
        shutdown(__defaultContext());
    }

    /// <summary>
    /// Same retry loop as the file server calls, but with no twoway check, since shutdown returns
    /// nothing.
    /// </summary>
    public void shutdown(Ice.Context __context)
    {
        int __cnt = 0;
        while(true)
        {
            try
            {
                Ice._ObjectDel __delBase = __getDelegate();
                _AdminDel __del = (_AdminDel)__delBase;
                __del.shutdown(__context);
                return;
            }
            catch(IceInternal.NonRepeatable __ex)
            {
                __cnt = __handleException(__ex.get(), __cnt);
            }
            catch(Ice.LocalException __ex)
            {
                __cnt = __handleException(__ex, __cnt);
            }
        }
    }
    
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj)
    {
        if(__obj == null)
            return null;
        if(__obj is AdminPrx)
            return (AdminPrx)__obj;
        if(__obj.ice_isA("::IcePatch2::Admin"))
        {
            AdminPrxHelper __h = new AdminPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }
        return null;
    }
    
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
    {
        if(__obj == null)
            return null;
        if(__obj is AdminPrx)
            return (AdminPrx)__obj;
        if(__obj.ice_isA("::IcePatch2::Admin", __ctx))
        {
            AdminPrxHelper __h = new AdminPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }
        return null;
    }
    
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
    {
        if(__obj == null)
            return null;
        Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
        try
        {
            if(__bb.ice_isA("::IcePatch2::Admin"))
            {
                AdminPrxHelper __h = new AdminPrxHelper();
                __h.__copyFrom(__bb);
                return __h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }
    
    public static AdminPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
    {
        if(__obj == null)
            return null;
        Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
        try
        {
            if(__bb.ice_isA("::IcePatch2::Admin", __ctx))
            {
                AdminPrxHelper __h = new AdminPrxHelper();
                __h.__copyFrom(__bb);
                return __h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }
    
    public static AdminPrx uncheckedCast(Ice.ObjectPrx __obj)
    {
        if(__obj == null)
            return null;
        AdminPrxHelper __h = new AdminPrxHelper();
        __h.__copyFrom(__obj);
        return __h;
    }
    
    public static AdminPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
    {
        if(__obj == null)
            return null;
        Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
        AdminPrxHelper __h = new AdminPrxHelper();
        __h.__copyFrom(__bb);
        return __h;
    }

    protected override Ice._ObjectDelM __createDelegateM()
    {
        return new _AdminDelM();
    }
    
    protected override Ice._ObjectDelD __createDelegateD()
    {
        return new _AdminDelD();
    }
    
    public static void __write(IceInternal.BasicStream __os, AdminPrx __v)
    {
        __os.writeProxy(__v);
    }
    
    public static AdminPrx __read(IceInternal.BasicStream __is)
    {
        Ice.ObjectPrx proxy = __is.readProxy();
        if(proxy != null)
        {
            AdminPrxHelper result = new AdminPrxHelper();
            result.__copyFrom(proxy);
            return result;
        }
        return null;
    }
}

/// <summary>
/// Remote delegate for the file server. Each method writes its arguments into an Outgoing request,
/// invokes it, and decodes the reply stream.
/// </summary>
public sealed class _FileServerDelM : Ice._ObjectDelM, _FileServerDel
{
    public byte[] getChecksum(Ice.Context __context)
    {
        // getChecksum takes no arguments, so nothing is written to the output stream before
        // invoke.
        IceInternal.Outgoing __og = getOutgoing("getChecksum", Ice.OperationMode.Nonmutating, __context, __compress);
        try
        {
            IceInternal.BasicStream __is = __og.istr();
            // invoke returns false when the reply carries a user exception. getChecksum declares
            // none, so any such reply becomes UnknownUserException.
            if(!__og.invoke())
            {
                throw new Ice.UnknownUserException();
            }
            try
            {
                byte[] __ret;
                __ret = __is.readByteSeq();
                return __ret;
            }
            catch(Ice.LocalException __ex)
            {
                // Wrapping marks a failure that happened after the request was sent, which the
                // proxy routes through its NonRepeatable branch.
                throw new IceInternal.NonRepeatable(__ex);
            }
        }
        finally
        {
            // The Outgoing goes back through reclaimOutgoing on every path, including after a
            // thrown exception.
            reclaimOutgoing(__og);
        }
    }

    public byte[][] getChecksumSeq(Ice.Context __context)
    {
        IceInternal.Outgoing __og = getOutgoing("getChecksumSeq", Ice.OperationMode.Nonmutating, __context, __compress);
        try
        {
            IceInternal.BasicStream __is = __og.istr();
            if(!__og.invoke())
            {
                throw new Ice.UnknownUserException();
            }
            try
            {
                // Decodes the reply in the same layout as ByteSeqSeqHelper.read: a count followed
                // by that many byte arrays.
                byte[][] __ret;
                {
                    int __len2 = __is.readSize();
                    __is.startSeq(__len2, 1);
                    __ret = new byte[__len2][];
                    for(int __i = 0; __i < __len2; ++__i)
                    {
                        __ret[__i] = Ice.ByteSeqHelper.read(__is);
                        __is.endElement();
                    }
                    __is.endSeq(__len2);
                }
                return __ret;
            }
            catch(Ice.LocalException __ex)
            {
                throw new IceInternal.NonRepeatable(__ex);
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }

    public byte[] getFileCompressed(string path, int pos, int num, Ice.Context __context)
    {
        IceInternal.Outgoing __og = getOutgoing("getFileCompressed", Ice.OperationMode.Nonmutating, __context, __compress);
        try
        {
            try
            {
                // Arguments are written in the order path, pos, num, which must match the order in
                // which the server reads them.
                IceInternal.BasicStream __os = __og.ostr();
                __os.writeString(path);
                __os.writeInt(pos);
                __os.writeInt(num);
            }
            catch(Ice.LocalException __ex)
            {
                // A marshaling failure while writing the arguments goes to abort(), and the code
                // then continues to invoke.
                __og.abort(__ex);
            }
            IceInternal.BasicStream __is = __og.istr();
            if(!__og.invoke())
            {
                try
                {
                    // throwException raises the user exception found in the reply.
                    // FileAccessException is rethrown to the caller unchanged.
                    __is.throwException();
                }
                catch(FileAccessException)
                {
                    throw;
                }
                catch(Ice.UserException)
                {
                }
                // Reached for any other user exception, or if throwException returns without
                // throwing, so only FileAccessException crosses as a declared error.
                throw new Ice.UnknownUserException();
            }
            try
            {
                byte[] __ret;
                __ret = __is.readByteSeq();
                return __ret;
            }
            catch(Ice.LocalException __ex)
            {
                throw new IceInternal.NonRepeatable(__ex);
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }

    public FileInfo[] getFileInfoSeq(int partition, Ice.Context __context)
    {
        IceInternal.Outgoing __og = getOutgoing("getFileInfoSeq", Ice.OperationMode.Nonmutating, __context, __compress);
        try
        {
            try
            {
                IceInternal.BasicStream __os = __og.ostr();
                // The partition number is the only argument written.
                __os.writeInt(partition);
            }
            catch(Ice.LocalException __ex)
            {
                __og.abort(__ex);
            }
            IceInternal.BasicStream __is = __og.istr();
            if(!__og.invoke())
            {
                try
                {
                    // PartitionOutOfRangeException is the one declared error. Every other user
                    // exception collapses into UnknownUserException below.
                    __is.throwException();
                }
                catch(PartitionOutOfRangeException)
                {
                    throw;
                }
                catch(Ice.UserException)
                {
                }
                throw new Ice.UnknownUserException();
            }
            try
            {
                FileInfo[] __ret;
                {
                    // Decodes the reply exactly as FileInfoSeqHelper.read does, filling each array
                    // element in place.
                    int __len3 = __is.readSize();
                    __is.startSeq(__len3, 6);
                    __ret = new FileInfo[__len3];
                    for(int __i = 0; __i < __len3; ++__i)
                    {
                        __ret[__i].__read(__is);
                        __is.checkSeq();
                        __is.endElement();
                    }
                    __is.endSeq(__len3);
                }
                return __ret;
            }
            catch(Ice.LocalException __ex)
            {
                throw new IceInternal.NonRepeatable(__ex);
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }
}

/// <summary>
/// Remote delegate for the admin object. shutdown sends no arguments and reads no result.
/// </summary>
public sealed class _AdminDelM : Ice._ObjectDelM, _AdminDel
{
    public void shutdown(Ice.Context __context)
    {
        // Marked Idempotent, whereas the file server operations are marked Nonmutating.
        IceInternal.Outgoing __og = getOutgoing("shutdown", Ice.OperationMode.Idempotent, __context, __compress);
        try
        {
            // Any user exception in the reply is reported as UnknownUserException, since shutdown
            // declares none.
            if(!__og.invoke())
            {
                throw new Ice.UnknownUserException();
            }
        }
        finally
        {
            reclaimOutgoing(__og);
        }
    }
}

/// <summary>
/// Direct delegate for the file server. It builds an Ice.Current and calls the servant located by
/// IceInternal.Direct without marshaling.
/// </summary>
public sealed class _FileServerDelD : Ice._ObjectDelD, _FileServerDel
{
    public byte[] getChecksum(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        // Current is a value passed by ref, so __initCurrent fills in this local with the
        // operation name, mode and context.
        __initCurrent(ref __current, "getChecksum", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __servant = __direct.servant();
            // Only a servant that is a FileServer gets the call. The Direct object is destroyed in
            // the finally whether the call returns or throws.
            if(__servant is FileServer)
            {
                try
                {
                    return ((_FileServerOperations)__servant).getChecksum(__current);
                }
                catch(Ice.LocalException __ex)
                {
                    // LocalExceptions from the servant are wrapped in NonRepeatable, matching what
                    // DelM does after a request is sent.
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            // No matching servant: Direct is destroyed first, then OperationNotExistException
            // reports the id, facet and operation taken from Current.
            __direct.destroy();
            Ice.OperationNotExistException __opEx = new Ice.OperationNotExistException();
            __opEx.id = __current.id;
            __opEx.facet = __current.facet;
            __opEx.operation = __current.operation;
            throw __opEx;
        }
    }

    public byte[][] getChecksumSeq(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getChecksumSeq", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __servant = __direct.servant();
            if(__servant is FileServer)
            {
                try
                {
                    return ((_FileServerOperations)__servant).getChecksumSeq(__current);
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            __direct.destroy();
            Ice.OperationNotExistException __opEx = new Ice.OperationNotExistException();
            __opEx.id = __current.id;
            __opEx.facet = __current.facet;
            __opEx.operation = __current.operation;
            throw __opEx;
        }
    }

    /// <summary>
    /// Same dispatch as getChecksum, with path, pos and num passed straight to the servant.
    /// </summary>
    public byte[] getFileCompressed(string path, int pos, int num, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getFileCompressed", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __servant = __direct.servant();
            if(__servant is FileServer)
            {
                try
                {
                    return ((_FileServerOperations)__servant).getFileCompressed(path, pos, num, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            __direct.destroy();
            Ice.OperationNotExistException __opEx = new Ice.OperationNotExistException();
            __opEx.id = __current.id;
            __opEx.facet = __current.facet;
            __opEx.operation = __current.operation;
            throw __opEx;
        }
    }

    /// <summary>
    /// Same dispatch. A PartitionOutOfRangeException thrown by the servant escapes unwrapped,
    /// because only LocalException is caught.
    /// </summary>
    public FileInfo[] getFileInfoSeq(int partition, Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "getFileInfoSeq", Ice.OperationMode.Nonmutating, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __servant = __direct.servant();
            if(__servant is FileServer)
            {
                try
                {
                    return ((_FileServerOperations)__servant).getFileInfoSeq(partition, __current);
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            __direct.destroy();
            Ice.OperationNotExistException __opEx = new Ice.OperationNotExistException();
            __opEx.id = __current.id;
            __opEx.facet = __current.facet;
            __opEx.operation = __current.operation;
            throw __opEx;
        }
    }
}

/// <summary>
/// Direct delegate for the admin object. It follows the same servant lookup and cleanup as
/// _FileServerDelD.
/// </summary>
public sealed class _AdminDelD : Ice._ObjectDelD, _AdminDel
{
    public void shutdown(Ice.Context __context)
    {
        Ice.Current __current = new Ice.Current();
        __initCurrent(ref __current, "shutdown", Ice.OperationMode.Idempotent, __context);
        while(true)
        {
            IceInternal.Direct __direct = new IceInternal.Direct(__current);
            Ice.Object __servant = __direct.servant();
            // The servant must be an Admin; anything else ends in OperationNotExistException after
            // Direct is destroyed.
            if(__servant is Admin)
            {
                try
                {
                    ((_AdminOperations)__servant).shutdown(__current);
                    return;
                }
                catch(Ice.LocalException __ex)
                {
                    throw new IceInternal.NonRepeatable(__ex);
                }
                finally
                {
                    __direct.destroy();
                }
            }
            __direct.destroy();
            Ice.OperationNotExistException __opEx = new Ice.OperationNotExistException();
            __opEx.id = __current.id;
            __opEx.facet = __current.facet;
            __opEx.operation = __current.operation;
            throw __opEx;
        }
    }
}

}
