namespace IcePack
{

/// <summary>
/// A service hosted by an IceBox server; it adds no data of its own.
/// Sent by value: its own slice is written first, then the base class writes its own.
/// </summary>
public class ServiceDescriptor : ComponentDescriptor
{
    public ServiceDescriptor()
    {
    }

    public static new string ice_staticId()
    {
        return "::IcePack::ServiceDescriptor";
    }

    public override void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(ice_staticId());
        __os.startWriteSlice();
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
        __is.endReadSlice();
        base.__read(__is, true);
    }
}

/// <summary>
/// Proxy of a ServiceDescriptor object; no operations of its own.
/// </summary>
public interface ServiceDescriptorPrx : ComponentDescriptorPrx
{
}

}
