/*
 * Holds four values for one connection (connect mode, message type, package and an enabled flag).
 * Each is read and written through a plain get/set method pair, with no checks and no events.
 */
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.SocketContract;

internal class ConnectionState
{
    EnumConnectMode _connectMode;
    MessageType _messageType;
    IPackage _package;
    /// <summary>
    /// False until SetIsEnabled is called. Nothing here ties it to the other three values.
    /// </summary>
    bool _isEnabled;

    public EnumConnectMode GetConnectMode()
    {
        return _connectMode;
    }

    public void SetConnectMode(EnumConnectMode connectMode)
    {
        _connectMode = connectMode;
    }

    public MessageType GetMessageType()
    {
        return _messageType;
    }

    public void SetMessageType(MessageType messageType)
    {
        _messageType = messageType;
    }

    public IPackage GetPackage()
    {
        return _package;
    }

    public void SetPackage(IPackage package)
    {
        _package = package;
    }

    public bool GetIsEnabled()
    {
        return _isEnabled;
    }

    public void SetIsEnabled(bool isEnabled)
    {
        _isEnabled = isEnabled;
    }
}
