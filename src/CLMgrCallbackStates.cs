/*
 * Lists three callback states, numbered zero to two by declaration order.
 */
namespace ClmgrLib
{
    public enum CLMgrCallbackStates
    {
        SPCBSNoCallback,
        SPCBSCallbackRequested,
        SPCBSCallbackCompleted
    }
}
