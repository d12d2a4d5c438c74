namespace IcePack
{

/// <summary>
/// A registered object: its proxy, its type and the id of the object adapter that serves it,
/// written in that order.
/// </summary>
public struct ObjectDescriptor
{
    public Ice.ObjectPrx proxy;

    public string type;

    public string adapterId;

    public void __write(IceInternal.BasicStream __os)
    {
        __os.writeProxy(proxy);
        __os.writeString(type);
        __os.writeString(adapterId);
    }

    public void __read(IceInternal.BasicStream __is)
    {
        proxy = __is.readProxy();
        type = __is.readString();
        adapterId = __is.readString();
    }
}

}
