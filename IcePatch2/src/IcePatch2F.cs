namespace IcePatch2
{

/// <summary>
/// Client view of the file server: the file infos and checksums of its partitions, and ranges of
/// its files, compressed. The _async overloads deliver their answer through a callback.
/// </summary>
public interface FileServerPrx : Ice.ObjectPrx
{
    FileInfo[] getFileInfoSeq(int partition);

    FileInfo[] getFileInfoSeq(int partition, Ice.Context __context);

    void getFileInfoSeq_async(AMI_FileServer_getFileInfoSeq __cb, int partition);

    void getFileInfoSeq_async(AMI_FileServer_getFileInfoSeq __cb, int partition, Ice.Context __ctx);

    byte[][] getChecksumSeq();

    byte[][] getChecksumSeq(Ice.Context __context);

    byte[] getChecksum();

    byte[] getChecksum(Ice.Context __context);

    byte[] getFileCompressed(string path, int pos, int num);

    byte[] getFileCompressed(string path, int pos, int num, Ice.Context __context);

    void getFileCompressed_async(AMI_FileServer_getFileCompressed __cb, string path, int pos, int num);

    void getFileCompressed_async(AMI_FileServer_getFileCompressed __cb, string path, int pos, int num, Ice.Context __ctx);
}

public interface AdminPrx : Ice.ObjectPrx
{
    void shutdown();

    void shutdown(Ice.Context __context);
}

/// <summary>
/// Servant-side signatures, called by _FileServerDelD and by the servant's own dispatch.
/// </summary>
public interface _FileServerOperations
{
    FileInfo[] getFileInfoSeq(int partition, Ice.Current __current);

    byte[][] getChecksumSeq(Ice.Current __current);

    byte[] getChecksum(Ice.Current __current);

    byte[] getFileCompressed(string path, int pos, int num, Ice.Current __current);
}

public interface _AdminOperations
{
    void shutdown(Ice.Current __current);
}

/// <summary>
/// There is no skeleton for these two: a servant implements the interface and does its own
/// dispatch.
/// </summary>
public interface FileServer : Ice.Object, _FileServerOperations
{
}

public interface Admin : Ice.Object, _AdminOperations
{
}

public interface _FileServerDel : Ice._ObjectDel
{
    FileInfo[] getFileInfoSeq(int partition, Ice.Context __context);

    byte[][] getChecksumSeq(Ice.Context __context);

    byte[] getChecksum(Ice.Context __context);

    byte[] getFileCompressed(string path, int pos, int num, Ice.Context __context);
}

public interface _AdminDel : Ice._ObjectDel
{
    void shutdown(Ice.Context __context);
}

/// <summary>
/// Callback of getFileCompressed_async. It sends the same request as _FileServerDelM; the reply
/// reaches ice_response, FileAccessException or a local failure reaches ice_exception.
/// </summary>
public abstract class AMI_FileServer_getFileCompressed : IceInternal.OutgoingAsync
{
    public abstract void ice_response(byte[] __ret);

    public void __invoke(Ice.ObjectPrx __prx, AMI_FileServer_getFileCompressed __cb, string path, int pos, int num, Ice.Context __ctx)
    {
        try
        {
            __prepare(__prx, "getFileCompressed", Ice.OperationMode.Nonmutating, __ctx);
            __os.writeString(path);
            __os.writeInt(pos);
            __os.writeInt(num);
        }
        catch(Ice.LocalException __ex)
        {
            __finished(__ex);
            return;
        }
        __send();
    }

    protected override void __response(bool __ok)
    {
        byte[] __ret;
        try
        {
            if(!__ok)
            {
                // As in _FileServerDelM: only FileAccessException is passed through, any other
                // user exception becomes UnknownUserException.
                try
                {
                    __is.throwException();
                }
                catch(FileAccessException)
                {
                    throw;
                }
                catch(Ice.UserException)
                {
                }
                throw new Ice.UnknownUserException();
            }
            __ret = __is.readByteSeq();
        }
        catch(Ice.LocalException __ex)
        {
            __finished(__ex);
            return;
        }
        catch(Ice.UserException __ex)
        {
            ice_exception(__ex);
            return;
        }
        ice_response(__ret);
    }
}

/// <summary>
/// Callback of getFileInfoSeq_async, with the same request and filtering as _FileServerDelM.
/// </summary>
public abstract class AMI_FileServer_getFileInfoSeq : IceInternal.OutgoingAsync
{
    public abstract void ice_response(FileInfo[] __ret);

    public void __invoke(Ice.ObjectPrx __prx, AMI_FileServer_getFileInfoSeq __cb, int partition, Ice.Context __ctx)
    {
        try
        {
            __prepare(__prx, "getFileInfoSeq", Ice.OperationMode.Nonmutating, __ctx);
            __os.writeInt(partition);
        }
        catch(Ice.LocalException __ex)
        {
            __finished(__ex);
            return;
        }
        __send();
    }

    protected override void __response(bool __ok)
    {
        FileInfo[] __ret;
        try
        {
            if(!__ok)
            {
                try
                {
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
            __ret = FileInfoSeqHelper.read(__is);
        }
        catch(Ice.LocalException __ex)
        {
            __finished(__ex);
            return;
        }
        catch(Ice.UserException __ex)
        {
            ice_exception(__ex);
            return;
        }
        ice_response(__ret);
    }
}

}
