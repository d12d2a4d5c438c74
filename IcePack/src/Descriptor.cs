/*
 * Moves IcePack descriptor data in and out of Ice streams, and turns untyped Ice proxies into
 * typed descriptor proxies. Each sequence helper writes a count followed by the elements, and
 * reads the count back to allocate an array of that length before filling it slot by slot.
 * PropertyDescriptor and DbEnvDescriptor elements fill themselves in place through their own
 * __read. ServerDescriptor and ServiceDescriptor elements go through writeObject and are placed by
 * SequencePatcher objects. Each proxy helper has checkedCast, which confirms the remote type with
 * ice_isA (optionally on a named facet or with a request context), and uncheckedCast, which wraps
 * without asking. It also moves proxies across a stream, keeping a null proxy null.
 */
namespace IcePack
{
    /// <summary>
    /// Marshals PropertyDescriptor arrays as a size-prefixed sequence. Each element writes and
    /// reads its own fields.
    /// </summary>
    public sealed class PropertyDescriptorSeqHelper
    {
        /// <summary>
        /// Writes the count, then each element in index order. For example, an array of 2 writes 2
        /// and then elements 0 and 1. A null array is written as count 0, so the reader gets an
        /// empty array back, never null.
        /// </summary>
        public static void write(IceInternal.BasicStream __os, PropertyDescriptor[] __v)
        {
            if(__v == null)
            {
                __os.writeSize(0);
            }
            else
            {
                __os.writeSize(__v.Length);
                for(int __i0 = 0; __i0 < __v.Length; __i0++)
                {
                    // Each element marshals its own fields. This index order is the order read
                    // restores them in.
                    __v[__i0].__write(__os);
                }
            }
        }
        
        /// <summary>
        /// Reads the count that write produced and allocates exactly that many slots. The result is
        /// therefore never null, and a count of 0 gives an empty array.
        /// </summary>
        public static PropertyDescriptor[] read(IceInternal.BasicStream __is)
        {
            PropertyDescriptor[] __v;
            int __len0 = __is.readSize();
            // Opens the sequence in the stream. The checkSeq and endElement calls for each
            // element, and the endSeq after the loop, must stay paired with this call in this
            // order.
            __is.startSeq(__len0, 2);
            __v = new PropertyDescriptor[__len0];
            for(int __i0 = 0; __i0 < __len0; __i0++)
            {
                // Fills the slot in place through the element's own __read. The slot must already
                // hold a usable value as soon as the array is allocated.
                __v[__i0].__read(__is);
                __is.checkSeq();
                __is.endElement();
            }
            // Closes the sequence with the same count that opened it at startSeq.
            __is.endSeq(__len0);
            return __v;
        }
    }

    /// <summary>
    /// Marshals DbEnvDescriptor arrays in the same count-then-elements layout as
    /// PropertyDescriptorSeqHelper.
    /// </summary>
    public sealed class DbEnvDescriptorSeqHelper
    {
        /// <summary>
        /// A null array and an empty array both go out as count 0. A 3-element array writes 3,
        /// followed by the three elements in order.
        /// </summary>
        public static void write(IceInternal.BasicStream __os, DbEnvDescriptor[] __v)
        {
            if(__v == null)
            {
                __os.writeSize(0);
            }
            else
            {
                __os.writeSize(__v.Length);
                for(int __i0 = 0; __i0 < __v.Length; __i0++)
                {
                    __v[__i0].__write(__os);
                }
            }
        }

        /// <summary>
        /// Mirror of write: it reads the count, then the elements in order. A count of 0 returns a
        /// zero-length array.
        /// </summary>
        public static DbEnvDescriptor[] read(IceInternal.BasicStream __is)
        {
            DbEnvDescriptor[] __v;
            int __len0 = __is.readSize();
            // This bracketing call, the per-element calls in the loop and endSeq must stay in
            // step, just as in the PropertyDescriptor reader.
            __is.startSeq(__len0, 3);
            __v = new DbEnvDescriptor[__len0];
            for(int __i0 = 0; __i0 < __len0; __i0++)
            {
                // Fills the slot in place, the same way as the PropertyDescriptor elements.
                __v[__i0].__read(__is);
                __is.checkSeq();
                __is.endElement();
            }
            __is.endSeq(__len0);
            return __v;
        }
    }

    /// <summary>
    /// Typed proxy for objects whose Ice type id is ::IcePack::ComponentDescriptor. The static
    /// casts turn a generic Ice.ObjectPrx into this type, and the delegate overrides supply the
    /// invocation path.
    /// </summary>
    public sealed class ComponentDescriptorPrxHelper : Ice.ObjectPrxHelperBase, ComponentDescriptorPrx
    {
        /// <summary>
        /// Tries a plain C# cast first, which succeeds with no network traffic when the object
        /// already implements ComponentDescriptorPrx. Otherwise it asks the target with ice_isA, a
        /// remote call. On a yes it returns a new helper copied from __obj, and on a no it returns
        /// null. Only the cast failure is swallowed, so errors raised by ice_isA reach the caller.
        /// </summary>
        public static ComponentDescriptorPrx checkedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                // A successful cast returns the same object and skips the remote check entirely.
                return (ComponentDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            // The type id must match exactly, including the leading :: and the module name.
            if(__obj.ice_isA("::IcePack::ComponentDescriptor"))
            {
                ComponentDescriptorPrxHelper __h = new ComponentDescriptorPrxHelper();
                // Copies the proxy's settings into the new helper, so it addresses the same object
                // as __obj.
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Works like the one-argument form, but sends the request context with ice_isA. The
        /// context is never used when the local cast succeeds.
        /// </summary>
        public static ComponentDescriptorPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (ComponentDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::ComponentDescriptor", __ctx))
            {
                ComponentDescriptorPrxHelper __h = new ComponentDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Builds a proxy for the named facet of the same object and always asks that facet with
        /// ice_isA. No local cast is tried, because the facet proxy is a different target from
        /// __obj.
        /// </summary>
        public static ComponentDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ComponentDescriptor"))
                {
                    ComponentDescriptorPrxHelper __h = new ComponentDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            // A missing facet is reported as null, the same as a facet of the wrong type. Other
            // exceptions propagate to the caller.
            return null;
        }

        /// <summary>
        /// Facet check that also sends the request context with the ice_isA call.
        /// </summary>
        public static ComponentDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ComponentDescriptor", __ctx))
                {
                    ComponentDescriptorPrxHelper __h = new ComponentDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Wraps the proxy without contacting the target, so a wrong type only shows up when an
        /// operation is invoked. Null in gives null out.
        /// </summary>
        public static ComponentDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            ComponentDescriptorPrxHelper __h = new ComponentDescriptorPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }

        /// <summary>
        /// Wraps the named facet without checking that it exists or has this type.
        /// </summary>
        public static ComponentDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            ComponentDescriptorPrxHelper __h = new ComponentDescriptorPrxHelper();
            __h.__copyFrom(__bb);
            return __h;
        }

        /// <summary>
        /// Supplies the marshaling delegate that carries this interface's remote invocations.
        /// </summary>
        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _ComponentDescriptorDelM();
        }

        /// <summary>
        /// Supplies the direct delegate, used for collocated invocations.
        /// </summary>
        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _ComponentDescriptorDelD();
        }
        
        /// <summary>
        /// Writes the proxy unchanged. A null proxy is written as a null proxy, which __read turns
        /// back into null.
        /// </summary>
        public static void __write(IceInternal.BasicStream __os, ComponentDescriptorPrx __v)
        {
            __os.writeProxy(__v);
        }

        /// <summary>
        /// Reads a generic proxy and rewraps it as this type without contacting the target. A null
        /// proxy comes back as null.
        /// </summary>
        public static ComponentDescriptorPrx __read(IceInternal.BasicStream __is)
        {
            Ice.ObjectPrx proxy = __is.readProxy();
            if(proxy != null)
            {
                ComponentDescriptorPrxHelper result = new ComponentDescriptorPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }
    }

    /// <summary>
    /// Typed proxy for ::IcePack::ServerDescriptor, following the same cast and marshaling rules as
    /// the ComponentDescriptor helper.
    /// </summary>
    public sealed class ServerDescriptorPrxHelper : Ice.ObjectPrxHelperBase, ServerDescriptorPrx
    {
        /// <summary>
        /// Local cast first, then a remote ice_isA check. Returns null when __obj is null or the
        /// target reports another type.
        /// </summary>
        public static ServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (ServerDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            // This remote round trip only happens when the local cast has failed.
            if(__obj.ice_isA("::IcePack::ServerDescriptor"))
            {
                ServerDescriptorPrxHelper __h = new ServerDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Same checks as above, with the context forwarded to ice_isA.
        /// </summary>
        public static ServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (ServerDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::ServerDescriptor", __ctx))
            {
                ServerDescriptorPrxHelper __h = new ServerDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Always checks remotely against the named facet. A FacetNotExistException turns into a
        /// null result.
        /// </summary>
        public static ServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ServerDescriptor"))
                {
                    ServerDescriptorPrxHelper __h = new ServerDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Facet check that also carries a request context.
        /// </summary>
        public static ServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ServerDescriptor", __ctx))
                {
                    ServerDescriptorPrxHelper __h = new ServerDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Wraps __obj without any check or remote call.
        /// </summary>
        public static ServerDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            ServerDescriptorPrxHelper __h = new ServerDescriptorPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }

        /// <summary>
        /// Wraps a proxy for the named facet with no existence or type check.
        /// </summary>
        public static ServerDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            ServerDescriptorPrxHelper __h = new ServerDescriptorPrxHelper();
            __h.__copyFrom(__bb);
            return __h;
        }

        /// <summary>
        /// Marshaling delegate for remote ServerDescriptor calls.
        /// </summary>
        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _ServerDescriptorDelM();
        }

        /// <summary>
        /// Direct delegate for collocated ServerDescriptor calls.
        /// </summary>
        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _ServerDescriptorDelD();
        }
        
        public static void __write(IceInternal.BasicStream __os, ServerDescriptorPrx __v)
        {
            __os.writeProxy(__v);
        }

        /// <summary>
        /// Rewraps the proxy read from the stream without a remote check. A null proxy stays null.
        /// </summary>
        public static ServerDescriptorPrx __read(IceInternal.BasicStream __is)
        {
            Ice.ObjectPrx proxy = __is.readProxy();
            if(proxy != null)
            {
                ServerDescriptorPrxHelper result = new ServerDescriptorPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }
    }

    /// <summary>
    /// ServerDescriptor elements are class instances. They are written with writeObject and read
    /// back through the stream's object patching, not in place.
    /// </summary>
    public sealed class ServerDescriptorSeqHelper
    {
        /// <summary>
        /// Null or empty arrays are written as count 0. Otherwise the count is followed by one
        /// writeObject call per element.
        /// </summary>
        public static void write(IceInternal.BasicStream __os, ServerDescriptor[] __v)
        {
            if(__v == null)
            {
                __os.writeSize(0);
            }
            else
            {
                __os.writeSize(__v.Length);
                for(int __i0 = 0; __i0 < __v.Length; __i0++)
                {
                    // Each element is written through writeObject rather than through its own
                    // __write.
                    __os.writeObject(__v[__i0]);
                }
            }
        }

        /// <summary>
        /// Allocates an array of the written length whose slots are set by SequencePatcher objects.
        /// A slot may still be empty when this method returns if the stream places the instance
        /// later.
        /// </summary>
        public static ServerDescriptor[] read(IceInternal.BasicStream __is)
        {
            ServerDescriptor[] __v;
            int __len0 = __is.readSize();
            __is.startSeq(__len0, 4);
            __v = new ServerDescriptor[__len0];
            for(int __i0 = 0; __i0 < __len0; __i0++)
            {
                // Each patcher records the target array, the expected element type and the index.
                // That lets an instance decoded later land in slot __i0.
                IceInternal.SequencePatcher __p0 = new IceInternal.SequencePatcher(__v, typeof(IcePack.ServerDescriptor), __i0);
                __is.readObject(__p0);
                __is.checkSeq();
                __is.endElement();
            }
            __is.endSeq(__len0);
            return __v;
        }
    }

    /// <summary>
    /// Typed proxy for ::IcePack::JavaServerDescriptor. It uses the same casting, facet and
    /// marshaling logic as the other descriptor proxy helpers.
    /// </summary>
    public sealed class JavaServerDescriptorPrxHelper : Ice.ObjectPrxHelperBase, JavaServerDescriptorPrx
    {
        /// <summary>
        /// The local cast avoids a network call. Failing that, ice_isA decides between a new helper
        /// and null.
        /// </summary>
        public static JavaServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (JavaServerDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::JavaServerDescriptor"))
            {
                JavaServerDescriptorPrxHelper __h = new JavaServerDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Context-carrying variant. The context only travels when the remote check actually runs.
        /// </summary>
        public static JavaServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (JavaServerDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::JavaServerDescriptor", __ctx))
            {
                JavaServerDescriptorPrxHelper __h = new JavaServerDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// The facet proxy is always checked remotely, and a missing facet yields null.
        /// </summary>
        public static JavaServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::JavaServerDescriptor"))
                {
                    JavaServerDescriptorPrxHelper __h = new JavaServerDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Facet check with the context sent along on ice_isA.
        /// </summary>
        public static JavaServerDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::JavaServerDescriptor", __ctx))
                {
                    JavaServerDescriptorPrxHelper __h = new JavaServerDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Unchecked wrap. A type mismatch surfaces on the first operation invoked.
        /// </summary>
        public static JavaServerDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            JavaServerDescriptorPrxHelper __h = new JavaServerDescriptorPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }

        /// <summary>
        /// Unchecked wrap of the named facet.
        /// </summary>
        public static JavaServerDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            JavaServerDescriptorPrxHelper __h = new JavaServerDescriptorPrxHelper();
            __h.__copyFrom(__bb);
            return __h;
        }

        /// <summary>
        /// Marshaling delegate for remote calls on this interface.
        /// </summary>
        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _JavaServerDescriptorDelM();
        }

        /// <summary>
        /// Direct delegate for collocated calls on this interface.
        /// </summary>
        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _JavaServerDescriptorDelD();
        }
        
        public static void __write(IceInternal.BasicStream __os, JavaServerDescriptorPrx __v)
        {
            __os.writeProxy(__v);
        }

        /// <summary>
        /// A null proxy read from the stream returns null. Any other proxy is copied into a new
        /// helper.
        /// </summary>
        public static JavaServerDescriptorPrx __read(IceInternal.BasicStream __is)
        {
            Ice.ObjectPrx proxy = __is.readProxy();
            if(proxy != null)
            {
                JavaServerDescriptorPrxHelper result = new JavaServerDescriptorPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }
    }

    /// <summary>
    /// Typed proxy for ::IcePack::ServiceDescriptor, with the same cast and marshaling rules as the
    /// other descriptor helpers.
    /// </summary>
    public sealed class ServiceDescriptorPrxHelper : Ice.ObjectPrxHelperBase, ServiceDescriptorPrx
    {
        /// <summary>
        /// Local cast first, then ice_isA. Null input, or a target of another type, returns null.
        /// </summary>
        public static ServiceDescriptorPrx checkedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (ServiceDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::ServiceDescriptor"))
            {
                ServiceDescriptorPrxHelper __h = new ServiceDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Same as above, with the request context passed to ice_isA.
        /// </summary>
        public static ServiceDescriptorPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (ServiceDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::ServiceDescriptor", __ctx))
            {
                ServiceDescriptorPrxHelper __h = new ServiceDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Checks the named facet remotely. A FacetNotExistException is turned into null, while
        /// other errors propagate.
        /// </summary>
        public static ServiceDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ServiceDescriptor"))
                {
                    ServiceDescriptorPrxHelper __h = new ServiceDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Facet check that also sends the context.
        /// </summary>
        public static ServiceDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ServiceDescriptor", __ctx))
                {
                    ServiceDescriptorPrxHelper __h = new ServiceDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// No check and no remote call, so only null input gives null.
        /// </summary>
        public static ServiceDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            ServiceDescriptorPrxHelper __h = new ServiceDescriptorPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }

        /// <summary>
        /// Facet proxy wrapped without confirming the facet exists.
        /// </summary>
        public static ServiceDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            ServiceDescriptorPrxHelper __h = new ServiceDescriptorPrxHelper();
            __h.__copyFrom(__bb);
            return __h;
        }

        /// <summary>
        /// Delegate for marshaled invocations.
        /// </summary>
        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _ServiceDescriptorDelM();
        }

        /// <summary>
        /// Delegate for direct, collocated invocations.
        /// </summary>
        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _ServiceDescriptorDelD();
        }
        
        public static void __write(IceInternal.BasicStream __os, ServiceDescriptorPrx __v)
        {
            __os.writeProxy(__v);
        }

        /// <summary>
        /// Rewraps a non-null proxy from the stream as this type without a remote check.
        /// </summary>
        public static ServiceDescriptorPrx __read(IceInternal.BasicStream __is)
        {
            Ice.ObjectPrx proxy = __is.readProxy();
            if(proxy != null)
            {
                ServiceDescriptorPrxHelper result = new ServiceDescriptorPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }
    }

    /// <summary>
    /// Marshals ServiceDescriptor arrays as class instances, in the same layout as
    /// ServerDescriptorSeqHelper.
    /// </summary>
    public sealed class ServiceDescriptorSeqHelper
    {
        /// <summary>
        /// Count first, then one writeObject per element. A null array is written as count 0.
        /// </summary>
        public static void write(IceInternal.BasicStream __os, ServiceDescriptor[] __v)
        {
            if(__v == null)
            {
                __os.writeSize(0);
            }
            else
            {
                __os.writeSize(__v.Length);
                for(int __i0 = 0; __i0 < __v.Length; __i0++)
                {
                    __os.writeObject(__v[__i0]);
                }
            }
        }

        /// <summary>
        /// The array is sized from the stream's count, and its slots are assigned through patchers
        /// rather than directly.
        /// </summary>
        public static ServiceDescriptor[] read(IceInternal.BasicStream __is)
        {
            ServiceDescriptor[] __v;
            int __len0 = __is.readSize();
            __is.startSeq(__len0, 4);
            __v = new ServiceDescriptor[__len0];
            for(int __i0 = 0; __i0 < __len0; __i0++)
            {
                // The patcher ties slot __i0 and the expected type to whichever instance the
                // stream decodes for it.
                IceInternal.SequencePatcher __p0 = new IceInternal.SequencePatcher(__v, typeof(IcePack.ServiceDescriptor), __i0);
                __is.readObject(__p0);
                __is.checkSeq();
                __is.endElement();
            }
            __is.endSeq(__len0);
            return __v;
        }
    }

    /// <summary>
    /// Typed proxy for ::IcePack::CppIceBoxDescriptor, with the same structure as the other
    /// descriptor proxy helpers.
    /// </summary>
    public sealed class CppIceBoxDescriptorPrxHelper : Ice.ObjectPrxHelperBase, CppIceBoxDescriptorPrx
    {
        /// <summary>
        /// Returns __obj itself when it already has this interface. Otherwise it asks the target
        /// with ice_isA.
        /// </summary>
        public static CppIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (CppIceBoxDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::CppIceBoxDescriptor"))
            {
                CppIceBoxDescriptorPrxHelper __h = new CppIceBoxDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Variant that forwards the request context on the remote type check.
        /// </summary>
        public static CppIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (CppIceBoxDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::CppIceBoxDescriptor", __ctx))
            {
                CppIceBoxDescriptorPrxHelper __h = new CppIceBoxDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Facet form. It never tries a local cast and treats a missing facet as null.
        /// </summary>
        public static CppIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::CppIceBoxDescriptor"))
                {
                    CppIceBoxDescriptorPrxHelper __h = new CppIceBoxDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Facet form that also forwards the context.
        /// </summary>
        public static CppIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::CppIceBoxDescriptor", __ctx))
                {
                    CppIceBoxDescriptorPrxHelper __h = new CppIceBoxDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Wraps __obj unchecked.
        /// </summary>
        public static CppIceBoxDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            CppIceBoxDescriptorPrxHelper __h = new CppIceBoxDescriptorPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }

        /// <summary>
        /// Wraps the named facet unchecked.
        /// </summary>
        public static CppIceBoxDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            CppIceBoxDescriptorPrxHelper __h = new CppIceBoxDescriptorPrxHelper();
            __h.__copyFrom(__bb);
            return __h;
        }

        /// <summary>
        /// Delegate for remote, marshaled invocations.
        /// </summary>
        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _CppIceBoxDescriptorDelM();
        }

        /// <summary>
        /// Delegate for collocated, direct invocations.
        /// </summary>
        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _CppIceBoxDescriptorDelD();
        }
        
        public static void __write(IceInternal.BasicStream __os, CppIceBoxDescriptorPrx __v)
        {
            __os.writeProxy(__v);
        }

        /// <summary>
        /// Produces a new typed helper for each non-null proxy read.
        /// </summary>
        public static CppIceBoxDescriptorPrx __read(IceInternal.BasicStream __is)
        {
            Ice.ObjectPrx proxy = __is.readProxy();
            if(proxy != null)
            {
                CppIceBoxDescriptorPrxHelper result = new CppIceBoxDescriptorPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }
    }

    /// <summary>
    /// Typed proxy for ::IcePack::JavaIceBoxDescriptor. It follows the same casting, facet and
    /// marshaling rules as the other descriptor proxy helpers.
    /// </summary>
    public sealed class JavaIceBoxDescriptorPrxHelper : Ice.ObjectPrxHelperBase, JavaIceBoxDescriptorPrx
    {
        /// <summary>
        /// A cheap local cast comes first, and the remote ice_isA check is the fallback. A negative
        /// answer returns null.
        /// </summary>
        public static JavaIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (JavaIceBoxDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::JavaIceBoxDescriptor"))
            {
                JavaIceBoxDescriptorPrxHelper __h = new JavaIceBoxDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Same fallback, with the context attached to ice_isA.
        /// </summary>
        public static JavaIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (JavaIceBoxDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::JavaIceBoxDescriptor", __ctx))
            {
                JavaIceBoxDescriptorPrxHelper __h = new JavaIceBoxDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// The remote facet check always runs, and FacetNotExistException maps to null.
        /// </summary>
        public static JavaIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::JavaIceBoxDescriptor"))
                {
                    JavaIceBoxDescriptorPrxHelper __h = new JavaIceBoxDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Facet and context variant of the check.
        /// </summary>
        public static JavaIceBoxDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::JavaIceBoxDescriptor", __ctx))
                {
                    JavaIceBoxDescriptorPrxHelper __h = new JavaIceBoxDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// No type check. The first operation invoked reveals a mismatch.
        /// </summary>
        public static JavaIceBoxDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            JavaIceBoxDescriptorPrxHelper __h = new JavaIceBoxDescriptorPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }

        /// <summary>
        /// Facet proxy wrapped unchecked.
        /// </summary>
        public static JavaIceBoxDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            JavaIceBoxDescriptorPrxHelper __h = new JavaIceBoxDescriptorPrxHelper();
            __h.__copyFrom(__bb);
            return __h;
        }

        /// <summary>
        /// Marshaling delegate.
        /// </summary>
        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _JavaIceBoxDescriptorDelM();
        }

        /// <summary>
        /// Direct delegate.
        /// </summary>
        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _JavaIceBoxDescriptorDelD();
        }
        
        public static void __write(IceInternal.BasicStream __os, JavaIceBoxDescriptorPrx __v)
        {
            __os.writeProxy(__v);
        }

        /// <summary>
        /// Null in the stream gives null. Otherwise the result is a helper copied from the read
        /// proxy.
        /// </summary>
        public static JavaIceBoxDescriptorPrx __read(IceInternal.BasicStream __is)
        {
            Ice.ObjectPrx proxy = __is.readProxy();
            if(proxy != null)
            {
                JavaIceBoxDescriptorPrxHelper result = new JavaIceBoxDescriptorPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }
    }

    /// <summary>
    /// Typed proxy for ::IcePack::ApplicationDescriptor, built the same way as the other descriptor
    /// proxy helpers.
    /// </summary>
    public sealed class ApplicationDescriptorPrxHelper : Ice.ObjectPrxHelperBase, ApplicationDescriptorPrx
    {
        /// <summary>
        /// Local cast, then the remote ice_isA check. Returns null on null input or on a negative
        /// answer.
        /// </summary>
        public static ApplicationDescriptorPrx checkedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (ApplicationDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::ApplicationDescriptor"))
            {
                ApplicationDescriptorPrxHelper __h = new ApplicationDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Variant with the context passed to the remote check.
        /// </summary>
        public static ApplicationDescriptorPrx checkedCast(Ice.ObjectPrx __obj, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            try
            {
                return (ApplicationDescriptorPrx)__obj;
            }
            catch(System.InvalidCastException)
            {
            }
            if(__obj.ice_isA("::IcePack::ApplicationDescriptor", __ctx))
            {
                ApplicationDescriptorPrxHelper __h = new ApplicationDescriptorPrxHelper();
                __h.__copyFrom(__obj);
                return __h;
            }
            return null;
        }

        /// <summary>
        /// Checks the named facet remotely. A missing facet gives null.
        /// </summary>
        public static ApplicationDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ApplicationDescriptor"))
                {
                    ApplicationDescriptorPrxHelper __h = new ApplicationDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Facet check carrying the request context.
        /// </summary>
        public static ApplicationDescriptorPrx checkedCast(Ice.ObjectPrx __obj, string __facet, Ice.Context __ctx)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            try
            {
                if(__bb.ice_isA("::IcePack::ApplicationDescriptor", __ctx))
                {
                    ApplicationDescriptorPrxHelper __h = new ApplicationDescriptorPrxHelper();
                    __h.__copyFrom(__bb);
                    return __h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }

        /// <summary>
        /// Wraps __obj without contacting the target.
        /// </summary>
        public static ApplicationDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj)
        {
            if(__obj == null)
            {
                return null;
            }
            ApplicationDescriptorPrxHelper __h = new ApplicationDescriptorPrxHelper();
            __h.__copyFrom(__obj);
            return __h;
        }

        /// <summary>
        /// Wraps the named facet without contacting it.
        /// </summary>
        public static ApplicationDescriptorPrx uncheckedCast(Ice.ObjectPrx __obj, string __facet)
        {
            if(__obj == null)
            {
                return null;
            }
            Ice.ObjectPrx __bb = __obj.ice_newFacet(__facet);
            ApplicationDescriptorPrxHelper __h = new ApplicationDescriptorPrxHelper();
            __h.__copyFrom(__bb);
            return __h;
        }

        /// <summary>
        /// Delegate for marshaled, remote calls.
        /// </summary>
        protected override Ice._ObjectDelM __createDelegateM()
        {
            return new _ApplicationDescriptorDelM();
        }

        /// <summary>
        /// Delegate for direct, collocated calls.
        /// </summary>
        protected override Ice._ObjectDelD __createDelegateD()
        {
            return new _ApplicationDescriptorDelD();
        }
        
        /// <summary>
        /// Writes the proxy as is. A null proxy is written as a null proxy.
        /// </summary>
        public static void __write(IceInternal.BasicStream __os, ApplicationDescriptorPrx __v)
        {
            __os.writeProxy(__v);
        }

        /// <summary>
        /// Rewraps the read proxy as ApplicationDescriptorPrx without a remote check. A null proxy
        /// stays null.
        /// </summary>
        public static ApplicationDescriptorPrx __read(IceInternal.BasicStream __is)
        {
            Ice.ObjectPrx proxy = __is.readProxy();
            if(proxy != null)
            {
                ApplicationDescriptorPrxHelper result = new ApplicationDescriptorPrxHelper();
                result.__copyFrom(proxy);
                return result;
            }
            return null;
        }
    }
}
