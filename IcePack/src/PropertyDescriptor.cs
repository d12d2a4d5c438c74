namespace IcePack
{

/// <summary>
/// One property of a component: a name and its value, written in that order.
/// </summary>
public struct PropertyDescriptor
{
    public string name;

    public string value;

    public void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(name);
        __os.writeString(value);
    }

    public void __read(IceInternal.BasicStream __is)
    {
        name = __is.readString();
        value = __is.readString();
    }
}

}
