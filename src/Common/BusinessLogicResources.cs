
/*
 * Message security modes and security policies for this namespace, each with Invalid as the zero
 * default value.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common
{
    internal enum MESSAGE_SECURITY_MODE
    {
        Invalid = 0,
        None,
        Sign,
        SignAndEncrypt
    }

    internal enum SECURITY_POLICY
    {
        Invalid = 0,
        None,
        Basic128,
        Basic128Rsa15,
        Basic192,
        Basic192Rsa15,
        Basic256,
        Basic256Rsa15,
        Basic256Sha256,
        MostSecurePolicy
    }
}
