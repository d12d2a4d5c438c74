namespace IcePack
{

/// <summary>
/// A server run by a Java virtual machine; it adds no data of its own.
/// Sent by value: its own slice is written first, then the base class writes its own.
/// </summary>
public class JavaServerDescriptor : ServerDescriptor
{
    public JavaServerDescriptor()
    {
    }

    public static new string ice_staticId()
    {
        return "::IcePack::JavaServerDescriptor";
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
/// Proxy of a JavaServerDescriptor object; no operations of its own.
/// </summary>
public interface JavaServerDescriptorPrx : ServerDescriptorPrx
{
}

}
