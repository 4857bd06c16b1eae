namespace ClmgrLib
{
    /// <summary>
    /// The values are implicitly 0, 1 and 2, so the member order must not change.
    /// </summary>
    public enum __MIDL___MIDL_itf_CLMgr_0002_0161_0002
    {
        SPCBSNoCallback,
        SPCBSCallbackRequested,
        SPCBSCallbackCompleted
    }
}
