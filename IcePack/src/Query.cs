/*
 * Declares the IcePack object lookup contract: QueryPrx for callers, with each lookup also offered
 * with an Ice.Context; _QueryOperations and _QueryOperationsNC for servants, with and without an
 * Ice.Current; and _QueryDel, which carries the proxy's Context-taking signatures. Lookups go by
 * identity, by type returning one proxy, or by type returning every matching proxy as an array.
 */
#pragma warning disable 1591
namespace IcePack {
using global::System;
using global::System.Collections;
public interface QueryPrx : Ice.ObjectPrx {
    Ice.ObjectPrx findObjectById(Ice.Identity id);

    Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Context __context);

    Ice.ObjectPrx findObjectByType(string type);

    Ice.ObjectPrx findObjectByType(string type, Ice.Context __context);

    Ice.ObjectPrx[] findAllObjectsWithType(string type);

    Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Context __context);
}
/// <summary>
/// Servant-side view of the Query interface, which _QueryDisp implements.
/// </summary>
public interface Query : Ice.Object, _QueryOperations, _QueryOperationsNC {
}
public interface _QueryOperations {
    Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Current __current);
    Ice.ObjectPrx findObjectByType(string type, Ice.Current __current);
    Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Current __current);
}
public interface _QueryOperationsNC {
    Ice.ObjectPrx findObjectById(Ice.Identity id);
    Ice.ObjectPrx findObjectByType(string type);
    Ice.ObjectPrx[] findAllObjectsWithType(string type);
}

public interface _QueryDel : Ice._ObjectDel {
    Ice.ObjectPrx findObjectById(Ice.Identity id, Ice.Context __context);
    Ice.ObjectPrx findObjectByType(string type, Ice.Context __context);
    Ice.ObjectPrx[] findAllObjectsWithType(string type, Ice.Context __context);
}
}
