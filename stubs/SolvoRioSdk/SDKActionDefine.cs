// Stand-in for the native iOS sign-in and billing SDK (not in the repository): the action codes
// that its callbacks carry, which 005's SolvoRio_IOS switches on. The SDK is not rebuilt and never
// runs here; the codes are only distinct.
public enum SDKActionDefine
{
    ACTION_CALLBACK_INIT = 1,
    ACTION_CALLBACK_LOGIN,
    ACTION_CALLBACK_LOGOUT,
    ACTION_CALLBACK_PAY,
    ACTION_CALLBACK_EXIT,
    ACTION_CALLBACK_VIEW_DESTROY,
    ACTION_CALLBACK_GUEST_LOGIN,
    ACTION_CALLBACK_MAIN_SHOW,
    ACTION_CALLBACK_OFFLINE_LOGIN,
}
