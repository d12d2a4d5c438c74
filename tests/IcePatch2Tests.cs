/*
 * Exercises the IcePatch2 file-server operations against a server object that reads two files the
 * test writes into a fresh temp directory. Each test builds a Server, which writes the files,
 * starts an adapter on a free loopback port and hands out proxies either as they are or re-parsed
 * through a second communicator. Expected values are recomputed from the written bytes: SHA-1 for
 * checksums and partitions, and length for sizes. Async calls complete a TaskCompletionSource, and
 * Await blocks on it with a timeout, so callback results are checked like return values.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using IcePatch2;
using Xunit;
using FileInfo = IcePatch2.FileInfo;

namespace Tests;

// The IcePatch2 operations against the stand-in file server, over files the test writes in a temp dir.
// Each [Theory] runs once over TCP (a second communicator) and once collocated.
public class IcePatch2Tests
{
    sealed class Server : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives every test its own directory, so parallel tests never see
        /// each other's files; Dispose removes it recursively.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "icepatch2-" + Guid.NewGuid().ToString("N"));
        public readonly Ice.Communicator Ic = Ice.Util.initialize();
        public readonly Ice.Communicator Client = Ice.Util.initialize();
        public readonly Ice.ObjectPrx Files, Admin;

        public Server()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "sub"));
            File.WriteAllText(Path.Combine(Dir, "a.txt"), "hello, file server");
            // 3000 bytes cycling through 0..6 are highly repetitive, which the compressed-range
            // test relies on to get output shorter than the range it asked for.
            File.WriteAllBytes(Path.Combine(Dir, "sub", "b.bin"), Enumerable.Range(0, 3000).Select(i => (byte)(i % 7)).ToArray());
            // Port 0 lets the OS choose a free port; proxyToString later carries the port that was
            // actually bound.
            Ice.ObjectAdapter a = Ic.createObjectAdapterWithEndpoints("IcePatch2", "tcp -h 127.0.0.1 -p 0");
            Files = a.add(new Services.FileServerI(Dir), new Ice.Identity("server", "IcePatch2"));
            Admin = a.add(new Services.FileServerAdminI(), new Ice.Identity("admin", "IcePatch2"));
            a.activate();
        }

        // Over TCP through the client communicator, or collocated on the server's own.
        public Ice.ObjectPrx Get(Ice.ObjectPrx p, bool tcp)
        {
            // The Client communicator does not host the adapter, so a proxy parsed there must
            // reach the server through a real TCP connection instead of a collocated call.
            return tcp ? Client.stringToProxy(Ic.proxyToString(p)) : p;
        }

        public FileServerPrx Fs(bool tcp)
        {
            return FileServerPrxHelper.uncheckedCast(Get(Files, tcp));
        }

        public void Dispose()
        {
            Client.destroy();
            Ic.destroy();
            Directory.Delete(Dir, true);
        }
    }

    sealed class InfoCb : AMI_FileServer_getFileInfoSeq
    {
        /// <summary>
        /// Continuations run asynchronously, so the test thread resumes off the Ice thread that
        /// invoked the callback.
        /// </summary>
        public readonly TaskCompletionSource<object> Done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
        public override void ice_response(FileInfo[] r) { Done.SetResult(r); }
        /// <summary>
        /// The exception is stored as the result rather than through SetException, so Await returns
        /// it and the test asserts its type directly.
        /// </summary>
        public override void ice_exception(Ice.Exception ex) { Done.SetResult(ex); }
    }

    sealed class FileCb : AMI_FileServer_getFileCompressed
    {
        public readonly TaskCompletionSource<object> Done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
        public override void ice_response(byte[] r) { Done.SetResult(r); }
        public override void ice_exception(Ice.Exception ex) { Done.SetResult(ex); }
    }

    static object Await(TaskCompletionSource<object> done)
    {
        // The timeout fails the test with a message instead of hanging it when no callback
        // arrives.
        Assert.True(done.Task.Wait(TimeSpan.FromSeconds(10)), "no callback within 10 s");
        return done.Task.Result;
    }

    static byte[] Gunzip(byte[] data)
    {
        MemoryStream result = new MemoryStream();
        using(GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
        {
            gz.CopyTo(result);
        }
        return result.ToArray();
    }

    static void AssertHolds(FileInfo[] infos, string dir, string path)
    {
        byte[] content = File.ReadAllBytes(Path.Combine(dir, path));
        // Assert.Single requires the path to appear exactly once; paths in the list use forward
        // slashes, as in "sub/b.bin".
        FileInfo info = Assert.Single(infos, i => i.path == path);
        Assert.Equal(SHA1.HashData(content), info.checksum);
        Assert.Equal(content.Length, info.size);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void GetFileInfoSeqListsThePartitionsFiles(bool tcp)
    {
        using Server s = new Server();
        FileServerPrx fs = s.Fs(tcp);
        foreach(string path in new[] { "a.txt", "sub/b.bin" })
        {
            // The partition is the first byte of the file's SHA-1, so it is 0..255; a hash
            // beginning 0x3A puts the file in partition 58.
            int partition = SHA1.HashData(File.ReadAllBytes(Path.Combine(s.Dir, path)))[0];
            FileInfo[] infos = fs.getFileInfoSeq(partition);
            AssertHolds(infos, s.Dir, path);
            // Two successive calls must give the same first entry under FileInfo's == operator.
            Assert.True(infos[0] == fs.getFileInfoSeq(partition)[0]);
            // Every entry in a partition must share that partition's first checksum byte.
            Assert.All(infos, i => Assert.Equal(partition, i.checksum[0]));
        }
    }

    [Theory, InlineData(true), InlineData(false)]
    public void ChecksumsChangeWithAFilesContent(bool tcp)
    {
        using Server s = new Server();
        FileServerPrx fs = s.Fs(tcp);
        byte[][] seq = fs.getChecksumSeq();
        byte[] total = fs.getChecksum();
        // One checksum per possible first hash byte gives 256 entries.
        Assert.Equal(256, seq.Length);
        Assert.Equal(total, fs.getChecksum());

        int oldPartition = SHA1.HashData(File.ReadAllBytes(Path.Combine(s.Dir, "a.txt")))[0];
        // Rewriting a.txt changes its hash, so it may move to another partition; both the
        // partition it left and the one it joined must report a new checksum, and if they coincide
        // the changed content still changes it.
        File.WriteAllText(Path.Combine(s.Dir, "a.txt"), "changed content");
        int newPartition = SHA1.HashData(File.ReadAllBytes(Path.Combine(s.Dir, "a.txt")))[0];
        byte[][] seq2 = fs.getChecksumSeq();
        Assert.NotEqual(seq[oldPartition], seq2[oldPartition]);
        Assert.NotEqual(seq[newPartition], seq2[newPartition]);
        Assert.NotEqual(total, fs.getChecksum());
    }

    [Theory, InlineData(true), InlineData(false)]
    public void GetFileCompressedDecompressesToTheRange(bool tcp)
    {
        using Server s = new Server();
        byte[] content = File.ReadAllBytes(Path.Combine(s.Dir, "sub", "b.bin"));
        // Offset 100 and count 2000 select bytes 100 through 2099 of the 3000-byte file.
        byte[] compressed = s.Fs(tcp).getFileCompressed("sub/b.bin", 100, 2000);
        Assert.True(compressed.Length < 2000);
        Assert.Equal(content.Skip(100).Take(2000).ToArray(), Gunzip(compressed));
    }

    [Theory, InlineData(true), InlineData(false)]
    public void AsyncCallsAnswerThroughTheCallbacks(bool tcp)
    {
        using Server s = new Server();
        FileServerPrx fs = s.Fs(tcp);
        int partition = SHA1.HashData(File.ReadAllBytes(Path.Combine(s.Dir, "a.txt")))[0];

        InfoCb info = new InfoCb();
        fs.getFileInfoSeq_async(info, partition);
        AssertHolds(Assert.IsType<FileInfo[]>(Await(info.Done)), s.Dir, "a.txt");

        FileCb file = new FileCb();
        // In "hello, file server" the seven characters "hello, " come first, so offset 7 with
        // count 4 yields "file".
        fs.getFileCompressed_async(file, "a.txt", 7, 4);
        Assert.Equal("file", System.Text.Encoding.ASCII.GetString(Gunzip(Assert.IsType<byte[]>(Await(file.Done)))));

        InfoCb badPartition = new InfoCb();
        // Valid partitions are 0..255, so 256 is one past the end.
        fs.getFileInfoSeq_async(badPartition, 256);
        Assert.IsType<PartitionOutOfRangeException>(Await(badPartition.Done));

        FileCb missing = new FileCb();
        fs.getFileCompressed_async(missing, "missing.txt", 0, 10);
        Assert.Contains("missing.txt", Assert.IsType<FileAccessException>(Await(missing.Done)).reason);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void DeclaredExceptionsReachTheCaller(bool tcp)
    {
        using Server s = new Server();
        FileServerPrx fs = s.Fs(tcp);
        // Both sides of the partition range are checked: -1 below it and 256 above it.
        Assert.Throws<PartitionOutOfRangeException>(() => fs.getFileInfoSeq(-1));
        Assert.Throws<PartitionOutOfRangeException>(() => fs.getFileInfoSeq(256));
        Assert.Contains("missing.txt", Assert.Throws<FileAccessException>(() => fs.getFileCompressed("missing.txt", 0, 10)).reason);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void AdminShutdownStopsTheServer(bool tcp)
    {
        using Server s = new Server();
        AdminPrxHelper.uncheckedCast(s.Get(s.Admin, tcp)).shutdown();
        // waitForShutdown blocks, so it runs on a task and the 10-second wait bounds it.
        Assert.True(Task.Run(() => s.Ic.waitForShutdown()).Wait(TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public void AsyncCallToAStoppedServerReachesIceException()
    {
        using Server s = new Server();
        FileServerPrx fs = s.Fs(true);
        // Destroying the server communicator before the call leaves the TCP proxy without a
        // server, so the failure must arrive through ice_exception as a local exception.
        s.Ic.destroy();
        InfoCb cb = new InfoCb();
        fs.getFileInfoSeq_async(cb, 0);
        Assert.IsAssignableFrom<Ice.LocalException>(Await(cb.Done));
    }

    [Fact]
    public void CastsCheckTheType()
    {
        using Server s = new Server();
        Ice.ObjectPrx files = s.Get(s.Files, true), admin = s.Get(s.Admin, true);
        Assert.NotNull(FileServerPrxHelper.checkedCast(files));
        // checkedCast asks the remote object for its type and yields null when it does not match
        // instead of throwing.
        Assert.Null(FileServerPrxHelper.checkedCast(admin));
        Assert.NotNull(AdminPrxHelper.checkedCast(admin));
        Assert.Null(AdminPrxHelper.checkedCast(files));
        // A facet the object lacks also makes checkedCast return null.
        Assert.Null(FileServerPrxHelper.checkedCast(files, "nofacet"));
        Assert.NotNull(FileServerPrxHelper.checkedCast(s.Files));
        Assert.Equal(files.ice_getIdentity(), FileServerPrxHelper.uncheckedCast(files).ice_getIdentity());
    }
}
