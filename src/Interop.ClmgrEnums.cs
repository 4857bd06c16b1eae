/*
 * Names the states, manager kinds and data locations passed through the COM interfaces; members
 * are numbered from zero in declaration order, so reordering them changes the values sent.
 */
namespace ClmgrLib
{
    public enum CLMgrLineStates
    {
        LSInactive,
        LSHookOff,
        LSActive,
        LSHold,
        LSConference,
        LSDisabled
    }

    public enum SClLineManagerType
    {
        LMTSoftphone,
        LMTCti
    }

    public enum SClDataLocations
    {
        DLUserRoot,
        DLServerData
    }

    public enum CLMgrNameKeyStates
    {
        NKSIdle,
        NKSNotification
    }
}
