namespace IcePack
{

/// <summary>
/// A server, deployed on the node it names.
/// Sent by value: its own slice is written first, then the base class writes its own.
/// </summary>
public class ServerDescriptor : ComponentDescriptor
{
    public ServerDescriptor()
    {
    }

    public string node;

    public static new string ice_staticId()
    {
        return "::IcePack::ServerDescriptor";
    }

    public override void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(ice_staticId());
        __os.startWriteSlice();
        __os.writeString(node);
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
        node = __is.readString();
        __is.endReadSlice();
        base.__read(__is, true);
    }
}

/// <summary>
/// Proxy of a ServerDescriptor object; no operations of its own.
/// </summary>
public interface ServerDescriptorPrx : ComponentDescriptorPrx
{
}

}
