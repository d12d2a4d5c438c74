namespace IcePack
{

/// <summary>
/// An application: its name and its servers.
/// Sent by value: its own slice is written first, then the base class writes its own.
/// </summary>
public class ApplicationDescriptor : Ice.ObjectImpl
{
    public ApplicationDescriptor()
    {
    }

    public string name;

    public ServerDescriptor[] servers;

    public static new string ice_staticId()
    {
        return "::IcePack::ApplicationDescriptor";
    }

    public override void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(ice_staticId());
        __os.startWriteSlice();
        __os.writeString(name);
        ServerDescriptorSeqHelper.write(__os, servers);
        __os.endWriteSlice();
        base.__write(__os);
    }

    public override void __read(IceInternal.BasicStream __is, bool __rid)
    {
        if(__rid)
        {
            __is.readString();
        }
        __is.startReadSlice();
        name = __is.readString();
        servers = ServerDescriptorSeqHelper.read(__is);
        __is.endReadSlice();
        base.__read(__is, true);
    }
}

/// <summary>
/// Proxy of an ApplicationDescriptor object; no operations of its own.
/// </summary>
public interface ApplicationDescriptorPrx : Ice.ObjectPrx
{
}

}
