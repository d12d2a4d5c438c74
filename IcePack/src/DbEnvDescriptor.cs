namespace IcePack
{

/// <summary>
/// A database environment of a component: its name, the directory it lives in and its properties,
/// written in that order.
/// </summary>
public struct DbEnvDescriptor
{
    public string name;

    public string dbHome;

    public PropertyDescriptor[] properties;

    public void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(name);
        __os.writeString(dbHome);
        PropertyDescriptorSeqHelper.write(__os, properties);
    }

    public void __read(IceInternal.BasicStream __is)
    {
        name = __is.readString();
        dbHome = __is.readString();
        properties = PropertyDescriptorSeqHelper.read(__is);
    }
}

}
