/*
 * Sets up the in-memory line manager with location, server and user, then places and ends one call
 * on a line created through COM, printing its state and peer each time. It then resolves and
 * canonicalises the number given as the first argument, or "200" if none is given.
 */
namespace Example
{
    using System;
    using ClmgrLib;
    using Stubs;

    static class Program
    {
        static void Main(string[] args)
        {
            var number = args.Length > 0 ? args[0] : "200";
            var manager = new ClientLineMgr(2);
            manager.Location = new CLMgrLocationSettings { m_CountryCode = "49", m_AreaCode = "30", m_InternationalCallPrefix = "00", m_LongDistanceCallPrefix = "0" };
            ((IClientLineMgr2)manager).Init("localhost", out _);
            uint maxUsers = 1;
            ((IClientLineMgr2)manager).RegisterUser("alice", out _, out _, ref maxUsers, out _, out _);
            ((IClientLineMgrEx9)manager).ShowContact("200", "Reception", 1, 0);

            // new on this ComImport interface activates its coclass through COM, and the manager
            // built above registered itself as that class's factory.
            var line = (IClientLine2)new ClientLine();
            line.HookOff();
            line.Dial("200");
            line.GetState(out var state);
            line.GetDetails(out var details);
            Console.WriteLine($"{state}: {details.m_sPeerNumber} {details.m_sPeerName}");
            line.HookOn();
            line.GetState(out state);
            line.GetLastCallDetails(out var last);
            Console.WriteLine($"{state}, last call: {last.m_sPeerNumber} {last.m_sPeerName}");

            ((IClientLineMgrEx2)manager).ResolveNumber(number, out var name);
            ((IClientLineMgrEx2)manager).ConvertNumber(0, number, out var canonical);
            // For the default "200", the name is "Reception", which ShowContact stored above.
            // Style 0 gives "+" + "49" + "30" + "200", that is "+4930200".
            Console.WriteLine($"{number}: {name ?? "unknown"}, canonical form {canonical}");
        }
    }
}
