namespace IcePack
{

/// <summary>
/// A Java IceBox server and the services it hosts.
/// Sent by value: its own slice is written first, then the base class writes its own.
/// </summary>
public class JavaIceBoxDescriptor : JavaServerDescriptor
{
    public JavaIceBoxDescriptor()
    {
    }

    public ServiceDescriptor[] services;

    public static new string ice_staticId()
    {
        return "::IcePack::JavaIceBoxDescriptor";
    }

    public override void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(ice_staticId());
        __os.startWriteSlice();
        ServiceDescriptorSeqHelper.write(__os, services);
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
        services = ServiceDescriptorSeqHelper.read(__is);
        __is.endReadSlice();
        base.__read(__is, true);
    }
}

/// <summary>
/// Proxy of a JavaIceBoxDescriptor object; no operations of its own.
/// </summary>
public interface JavaIceBoxDescriptorPrx : JavaServerDescriptorPrx
{
}

}
