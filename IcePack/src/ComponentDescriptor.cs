namespace IcePack
{

/// <summary>
/// What servers and services have in common: a name, the properties, the database environments
/// and the objects it serves.
/// Sent by value: its own slice is written first, then the base class writes its own.
/// </summary>
public class ComponentDescriptor : Ice.ObjectImpl
{
    public ComponentDescriptor()
    {
    }

    public string name;

    public PropertyDescriptor[] properties;

    public DbEnvDescriptor[] dbEnvs;

    public ObjectDescriptor[] objects;

    public static new string ice_staticId()
    {
        return "::IcePack::ComponentDescriptor";
    }

    public override void __write(IceInternal.BasicStream __os)
    {
        __os.writeString(ice_staticId());
        __os.startWriteSlice();
        __os.writeString(name);
        PropertyDescriptorSeqHelper.write(__os, properties);
        DbEnvDescriptorSeqHelper.write(__os, dbEnvs);
        if(objects == null)
        {
            __os.writeSize(0);
        }
        else
        {
            __os.writeSize(objects.Length);
            for(int __i0 = 0; __i0 < objects.Length; __i0++)
            {
                objects[__i0].__write(__os);
            }
        }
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
        properties = PropertyDescriptorSeqHelper.read(__is);
        dbEnvs = DbEnvDescriptorSeqHelper.read(__is);
        int __len0 = __is.readSize();
        __is.startSeq(__len0, 4);
        objects = new ObjectDescriptor[__len0];
        for(int __i0 = 0; __i0 < __len0; __i0++)
        {
            objects[__i0].__read(__is);
            __is.checkSeq();
            __is.endElement();
        }
        __is.endSeq(__len0);
        __is.endReadSlice();
        base.__read(__is, true);
    }
}

/// <summary>
/// Proxy of a ComponentDescriptor object; no operations of its own.
/// </summary>
public interface ComponentDescriptorPrx : Ice.ObjectPrx
{
}

}
