// Stand-in for the IcePatch2 file server (its FileServer and Admin interfaces), which is not in
// the repo. It serves the files under the directory given to its constructor, read afresh on every
// call: each file's info is its path (relative, '/'-separated), the SHA-1 of its content and its
// size; partition p holds the files whose checksum starts with byte p (0..255). A partition's
// checksum is the SHA-1 of its files' paths and checksums in path order, the total checksum the
// SHA-1 of the 256 partition checksums. getFileCompressed answers the asked range gzip-compressed.
// It does not patch anything or keep checksums on disk.
// The part has no skeleton for these interfaces, so the servants do their own dispatch.
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Services
{

public sealed class FileServerI : Ice.ObjectImpl, IcePatch2.FileServer
{
    public FileServerI(string dir)
    {
        _dir = Path.GetFullPath(dir);
    }

    public IcePatch2.FileInfo[] getFileInfoSeq(int partition, Ice.Current __current)
    {
        if(partition < 0 || partition >= _partitions)
        {
            throw new IcePatch2.PartitionOutOfRangeException();
        }
        return scan().Where(f => f.checksum[0] == partition).ToArray();
    }

    public byte[][] getChecksumSeq(Ice.Current __current)
    {
        IcePatch2.FileInfo[] files = scan();
        byte[][] sums = new byte[_partitions][];
        for(int p = 0; p < _partitions; ++p)
        {
            MemoryStream data = new MemoryStream();
            foreach(IcePatch2.FileInfo f in files.Where(x => x.checksum[0] == p))
            {
                byte[] path = Encoding.UTF8.GetBytes(f.path);
                data.Write(path, 0, path.Length);
                data.Write(f.checksum, 0, f.checksum.Length);
            }
            sums[p] = SHA1.HashData(data.ToArray());
        }
        return sums;
    }

    public byte[] getChecksum(Ice.Current __current)
    {
        return SHA1.HashData(getChecksumSeq(__current).SelectMany(s => s).ToArray());
    }

    public byte[] getFileCompressed(string path, int pos, int num, Ice.Current __current)
    {
        string full = Path.Combine(_dir, path);
        byte[] buf = new byte[num];
        int n;
        try
        {
            using(FileStream fs = File.OpenRead(full))
            {
                fs.Position = pos;
                n = fs.ReadAtLeast(buf, num, false);
            }
        }
        catch(IOException ex)
        {
            throw fileAccess("cannot read `" + path + "': " + ex.Message);
        }
        catch(System.UnauthorizedAccessException ex)
        {
            throw fileAccess("cannot read `" + path + "': " + ex.Message);
        }
        MemoryStream result = new MemoryStream();
        using(GZipStream gz = new GZipStream(result, CompressionLevel.Optimal))
        {
            gz.Write(buf, 0, n);
        }
        return result.ToArray();
    }

    public static new string[] __ids =
    {
        "::Ice::Object",
        "::IcePatch2::FileServer"
    };

    public override bool ice_isA(string s)
    {
        return System.Array.IndexOf(__ids, s) >= 0;
    }

    public override string[] ice_ids()
    {
        return __ids;
    }

    public override string ice_id()
    {
        return __ids[1];
    }

    public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming inS, Ice.Current current)
    {
        IceInternal.BasicStream __is = inS.istr();
        IceInternal.BasicStream __os = inS.ostr();
        switch(current.operation)
        {
        case "getFileInfoSeq":
        {
            int partition = __is.readInt();
            try
            {
                IcePatch2.FileInfoSeqHelper.write(__os, getFileInfoSeq(partition, current));
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(IcePatch2.PartitionOutOfRangeException ex)
            {
                __os.writeUserException(ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }
        case "getChecksumSeq":
        {
            IcePatch2.ByteSeqSeqHelper.write(__os, getChecksumSeq(current));
            return IceInternal.DispatchStatus.DispatchOK;
        }
        case "getChecksum":
        {
            __os.writeByteSeq(getChecksum(current));
            return IceInternal.DispatchStatus.DispatchOK;
        }
        case "getFileCompressed":
        {
            string path = __is.readString();
            int pos = __is.readInt();
            int num = __is.readInt();
            try
            {
                __os.writeByteSeq(getFileCompressed(path, pos, num, current));
                return IceInternal.DispatchStatus.DispatchOK;
            }
            catch(IcePatch2.FileAccessException ex)
            {
                __os.writeUserException(ex);
                return IceInternal.DispatchStatus.DispatchUserException;
            }
        }
        }
        // The Ice::Object operations.
        return base.__dispatch(inS, current);
    }

    private IcePatch2.FileInfo[] scan()
    {
        return Directory.EnumerateFiles(_dir, "*", SearchOption.AllDirectories)
            .Select(full =>
            {
                IcePatch2.FileInfo info = new IcePatch2.FileInfo();
                info.path = Path.GetRelativePath(_dir, full).Replace(Path.DirectorySeparatorChar, '/');
                using(FileStream fs = File.OpenRead(full))
                {
                    info.checksum = SHA1.HashData(fs);
                    info.size = (int)fs.Length;
                }
                return info;
            })
            .OrderBy(f => f.path, System.StringComparer.Ordinal)
            .ToArray();
    }

    private static IcePatch2.FileAccessException fileAccess(string reason)
    {
        IcePatch2.FileAccessException ex = new IcePatch2.FileAccessException();
        ex.reason = reason;
        return ex;
    }

    // One partition per value of a checksum's first byte.
    private const int _partitions = 256;

    private readonly string _dir;
}

// The file server's Admin: shutdown shuts down the communicator it is served on.
public sealed class FileServerAdminI : Ice.ObjectImpl, IcePatch2.Admin
{
    public void shutdown(Ice.Current __current)
    {
        __current.adapter.getCommunicator().shutdown();
    }

    public static new string[] __ids =
    {
        "::Ice::Object",
        "::IcePatch2::Admin"
    };

    public override bool ice_isA(string s)
    {
        return System.Array.IndexOf(__ids, s) >= 0;
    }

    public override string[] ice_ids()
    {
        return __ids;
    }

    public override string ice_id()
    {
        return __ids[1];
    }

    public override IceInternal.DispatchStatus __dispatch(IceInternal.Incoming inS, Ice.Current current)
    {
        if(current.operation == "shutdown")
        {
            shutdown(current);
            return IceInternal.DispatchStatus.DispatchOK;
        }
        return base.__dispatch(inS, current);
    }
}

}
